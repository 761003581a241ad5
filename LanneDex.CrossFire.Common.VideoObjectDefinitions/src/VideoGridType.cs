using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    /// <summary>
    /// There is no Unknown member, so a default value of 0 means Grid1X1; values count up in
    /// declaration order.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum VideoGridType
    {
        [EnumMember]
        Grid1X1 = 0,

        [EnumMember]
        Grid2X2 = 1,

        [EnumMember]
        Grid3X3 = 2,

        [EnumMember]
        Grid4X4 = 3,

        [EnumMember]
        Grid1X5 = 4,

        [EnumMember]
        Grid2X8 = 5,

        // a view laid out by its own layout, whose cameras may go to a preset or pattern (074's tour view editor)
        [EnumMember]
        Layout = 6,
    }
}
