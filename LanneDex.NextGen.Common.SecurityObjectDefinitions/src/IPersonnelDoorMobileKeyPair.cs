/*
 * Declares a link between a person and a door for mobile keys, and carries no COM attributes.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    public interface IPersonnelDoorMobileKeyPair : IObject, IDataServiceObject
    {
        int PersonnelID { get; set; }
        int DoorID { get; set; }
        /// <summary>
        /// Each side is held twice, once as an integer ID and once as an ObjectKey.
        /// </summary>
        ObjectKey PersonnelKey { get; set; }
        ObjectKey DoorKey { get; set; }

    }
}
