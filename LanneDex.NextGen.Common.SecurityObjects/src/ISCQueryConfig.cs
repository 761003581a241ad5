/*
 * Holds the result of a configuration query for one controller: name, flash and RAM sizes, enabled
 * state, node ID, IP address, and the type and revision of each board. It is a serializable
 * data-service object. Initialize creates six board entries and six revision entries, all zero,
 * and the properties pass fields through unchanged.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Summary description for ISCQueryConfig.
	/// </summary>
	[Guid("A0CFBD43-D6E7-4d4e-A230-DD9DD5B0928A")]
	[PersistentClass("ISCQueryConfig", true)]
	[ClassDescription(typeof(ISCQueryConfig), "ISC Query Configuration Diagnostic object")]
	[DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
	public class ISCQueryConfig : DataServiceObject, IISCQueryConfig
	{
		[DataMember] private string _name = "";
		[DataMember] private short _flashMemory;
		[DataMember] private short _ramMemory;
		[DataMember] private bool _enabledState;
		[DataMember] private ISCBoardTypes[] _boards;
		/// <summary>
		/// NodeID is an int here, unlike the ushort node IDs in ISCNetworkAddress, so conversions
		/// between them must check the range.
		/// </summary>
		[DataMember] private int _nodeID;
		[DataMember] private string _ipAddress = "";
		[DataMember] private short[] _boardRevs;
		
		public ISCQueryConfig() : base()
		{
		}

		//virtual initialize function from the inherited class
		protected override void Initialize(bool loadContainer)
		{
			// The base setup runs first, and the two arrays are then rebuilt, replacing any values
			// assigned before Initialize.
			base.Initialize (loadContainer);

			_boards = new ISCBoardTypes[6];
			_boardRevs = new short[6];

			for(int i=0; i < 6; i++)
			{
				_boardRevs[i] = 0;
				// A literal 0 converts implicitly to an enum, so every board entry starts as the
				// ISCBoardTypes member whose value is 0.
				_boards[i] = 0;
			}   
		}

		#region IISCQueryConfig Members

		public short FlashMemory
		{
			get{return _flashMemory;}
			set{_flashMemory = value;}
		}

		public short RAMMemory
		{
			get{return _ramMemory;}
			set{_ramMemory = value;}
		}

		public bool EnabledState
		{
			get{return _enabledState;}
			set{_enabledState = value;}
		}

		/// <summary>
		/// The setter can replace the six-entry array with one of another length, or null, and the
		/// getter returns the live array for callers to change in place. BoardRevisions behaves the
		/// same.
		/// </summary>
		public LanneDex.NextGen.Common.SecurityObjectDefinitions.ISCBoardTypes[] Boards
		{
			get{return _boards;}
			set{_boards = value;}
		}

		public string ControllerName
		{
			get{return _name;}
			set{_name = value;}
		}

		public int NodeID
		{
			get{return _nodeID;}
			set{_nodeID = value;}
		}

		public string IPAddress
		{
			get{return _ipAddress;}
			set{_ipAddress = value;}
		}

		public short[] BoardRevisions
		{
			get{ return _boardRevs; }
			set{ _boardRevs = value; }
		}

		#endregion
	}
}
