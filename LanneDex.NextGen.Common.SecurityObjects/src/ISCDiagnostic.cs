/*
 * Holds one diagnostic run against a controller as a serializable data-service object: the
 * requested function, the key of the target controller, and one result slot for each kind of test,
 * reset or status query, plus a board type, slot number and software version. The class has no
 * logic of its own; each property reads or writes one private field. Every field is a DataMember,
 * so the whole state, including the identity GUID, travels through DataContract serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Summary description for ISCDiagnostic.
	/// </summary>
	[Guid("043509FE-8C95-4833-9049-173C210A46A9")]
	[PersistentClass("ISCDiagnostic", true)]
	[ClassDescription(typeof(ISCDiagnostic), "ISCDiagnosticDescription")]
	[DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
	public class ISCDiagnostic : DataServiceObject, IISCDiagnostic
	{
		/// <summary>
		/// Assigned once when the object is constructed and exposed read-only through GUID. On
		/// deserialization the DataContractSerializer sets it from the serialized data instead, so
		/// a round trip keeps the original identity rather than making a new one.
		/// </summary>
		[DataMember] private Guid _guid = Guid.NewGuid();
		[DataMember] private ISCDiagnosticFunction _function;
		[DataMember] private ObjectKey _ISCObjectKey;
		[DataMember] private ISCDiagnosticTestResults _ramTestResults;
		/// <summary>
		/// Three reset outcomes share the ISCDiagnostResetResults type, while RAM, database,
		/// configuration, board, network and address checks use ISCDiagnosticTestResults; the
		/// property types must match these fields.
		/// </summary>
		[DataMember] private ISCDiagnostResetResults _resetCommResults;
		[DataMember] private ISCDiagnostResetResults _resetEventListResults;
		[DataMember] private ISCDiagnostResetResults _resetAllResults;
		[DataMember] private ISCDiagnostEnabledStatus _enabledStatusResults;
		[DataMember] private ISCDiagnosticTestResults _verifyDBResults;
		[DataMember] private ISCDiagnosticTestResults _queryConfigResult;
		[DataMember] private ISCDiagnosticTestResults _boardStatusResult;
		[DataMember] private ISCBoardTypes _boardType;
		[DataMember] private ISCDiagnosticTestResults _networkStatusResult;
		[DataMember] private ISCDiagnosticTestResults _setAddressResult;
		[DataMember] private ISCDiagnosticTestResults _getAddressResult;
		/// <summary>
		/// Starts as an empty string rather than null, so readers get "" until a version is set.
		/// </summary>
		[DataMember] private string _softwareVersion = "";
		/// <summary>
		/// Starts at -1 until a caller sets a slot; the setter accepts any short, including other
		/// negative values.
		/// </summary>
		[DataMember] private short _boardStatusSlotNumber = -1;
		
		public ISCDiagnostic() : base()
		{
		}

		#region IISCDiagnostic Members

		public ISCDiagnosticFunction Function
		{
			get{return _function;}
			set{_function = value;}
		}
		
		public ObjectKey ISCObjectKey
		{
			get{return _ISCObjectKey;}
			set{_ISCObjectKey = value;}
		}

		/// <summary>
		/// No setter, so callers cannot replace the identity assigned at construction or restored
		/// by serialization.
		/// </summary>
		public Guid GUID
		{
			get{return _guid;}
		}

		public ISCDiagnosticTestResults RamTestResults
		{
			get{return _ramTestResults;}
			set{_ramTestResults = value;}
		}

		public ISCDiagnostResetResults ResetCommResults
		{
			get{return _resetCommResults;}
			set{_resetCommResults = value;}
		}

		public ISCDiagnostResetResults ResetEventListResults
		{
			get{return _resetEventListResults;}
			set{_resetEventListResults = value;}
		}

		public ISCDiagnostResetResults ResetAllResults
		{
			get{return _resetAllResults;}
			set{_resetAllResults = value;}
		}

		public ISCDiagnostEnabledStatus EnabledStatusResults
		{
			get{return _enabledStatusResults;}
			set{_enabledStatusResults = value;}
		}

		public ISCDiagnosticTestResults VerifyDBResults
		{
			get{return _verifyDBResults;}
			set{_verifyDBResults = value;}
		}

		public string SoftwareVersion
		{
			get{return _softwareVersion;}
			set{_softwareVersion = value;}
		}

		public ISCDiagnosticTestResults QueryConfigResult
		{
			get{return _queryConfigResult;}
			set{_queryConfigResult = value;}
		}

		public short BoardStatusSlotNumber
		{
			get{return _boardStatusSlotNumber;}
			set{_boardStatusSlotNumber = value;}
		}

		public ISCDiagnosticTestResults BoardStatusResult
		{
			get{return _boardStatusResult;}
			set{_boardStatusResult = value;}
		}

		public ISCBoardTypes BoardType
		{
			get{return _boardType;}
			set{_boardType = value;}
		}

		public ISCDiagnosticTestResults NetworkStatusResult
		{
			get{return _networkStatusResult;}
			set{_networkStatusResult = value;}
		}

		public ISCDiagnosticTestResults SetAddressResult
		{
			get{return _setAddressResult;}
			set{_setAddressResult = value;}
		}

		public ISCDiagnosticTestResults GetAddressResult
		{
			get{return _getAddressResult;}
			set{_getAddressResult = value;}
		}
	
		#endregion
	}
}
