/*
 * Defines a COM-visible credential format that owns an array of ICHUIDField items and a total
 * length. It exposes methods to create fields, load contents, check card field lengths, adjust the
 * format length and count the cards using it.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    

    [ComVisible(true), Guid("E0E69B65-B98A-46c5-8C41-59A70F45AD89")]
    public interface ICHUIDFormat : IObject, IDataServiceObject
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        bool Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int PartitionID { get; set; }
        bool Template { get; set; }

        /// <summary>
        /// ChuidFields is a settable array, so callers replace the whole array. Changing the length
        /// value does not resize it.
        /// </summary>
        ICHUIDField[] ChuidFields { get; set; }
        int CHUIDLength { get; set; }

        int UpdateID { get; set; }
        string FormatSpecifier { get; set; }
        bool Enabled { get; set; }
        bool EnableSmartID { get; set; }

        ICHUIDField NewCHUIDField();

        void LoadContainer();

        /// <summary>
        /// Takes the credential plus four long values and returns true or false for the length
        /// check.
        /// </summary>
        bool ValidateCardFieldLengths(ICredential card, long personnelIdentifier, long assocCat, long orgCat, long orgId);

        /// <summary>
        /// Takes a field ID, an enabled flag and that field's length, and returns an int length.
        /// </summary>
        int AdjustCHUIDFormatLength(int chuidId, bool bEnabled, int lengthThisChuid);

        int NewMinCHUIDLength { get; set; }
        ChuidFormatType CHUIDFormatType { get; set; }
        ObjectKey PartitionKey { get; set; }
        int NumberOfCardsUsingThisFormat();
        bool SpecialEditingRequired { get; set; }
    }
}
