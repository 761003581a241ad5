/*
 * Holds a status snapshot for one board: two reader groups and a general-purpose I/O group, plus
 * the board's slot number, revision and controller name. Each reader group keeps single bytes for
 * scalar readings and byte arrays for multi-channel inputs and outputs. Initialize sizes every
 * input array at four bytes and every output array at two, all zero. Every field carries
 * DataMember, so a data contract serializer moves the private fields, while the public properties
 * only read and write those fields with no checks. Array properties hand out and accept the array
 * object itself, so writing into a returned array changes this object's state.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    // This class was automatically generated from a template file. Modifications will be overwitten next time the code generator is run. Please modify derived class instead.
    #region ISCReaderBoardStatus class
    /// <summary>
    /// ISCReaderBoardStatus.
    /// </summary>
    [PersistentClass("ISCReaderBoardStatus", true)]
    [ClassDescription(typeof(ISCReaderBoardStatus), "ISC Query Configuration Reader Board Status Diagnostic object"), Serializable]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects"), System.Runtime.InteropServices.Guid("D95C39C8-CA59-4196-928A-FABCEEE8C973")]
    public class ISCReaderBoardStatus : DataServiceObject, IISCReaderBoardStatus, IDataServiceObject
    {
        #region Codegen properties.  DO NOT USE!
        // These properties are not normal properties for the class simply
        // using the class definition.  If the class was built as a database
        // or runtime container, these properties are used to persist the
        // object.  Because of the dynamic nature of the platform, one
        // can persist one of these objects, build the database, and then
        // find a different class than expected deserialized from the
        // database. Changing these values can break the core system!

        [DataMember]
        private Int16 _reader1LastSite;
        /// <summary>
        /// The last card value is kept as Int64, while the site and issue values beside it are
        /// Int16, so a card value too large for Int16 or Int32 is stored whole.
        /// </summary>
        [DataMember]
        private Int64 _reader1LastCard;
        [DataMember]
        private Int16 _reader1LastIssue;
        /// <summary>
        /// Rex and door readings come in pairs: a state byte and a raw byte, each stored and
        /// returned exactly as set, with no link enforced between the two.
        /// </summary>
        [DataMember]
        private byte _reader1RexState;
        [DataMember]
        private byte _reader1RexRaw;
        [DataMember]
        private byte _reader1DoorState;
        [DataMember]
        private byte _reader1DoorRaw;
        /// <summary>
        /// The strike and both LEDs each keep a test byte next to a state byte; this class never
        /// derives one from the other.
        /// </summary>
        [DataMember]
        private byte _reader1StrikeTest;
        [DataMember]
        private byte _reader1StrikeState;
        [DataMember]
        private byte _reader1LED1Test;
        [DataMember]
        private byte _reader1LED1State;
        [DataMember]
        private byte _reader1LED2Test;
        [DataMember]
        private byte _reader1LED2State;
        /// <summary>
        /// Initialize gives input arrays four elements and output arrays two; a setter can later
        /// replace any of them with an array of another length, or with null.
        /// </summary>
        [DataMember]
        private byte[] _reader1InputState;
        [DataMember]
        private byte[] _reader1InputRaw;
        [DataMember]
        private byte[] _reader1OutputTest;
        [DataMember]
        private byte[] _reader1OutputState;
        /// <summary>
        /// The reader 2 fields repeat the reader 1 layout field for field; the two groups stay
        /// alike only if a change to one group's fields, properties or Initialize sizing is also
        /// made to the other.
        /// </summary>
        [DataMember]
        private Int16 _reader2LastSite;
        [DataMember]
        private Int64 _reader2LastCard;
        [DataMember]
        private Int16 _reader2LastIssue;
        [DataMember]
        private byte _reader2RexState;
        [DataMember]
        private byte _reader2RexRaw;
        [DataMember]
        private byte _reader2DoorState;
        [DataMember]
        private byte _reader2DoorRaw;
        [DataMember]
        private byte _reader2StrikeTest;
        [DataMember]
        private byte _reader2StrikeState;
        [DataMember]
        private byte _reader2LED1Test;
        [DataMember]
        private byte _reader2LED1State;
        [DataMember]
        private byte _reader2LED2Test;
        [DataMember]
        private byte _reader2LED2State;
        [DataMember]
        private byte[] _reader2InputState;
        [DataMember]
        private byte[] _reader2InputRaw;
        [DataMember]
        private byte[] _reader2OutputTest;
        [DataMember]
        private byte[] _reader2OutputState;
        /// <summary>
        /// The board revision is stored as Int16 and exposed through BoardRevision as short, the
        /// same type, so no conversion happens.
        /// </summary>
        [DataMember]
        private Int16 _boardRev;
        /// <summary>
        /// Starts at -1 rather than the default 0, so SlotNumber reads -1 for an object whose slot
        /// was never set, which keeps it distinct from slot 0.
        /// </summary>
        [DataMember]
        private Int16 _slotNum = -1;
        /// <summary>
        /// Starts as an empty string, so ControllerName returns empty rather than null until a name
        /// is assigned; assigning null is still accepted.
        /// </summary>
        [DataMember]
        private string _name = "";
        /// <summary>
        /// The general-purpose group has input and output arrays only, with no card, rex, door,
        /// strike or LED values.
        /// </summary>
        [DataMember]
        private byte[] _GPInputState;
        [DataMember]
        private byte[] _GPInputRaw;
        [DataMember]
        private byte[] _GPOutputTest;
        [DataMember]
        private byte[] _GPOutputState;
        #endregion

        #region Constructors.

        /// <summary>
        /// Constructor.
        /// </summary>
        public ISCReaderBoardStatus()
            :
                base()
        {
        }
        /// <summary>
        /// This method is called whenever a new object is allocated.
        /// </summary>  
        protected override void Initialize(Boolean loadContainer)
        {
            // Base initialization runs first; the arrays are then created anew, so any arrays the
            // fields held before this call are replaced by fresh ones.
            base.Initialize(loadContainer);
            // Inputs: raw and state arrays for the general-purpose group and for both readers,
            // four bytes each.
            _GPInputRaw = new byte[4];
            _GPInputState = new byte[4];
            _reader1InputRaw = new byte[4];
            _reader1InputState = new byte[4];
            _reader2InputRaw = new byte[4];
            _reader2InputState = new byte[4];
            // Writes 0 to indices 0 through 3 of each input array, matching the four-element size
            // allocated above; shrinking that size without changing this bound would make the loop
            // throw IndexOutOfRangeException.
            for (int i = 0; i < 4; i++)
            {
                _GPInputRaw[i] = 0;
                _GPInputState[i] = 0;
                _reader1InputRaw[i] = 0;
                _reader1InputState[i] = 0;
                _reader2InputRaw[i] = 0;
                _reader2InputState[i] = 0;
            }

            // Outputs: test and state arrays for all three groups, two bytes each.
            _GPOutputTest = new byte[2];
            _GPOutputState = new byte[2];
            _reader1OutputTest = new byte[2];
            _reader1OutputState = new byte[2];
            _reader2OutputTest = new byte[2];
            _reader2OutputState = new byte[2];
            // Same pattern for the outputs: indices 0 and 1 are set to 0, and the bound is tied to
            // the two-element size above.
            for (int i = 0; i < 2; i++)
            {
                _GPOutputTest[i] = 0;
                _GPOutputState[i] = 0;
                _reader1OutputTest[i] = 0;
                _reader1OutputState[i] = 0;
                _reader2OutputTest[i] = 0;
                _reader2OutputState[i] = 0;
            }
        }
        #endregion // Constructors.

        /// <summary>
        /// Reads -1 until assigned, from the field initializer; any Int16 is accepted on set,
        /// negatives included.
        /// </summary>
        public Int16 SlotNumber
        {
            get
            {
                return _slotNum;
            }
            set
            {
                _slotNum = value;
            }
        }
        /// <summary>
        /// Reader properties pass values straight to and from their fields, with no range check or
        /// conversion on set, unlike classes that route values through the base indexer.
        /// </summary>
        public Int16 Reader1LastSite
        {
            get
            {
                return _reader1LastSite;
            }
            set
            {
                _reader1LastSite = value;
            }
        }
        /// <summary>
        /// Returns the full Int64 card value; a value such as 5000000000 round-trips unchanged
        /// here, though it would not fit an Int32.
        /// </summary>
        public Int64 Reader1LastCard
        {
            get
            {
                return _reader1LastCard;
            }
            set
            {
                _reader1LastCard = value;
            }
        }
        public Int16 Reader1LastIssue
        {
            get
            {
                return _reader1LastIssue;
            }
            set
            {
                _reader1LastIssue = value;
            }
        }
        public byte Reader1RexState
        {
            get
            {
                return _reader1RexState;
            }
            set
            {
                _reader1RexState = value;
            }
        }
        public byte Reader1RexRaw
        {
            get
            {
                return _reader1RexRaw;
            }
            set
            {
                _reader1RexRaw = value;
            }
        }
        public byte Reader1DoorState
        {
            get
            {
                return _reader1DoorState;
            }
            set
            {
                _reader1DoorState = value;
            }
        }
        public byte Reader1DoorRaw
        {
            get
            {
                return _reader1DoorRaw;
            }
            set
            {
                _reader1DoorRaw = value;
            }
        }
        public byte Reader1StrikeTest
        {
            get
            {
                return _reader1StrikeTest;
            }
            set
            {
                _reader1StrikeTest = value;
            }
        }
        public byte Reader1StrikeState
        {
            get
            {
                return _reader1StrikeState;
            }
            set
            {
                _reader1StrikeState = value;
            }
        }
        public byte Reader1LED1Test
        {
            get
            {
                return _reader1LED1Test;
            }
            set
            {
                _reader1LED1Test = value;
            }
        }
        public byte Reader1LED1State
        {
            get
            {
                return _reader1LED1State;
            }
            set
            {
                _reader1LED1State = value;
            }
        }
        public byte Reader1LED2Test
        {
            get
            {
                return _reader1LED2Test;
            }
            set
            {
                _reader1LED2Test = value;
            }
        }
        public byte Reader1LED2State
        {
            get
            {
                return _reader1LED2State;
            }
            set
            {
                _reader1LED2State = value;
            }
        }
        /// <summary>
        /// Returns the stored array itself, not a copy; a caller writing Reader1InputState[2] = 1
        /// changes this object's own reading at index 2.
        /// </summary>
        public byte[] Reader1InputState
        {
            get
            {
                return _reader1InputState;
            }
            // Stores the given array reference as is, with no length check, so after assigning a
            // three-element array, index 3 throws for callers that expect four inputs.
            set
            {
                _reader1InputState = value;
            }
        }
        public byte[] Reader1InputRaw
        {
            get
            {
                return _reader1InputRaw;
            }
            set
            {
                _reader1InputRaw = value;
            }
        }
        public byte[] Reader1OutputTest
        {
            get
            {
                return _reader1OutputTest;
            }
            set
            {
                _reader1OutputTest = value;
            }
        }
        public byte[] Reader1OutputState
        {
            get
            {
                return _reader1OutputState;
            }
            set
            {
                _reader1OutputState = value;
            }
        }

        /// <summary>
        /// Reader 2 properties mirror reader 1 one for one and touch only the reader 2 fields.
        /// </summary>
        public Int16 Reader2LastSite
        {
            get
            {
                return _reader2LastSite;
            }
            set
            {
                _reader2LastSite = value;
            }
        }
        public Int64 Reader2LastCard
        {
            get
            {
                return _reader2LastCard;
            }
            set
            {
                _reader2LastCard = value;
            }
        }
        public Int16 Reader2LastIssue
        {
            get
            {
                return _reader2LastIssue;
            }
            set
            {
                _reader2LastIssue = value;
            }
        }
        public byte Reader2RexState
        {
            get
            {
                return _reader2RexState;
            }
            set
            {
                _reader2RexState = value;
            }
        }
        public byte Reader2RexRaw
        {
            get
            {
                return _reader2RexRaw;
            }
            set
            {
                _reader2RexRaw = value;
            }
        }
        public byte Reader2DoorState
        {
            get
            {
                return _reader2DoorState;
            }
            set
            {
                _reader2DoorState = value;
            }
        }
        public byte Reader2DoorRaw
        {
            get
            {
                return _reader2DoorRaw;
            }
            set
            {
                _reader2DoorRaw = value;
            }
        }
        public byte Reader2StrikeTest
        {
            get
            {
                return _reader2StrikeTest;
            }
            set
            {
                _reader2StrikeTest = value;
            }
        }
        public byte Reader2StrikeState
        {
            get
            {
                return _reader2StrikeState;
            }
            set
            {
                _reader2StrikeState = value;
            }
        }
        public byte Reader2LED1Test
        {
            get
            {
                return _reader2LED1Test;
            }
            set
            {
                _reader2LED1Test = value;
            }
        }
        public byte Reader2LED1State
        {
            get
            {
                return _reader2LED1State;
            }
            set
            {
                _reader2LED1State = value;
            }
        }
        public byte Reader2LED2Test
        {
            get
            {
                return _reader2LED2Test;
            }
            set
            {
                _reader2LED2Test = value;
            }
        }
        public byte Reader2LED2State
        {
            get
            {
                return _reader2LED2State;
            }
            set
            {
                _reader2LED2State = value;
            }
        }
        /// <summary>
        /// As with Reader1InputState, the returned array is shared with this object; setting it
        /// replaces the four-element array made by Initialize.
        /// </summary>
        public byte[] Reader2InputState
        {
            get
            {
                return _reader2InputState;
            }
            set
            {
                _reader2InputState = value;
            }
        }
        public byte[] Reader2InputRaw
        {
            get
            {
                return _reader2InputRaw;
            }
            set
            {
                _reader2InputRaw = value;
            }
        }
        public byte[] Reader2OutputTest
        {
            get
            {
                return _reader2OutputTest;
            }
            set
            {
                _reader2OutputTest = value;
            }
        }
        public byte[] Reader2OutputState
        {
            get
            {
                return _reader2OutputState;
            }
            set
            {
                _reader2OutputState = value;
            }
        }
        /// <summary>
        /// Exposes _boardRev under the name BoardRevision; any short value is accepted.
        /// </summary>
        public short BoardRevision
        {
            get
            {
                return _boardRev;
            }
            set
            {
                _boardRev = value;
            }
        }
        /// <summary>
        /// Backed by _name, which starts empty; the setter applies no trimming or length limit.
        /// </summary>
        public string ControllerName
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// The general-purpose arrays behave like the reader arrays: the getter shares the stored
        /// array and the setter swaps a new one in without copying.
        /// </summary>
        public byte[] GPInputState
        {
            get
            {
                return _GPInputState;
            }
            set
            {
                _GPInputState = value;
            }
        }
        public byte[] GPInputRaw
        {
            get
            {
                return _GPInputRaw;
            }
            set
            {
                _GPInputRaw = value;
            }
        }
        public byte[] GPOutputTest
        {
            get
            {
                return _GPOutputTest;
            }
            set
            {
                _GPOutputTest = value;
            }
        }
        /// <summary>
        /// GPOutputState starts as two zero bytes from Initialize and keeps that length until the
        /// setter assigns a different array.
        /// </summary>
        public byte[] GPOutputState
        {
            get
            {
                return _GPOutputState;
            }
            set
            {
                _GPOutputState = value;
            }
        }

    }
    #endregion

} //end of root namespace
