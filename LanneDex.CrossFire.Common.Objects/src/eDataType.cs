namespace LanneDex.CrossFire.Common.Objects
{
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// The stored data type of a configurable property, given to the Configurable attribute in
    /// place of its parameters: a data type restricts nothing, so each is an ordinary
    /// configurable property.
    /// </summary>
    public enum eDataType
    {
        Int32 = ConfigurableParams.Ordinary,
        Long = ConfigurableParams.Ordinary,
        StrLong = ConfigurableParams.Ordinary
    }
}
