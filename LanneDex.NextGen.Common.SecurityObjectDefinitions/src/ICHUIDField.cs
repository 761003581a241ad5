namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// One field of a CHUID format. CHUIDFormatID and the read-only Parent both point to the owning
    /// format.
    /// </summary>
    [ComVisible(true), Guid("E0E69B65-B98A-46c5-8C41-59A70F45AD89")]
    public interface ICHUIDField : IObject, IDataServiceObject
    {
        string Name { get; set; }
        bool Enabled { get; set; }
        int CHUIDFormatID { get; set; }
        CredentialFieldId FieldNumber { get; set; }
        /// <summary>
        /// Order, length and position together place the field within the format.
        /// </summary>
        int FieldOrder { get; set; }
        int FieldLength { get; set; }
        int FieldPosition { get; set; }

        ICHUIDFormat Parent { get; }
        bool NoAuditing { get; set; }
        Guid GUID { get; set; }
    }
}
