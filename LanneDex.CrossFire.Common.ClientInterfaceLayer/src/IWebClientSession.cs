using System;
using System.Collections.Generic;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// No Namespace is given, so the contract uses the WCF default namespace, unlike the other
    /// contracts here.
    /// </summary>
    [ServiceContract]
    [CLSCompliant(false)]
    public interface IWebClientSession
	{
		/// <summary>
		/// Parameter names become message element names. Renaming TypeName, BaseName or CultureName
		/// breaks existing callers.
		/// </summary>
		[OperationContract()]
		Dictionary<string, string> ReadResources (string TypeName, string BaseName, string CultureName);

		[OperationContract(IsOneWay = true)]
		void junk(WSNotification t);
	
		[OperationContract()]
		bool VerifyCCureWebLicense();

		[OperationContract()]
		bool VerifyWebLicense(string version);

		[OperationContract()]
		WebObjectBase[] GetMultiVersionEnvironmentInformation();
			
		[OperationContract()]
		TypeDescription[] FindTypeDescriptionForTypesByInterface(string interfaceTypeFullName, string typeAttributeFilter, string propertyAttributeFilter, string CultureName);

        [OperationContract()]
        TypeDescription[] FindTypeDescriptionsForTypesByBase(string baseTypeFullName, string typeAttributeFilter, string propertyAttributeFilter, string CultureName);

		[OperationContract()]
		WebObjectBase[] FindCollection(CollectionCriteria criteria);

		[OperationContract()]
		WebObjectBase[][] FindComplexCollection(ComplexCollectionCriteria criteria, string CultureName);

		[OperationContract()]
		ServerResult PersistObject(WebObjectBase objectToSave);

		/// <summary>
		/// LoadContainer is likewise a wire name and must keep its spelling.
		/// </summary>
		[OperationContract()]
		WebObjectBase FindObject(ObjectIdentifier objectIdentifier, bool LoadContainer);

		/// <summary>
		/// Names and values travel as separate arrays matched by position, so both must have the
		/// same length.
		/// </summary>
		[OperationContract()]
		bool UpdateObject(ObjectIdentifier objectIdentifier, string[] propertyNames, object[] propertyValues);

		[OperationContract()]
		bool DeleteObject(ObjectIdentifier objectIdentifier);
		[OperationContract()]
		string GetCurrentOperator();
        [OperationContract()]
        bool NotifyJournal(JournalNotificationObject notificationObject);

        [OperationContract()]
        ServerResult AuthenticateOperator(string domain, string user, string pass);

        [OperationContract()]
        bool ChangeActivePartition(int partitionID);

        /// <summary>
        /// Takes a layout ID and wraps its result in ServerResult. GetBadgePreviewAsBytes instead
        /// takes a credential ID and returns raw bytes.
        /// </summary>
        [OperationContract()]
        ServerResult GetBadgePreview(String BadgeLayoutID);

		/// <summary>
		/// Gets the badge for given badge credential id
		/// </summary>
		/// <param name="CredentialID">Badge ID</param>
		/// <returns>byte array</returns>
		[OperationContract()]
		byte[] GetBadgePreviewAsBytes(string CredentialID);

    }
}
