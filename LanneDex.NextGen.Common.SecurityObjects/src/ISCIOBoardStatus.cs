/*
 * Carries the I/O state of one board in a controller slot (name, slot, revision, type, and input
 * and output byte arrays) as a serializable data-service object. Initialize gives the input arrays
 * 16 bytes and the output arrays 8 bytes, all zero. The properties pass fields straight through
 * with no checks.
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
	/// Summary description for ISCIOBoardStatus.
	/// </summary>
	[Guid("B9D6F40E-EB50-4b6a-89A3-06FA6D02DDA1")]
	[PersistentClass("ISCIOBoardStatus", true)]
	[ClassDescription(typeof(ISCIOBoardStatus), "ISC Query Configuration I/O Board Status Diagnostic object")]
	[DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
	public class ISCIOBoardStatus : DataServiceObject, IISCIOBoardStatus
	{	
		[DataMember] private string _name = "";
		/// <summary>
		/// Starts at -1 until a slot is assigned.
		/// </summary>
		[DataMember] private short _slotNum = -1;
		[DataMember] private short _boardRev;
		[DataMember] private ISCBoardTypes _boardType;
		[DataMember] private byte[] _inputState;
		[DataMember] private byte[] _inputRaw;
		[DataMember] private byte[] _outputTest;
		[DataMember] private byte[] _outputState; 
		
		public ISCIOBoardStatus() : base()
		{
		}

		//virtual initialize function from the inherited class
		protected override void Initialize(bool loadContainer)
		{
			// The base class runs its own setup first; only then are the arrays replaced with
			// fresh zeroed ones, so any array values set earlier are discarded.
			base.Initialize (loadContainer);

			// Both input arrays are 16 bytes long, and the output arrays below are 8 bytes.
			_inputState = new byte[16];
			_inputRaw = new byte[16];

			for(int i=0; i < 16; i++)
			{
				_inputRaw[i] = 0;
				_inputState[i] = 0;
			}

			_outputState = new byte[8];
			_outputTest = new byte[8];

			for(int i=0; i < 8; i++)
			{
				_outputTest[i] = 0;
				_outputState[i] = 0; 
			}  
		}

		#region IISCIOBoardStatus Members

		public short BoardRevision
		{
			get{return _boardRev;}
			set{_boardRev = value;}
		}

		public string ControllerName
		{
			get{return _name;}
			set{_name = value;}
		}

		public short SlotNumber
		{
			get{return _slotNum;}
			set{_slotNum = value;}
		}

		public ISCBoardTypes BoardType
		{
			get{return _boardType;}
			set{_boardType = value;}
		}

		/// <summary>
		/// The getter returns the stored array itself, so callers who change its elements change
		/// this object. The setter accepts an array of any length, or null, and does not keep the
		/// 16-byte size made by Initialize. The other three array properties work the same way.
		/// </summary>
		public byte[] InputState
		{
			get{return _inputState;}
			set{_inputState = value;}
		}

		public byte[] InputRaw
		{
			get{return _inputRaw;}
			set{_inputRaw = value;}
		}

		public byte[] OutputTest
		{
			get{return _outputTest;}
			set{_outputTest = value;}
		}

		public byte[] OutputState
		{
			get{return _outputState;}
			set{_outputState = value;}
		}

		#endregion

	}
}
