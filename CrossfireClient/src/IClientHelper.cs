/*
 * Declares what a client helper offers its callers: connection state and the current application
 * server, disconnecting and disposing, running named verbs on data objects by type and id, and
 * fetching one or many objects by id or by a where clause with arguments. It also covers
 * persisting data service objects and checks on licensing and the current operator, with
 * type-based and string-based overloads side by side.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using LanneDex.CrossFire.Common.DataServiceLayer;
namespace CrossfireClient
{
	/// <summary>
	/// Three possible outcomes of a privileges assignment, listed without explicit values so they
	/// number from zero upward.
	/// </summary>
	public enum AssignNewMapsPrivilegesResultType
	{
		NoLegacyPermissionSpecifier,
		CreatedUnifiedPermissionSpecifier,
		ModifiedUnifiedPermissionSpecifier
	}

	public interface IClientHelper
	{
		string ClientError { get; set; }

        bool ClientIsConnected { get; set; }

        string CurrentApplicationServer { get; set; }

		void DisconnectFromServer();

		void Dispose();

		void ExecuteVerb(string dataObjectType, int objectId, string verb);
		void ExecuteVerb(Type dataObjectType, int objectId, string verb);

        ICollection GetComponentsVerbs(string dataObjectType);
        ICollection GetComponentsVerbs(Type dataObjectType);
        string GetCurrentOperatorName();

        object GetObject(Type objectType, int objectID);
        object GetObject(Type objectType, int objectID, bool loadContainer);
        object GetObject(Type objectType, string whereClause, object[] args, bool loadContainer);

        UIDataCollection GetObjects(Type dataType, string whereClause, object[] args, bool loadContainer);

        List<Type> GetObjectTypes();

        bool IsLicensed(string componentDescription);

        bool IsSystemAll { get; }

        bool DoesOperatorExist { get; }

        bool IsWindowsAdministrator { get; }

		bool KeepTrying { get; set; }

        void LoadEditorForObjectType(Type dataObjectType, int objectId);

		void PersistObject(IDataServiceObject idso);

        void SetHeartBeat();

        void SetupConnection(string baseDirectory);
	}
}
