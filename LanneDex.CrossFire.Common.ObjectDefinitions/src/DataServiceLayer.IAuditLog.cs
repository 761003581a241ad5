namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the AuditLog</para> 
    /// <para>Keep up to date with names in AuditLog.cs</para></summary>
    [Guid("EE681103-406D-4e7a-A069-6386824638B3")]
	[ComVisible(true)]
	public interface IAuditLog : LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Get/Set the objects GUID property. Maps to the 'GUID' database column</para></summary>
        System.Guid GUID { get; }
        
        /// <summary><para>Get/Set the objects EditOperation property. Maps to the 'EditOperation' database column</para></summary>
        LanneDex.CrossFire.Common.DataServiceLayer.ObjectEditOperation EditOperation { get; set; }
        
        /// <summary><para>Get/Set the objects ServerName property. Maps to the 'ServerName' database column</para></summary>
        string ServerName { get; set; }
        
        /// <summary><para>Get/Set the objects ServerUTC property. Maps to the 'ServerUTC' database column</para></summary>
        System.DateTime ServerUTC { get; set; }
        
        /// <summary><para>Offset from the UTC to the local time on the server in hours</summary>
        int ServerLocaleOffset { get; }
        
        /// <summary><para>Identifier of the formatter object, which formatted it</summary>
        int FormatterID { get; }
        
        /// <summary><para>Get/Set the objects OperatorName property. Maps to the 'OperatorName' database column</para></summary>
        string OperatorName { get; set; }
        
        /// <summary><para>Get/Set the objects OperatorIdentity property. Maps to the 'OperatorIdentity' database column</para></summary>
        System.Guid OperatorIdentity { get; set; }
        
        /// <summary><para>Get/Set the objects XmlMessage property. Maps to the 'XmlMessage' database column</para></summary>
        string XmlMessage { get; set; }
        
        /// <summary><para>Get/Set the objects IncidentGUID property. Maps to the 'IncidentGUID' database column</para></summary>
        System.Guid IncidentGUID { get; set; }
        
        /// <summary><para>Get/Set the objects EditMethod property. Maps to the 'EditMethod' database column</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.ObjectEditMethod EditMethod { get; set; }
        
        /// <summary><para>Get/Set the objects TransactionSequence property. Maps to the 'TransactionSequence' database column</para></summary>
        int TransactionSequence { get; set; }
        
        /// <summary><para>Get/Set the objects PrimaryObjectName property. Maps to the 'PrimaryObjectName' database column</para></summary>
        string PrimaryObjectName { get; set; }
        
        /// <summary><para>Get/Set the objects PrimaryObjectType property. Maps to the 'PrimaryObjectType' database column</para></summary>
        string PrimaryObjectType { get; set; }
        
        /// <summary><para>Get/Set the objects PrimaryObjectIdentity property. Maps to the 'PrimaryObjectIdentity' database column</para></summary>
        System.Guid PrimaryObjectIdentity { get; set; }
        
        /// <summary><para>Get/Set the objects SecondaryObjectName property. Maps to the 'SecondaryObjectName' database column</para></summary>
        string SecondaryObjectName { get; set; }
        
        /// <summary><para>Get/Set the objects SecondaryObjectType property. Maps to the 'SecondaryObjectType' database column</para></summary>
        string SecondaryObjectType { get; set; }
        
        /// <summary><para>Get/Set the objects SecondaryObjectIdentity property. Maps to the 'SecondaryObjectIdentity' database column</para></summary>
        System.Guid SecondaryObjectIdentity { get; set; }
        
        /// <summary><para>Get/Set the objects PrimaryObjectKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey PrimaryObjectKey { get; set; }
        
        /// <summary><para>Get/Set the objects SecondaryObjectKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey SecondaryObjectKey { get; set; }
        
        /// <summary><para>Get/Set the objects ServerDateTime property. Maps to the 'DateCreated' database column</para></summary>
        System.DateTime ServerDateTime { get; set; }
        
        /// <summary>
        /// Text derived from XmlMessage, formatted with the Culture set below. The stored XML stays
        /// in English, so changing Culture affects only this output and not the persisted column.
        /// </summary>
        string MessageText { get; }
        
        /// <summary>
        /// Details derived from the same XmlMessage. AddMessageItem entries with a tag feed both
        /// this and MessageText, so items added after reading will not show in earlier results.
        /// </summary>
        string MessageDetails { get; }
        
        /// <summary><para></para>Method</summary>
        void AddMessageItem(string tag, string messageItem);
        
        /// <summary><para></para>Method</summary>
        void AddMessageItem(string tag, object messageItem);
        
        /// <summary><para>Culture to use on server side when xml message is formatted.Server stores xml message in English culture so that it can be localized on client side</para></summary>
        System.Globalization.CultureInfo Culture { set; }
        
        /// <summary><para>Get/Set the objects PrimaryPartitionID property. Maps to the 'PrimaryPartitionID' database column</para></summary>
        int PrimaryPartitionID { get; set; }
        
        /// <summary><para>Get/Set the objects SecondaryPartitionID property. Maps to the 'SecondaryPartitionID' database column</para></summary>
        int SecondaryPartitionID { get; set; }
        
        /// <summary><para>Get/Set the objects PrimaryPartitionName property. Maps to the 'PrimaryPartitionName' database column</para></summary>
        string PrimaryPartitionName { get; set; }
        
        /// <summary><para>Get/Set the objects SecondaryPartitionName property. Maps to the 'SecondaryPartitionName' database column</para></summary>
        string SecondaryPartitionName { get; set; }
        
        /// <summary><para>Get/Set the objects PartitionID property. Maps to the 'PartitionID' database column</para></summary>
        int PartitionID { get; set; }
        
        /// <summary><para>Get/Set the objects PartitionKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey { get; set; }
    }
}
