using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Extensions;
using System.ServiceModel;
using System.Data.SqlClient;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Authorization provider service contract.
    /// </summary>
    [FactoryServiceInterface("TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService", "CurrentProvider")]
	[ServiceRequestEnabled(AuthorizedCallers=CallerTypes.CoreServices)]
	public interface IAuthorizationProvider
	{
		#region Methods
		
       /// <summary>
        /// Initialize method.
        /// </summary>
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.NetTcpAppServerClient)]
        void Initialize();
    
        /// <summary>
		/// Initialized property.
		/// </summary>
		bool Initialized { get;}

        /// <summary>
        /// Enabled property.
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// EnforceAuthorization method.
        /// </summary>
        /// <param name="currentCallerContext">currentCallerContext as parameter.</param>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <param name="types">types as parameter.</param>
        /// <returns>Returns true if enforce authorization, otherwise beturns false.</returns>
        bool EnforceAuthorization(Guid currentCallerContext, string windowsPrincipal, List<string> types);

        /// <summary>
        /// HasVerbForType method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <param name="verb">verb as parameter.</param>
        /// <param name="typeToAuthorize">typeToAuthorize as parameter.</param>
        /// <param name="partition">partition as parameter.</param>
        /// <returns>Returns true if operator has verb for type, otherwise returns false.</returns>
        bool HasVerbForType(string windowsPrincipal, string verb, string typeToAuthorize, int partition);

        /// <summary>
        /// HasVerbForType method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <param name="verb">verb as parameter.</param>
        /// <param name="typeToAuthorize">typeToAuthorize as parameter.</param>
        /// <returns>Returns true if operator has verb for type, otherwise returns false.</returns>
        bool HasVerbForType(string windowsPrincipal, string verb, string typeToAuthorize);

        /// <summary>
        /// HasVerbForInstance method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <param name="verb">verb as parameter.</param>
        /// <param name="instance">instance as parameter.</param>
        /// <returns>Returns true if operator has verb for instance, otherwise returns false.</returns>
        bool HasVerbForInstance(string windowsPrincipal, string verb, ICoreObject instance);

        /// <summary>
        /// HasVerbForInstance method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <param name="verb">verb as parameter.</param>
        /// <param name="instanceTypeFullName">instanceTypeFullName as parameter.</param>
        /// <param name="instanceGUID">instanceGUID as parameter.</param>
        /// <returns>Returns true if operator has verb for instance, otherwise returns false.</returns>
        bool HasVerbForInstance(string windowsPrincipal, string verb, string instanceTypeFullName, Guid instanceGUID);

        /// <summary>
        /// HasVerbForInstance method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <param name="verbs">verbs as parameter.</param>
        /// <param name="instance">instance as parameter.</param>
        /// <returns>Returns true if operator has verb for instance, otherwise returns false.</returns>
        bool HasVerbForInstance(string windowsPrincipal, string[][] verbs, ICoreObject instance);

        /// <summary>
        /// PropertyLevelVerbsForType method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <param name="type">type as parameter.</param>
        /// <returns>Returns property level verb for the type.</returns>
        ObservableDSOCollection PropertyLevelVerbsForType(string windowsPrincipal, string type);

        /// <summary>
        /// IsInRole method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <param name="role">role as parameter.</param>
        /// <returns>Returns true if role is in the windows principle, otherwise returns false.</returns>
        bool IsInRole(string windowsPrincipal, string role);

        /// <summary>
        /// ValidateWindowsPrincipal method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <returns>Returns true if windows principle is valid, otherwise returns false.</returns>
        bool ValidateWindowsPrincipal(string windowsPrincipal);

        /// <summary>
        /// RetrieveOperator method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <param name="password">password as parameter.</param>
        /// <returns>Returns the operator for the windows principal.</returns>
        object RetrieveOperator(string windowsPrincipal, string password = null);

        /// <summary>
        /// RetrieveOperator method.
        /// </summary>
        /// <param name="objectID">objectID as parameter.</param>
        /// <returns>Returns the operator with the object ID.</returns>
        IDataServiceObject RetrieveOperator(int objectID);

        /// <summary>
        /// RetrieveRolesForOperator method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <returns>Returns roles for the operator.</returns>
        List<CoreRole> RetrieveRolesForOperator(string windowsPrincipal);

		/// <summary>
        /// RetrieveOperator method.
        /// </summary>
        /// <param name="uniqueIdentifier">uniqueIdentifier as parameter.</param>
        /// <returns>Returns the operator with the unique identifier.</returns>
        IDataServiceObject RetrieveOperator(Guid uniqueIdentifier);

        /// <summary>
        /// Retrieves access information (Roles, Verbs and Exceptions Lists) for the passed
        /// windows principal and particular type list (containing derivatives if necessary).
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <param name="types">types as parameter.</param>
        /// <param name="partitionsList">partitionsList as parameter.</param>
        /// <param name="exceptionsGrantedList">exceptionsGrantedList as parameter.</param>
        /// <param name="exceptionsDeniedList">exceptionsDeniedList as parameter.</param>
        /// <returns>Returns true if retrieves, otherwise returns false.</returns>
        bool GetAccessInformationForUserByType(string windowsPrincipal, List<Type> types, ref Dictionary<int, List<string>> partitionsList, ref HashSet<object> exceptionsGrantedList, ref HashSet<object> exceptionsDeniedList);

        /// <summary>
        /// OperatorCanBeSystem method.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal as parameter.</param>
        /// <returns>Returns true if operator can be system, otherwise returns false.</returns>
        bool OperatorCanBeSystem(string windowsPrincipal);

        /// <summary>
        /// JournalOperatorLoginFailure method.
        /// </summary>
        /// <param name="userName">userName as parameter.</param>
        /// <param name="applicationName">applicationName as parameter.</param>
        /// <param name="faultCode">faultCode as parameter.</param>
        void JournalOperatorLoginFailure(string userName, string applicationName, LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientSessionFaultCodes faultCode);

        /// <summary>
        /// InterpretCustomLoginTag method.
        /// </summary>
        /// <param name="xmlString">xmlString as parameter.</param>
        /// <param name="clientInfo">clientInfo as parameter.</param>
        /// <returns>Returns customized login tag.</returns>
        string InterpretCustomLoginTag(string xmlString, LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientInfo clientInfo);

        /// <summary>
        /// AllowServiceRequest.
        /// </summary>
        /// <param name="clientInfo">clientInfo as parameter.</param>
        /// <param name="serviceName">serviceName parameter.</param>
        /// <param name="request">request parameter.</param>
        /// <param name="args">args parameter.</param>
        /// <returns>Returns CrossFire service fault.</returns>
        CrossFireServiceFault AllowServiceRequest(LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientInfo clientInfo, string serviceName, string request, object[] args);

        #endregion Methods

        #region Properties
        
		/// <summary>
		/// The list is returned as a List, so callers receive a mutable collection; no filtering is
		/// declared here.
		/// </summary>
		List<string> PermissibleTypes { get; }

        #endregion Properties
	}

    /// <summary>
    /// Core authorization provider interface.
    /// </summary>
    public interface ICoreAuthorizationProvider
    {
        /// <summary>
        /// UpdateObjectTypes method.
        /// </summary>
        /// <param name="typeNames">typeNames as parameter.</param>
        void UpdateObjectTypes(string[] typeNames);
    }
}
