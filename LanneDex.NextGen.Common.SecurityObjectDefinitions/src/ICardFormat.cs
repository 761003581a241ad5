/*
 * Defines two COM-visible interfaces: a card format, which exposes its fields as a get-only array,
 * and a card format field, which links back to its format by the int CardFormatID. Each field
 * places data by start position and length, with parity given as a start and a length. The format
 * links to an ICHUIDFormat only by the int CHUIDFormatID.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [ComVisible(true), Guid("5DB36D5F-6634-4df3-8C55-E544498EC658")]
    public interface ICardFormat : IObject, IDataServiceObject, IImportableEntity
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        bool Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int PartitionID { get; set; }
        bool Template { get; set; }

        CardFormatType CardDataFormat { get; set; }
        CardTechnologyType CardTechnology { get; set; }
        ReverseReadType ReversibleRead { get; set; }
        CardUsageType CardUsage { get; set; }

        /// <summary>
        /// The array is get-only, so callers cannot replace it through this interface. Whether
        /// edits to its elements persist depends on the implementation.
        /// </summary>
        ICardFormatField[] CardFormatFields { get; }
        int Length { get; set; }

        int CHUIDFormatID { get; set; }
        bool UserDigits { get; set; }
        bool Proprietary { get; set; }
        ObjectKey PartitionKey { get; set; }

        /// <summary>
        /// RequiredExtraFeatures holds the controller features a card format needs.
        /// </summary>
        ControllerCardFormatSupport RequiredExtraFeatures { get; set; }
    }


    [ComVisible(true), Guid("23A7C1FD-CD38-4ad7-BA1C-F378059F8BE6")]
    public interface ICardFormatField : IObject, IDataServiceObject
    {
        bool Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int PartitionID { get; set; }
        bool Template { get; set; }

        int CardFormatID { get; set; }
        CardFormatFieldType FieldType { get; set; }
        TransformType Transform { get; set; }
        /// <summary>
        /// Positions and lengths are plain ints with no bounds set here. For example, a field with
        /// StartPosition 5 and FieldLength 8 reaches position 12. Whether positions count from zero
        /// is not fixed here.
        /// </summary>
        int Offset { get; set; }
        int SequenceNumber { get; set; }
        int StartPosition { get; set; }
        int FieldLength { get; set; }
        /// <summary>
        /// FieldData is a settable byte array. Callers that keep the array they pass in still share
        /// it with the object unless the implementation copies it.
        /// </summary>
        byte[] FieldData { get; set; }
        bool Complement { get; set; }
        bool EvenMasked { get; set; }
        int ParityStart { get; set; }
        int ParityLength { get; set; }
        CredentialFieldId CredentialFieldType { get; set; }
        ObjectKey SourceKey { get; set; }
        Guid GUID { get; set; }
    }
}
