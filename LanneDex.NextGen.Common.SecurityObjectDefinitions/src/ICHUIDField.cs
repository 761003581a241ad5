/*
 * Defines one COM-visible field of a credential format, with its order, length and position inside
 * the format.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [ComVisible(true), Guid("6A3A0AE4-DA45-42DF-8994-B5A014706452")]
    public interface ICHUIDField : IObject, IDataServiceObject
    {
        string Name { get; set; }
        bool Enabled { get; set; }
        int CHUIDFormatID { get; set; }
        CredentialFieldId FieldNumber { get; set; }
        int FieldOrder { get; set; }
        int FieldLength { get; set; }
        int FieldPosition { get; set; }

        /// <summary>
        /// Parent is get-only and typed ICHUIDFormat, while CHUIDFormatID is the settable int that
        /// links the field to its format.
        /// </summary>
        ICHUIDFormat Parent { get; }
        bool NoAuditing { get; set; }
        Guid GUID { get; set; }
    }
}
