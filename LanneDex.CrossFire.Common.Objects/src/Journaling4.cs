/*
 * Replaces the inherited open-ended object list with fixed third and fourth object slots, a
 * Location, and one custom XML tag for the third object. Each object slot holds both the object
 * and its ObjectKey. Setting an object also sets its key, while a key set directly only triggers a
 * trace warning when its Tag lacks "Name". GetMessageArray clears slot 21 so the inherited list is
 * not sent. UpdateMessage adds the third object's name under the custom tag, taken from the object
 * or else its key's Tag, and Send submits under the Journaling4 type.
 */
using TORLEVO.Enterprise.Common.Journal;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    [Guid("F7463E61-9ABA-43AC-A224-B5982FB566E7")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ClassDescription(typeof(Journaling4), "JournalLogDescription4")]
    public class Journaling4 : Journaling3, IJournaling4
    {
        [DataMember]
        private DataServiceObject _thirdObject;
        [DataMember]
        private ObjectKey _thirdObjectKey;
        [DataMember]
        private DataServiceObject _fourthObject;
        [DataMember]
        private ObjectKey _fourthObjectKey;
        [DataMember]
        private Location _location;

        /// <summary>
        /// An empty string means no tag has been set; AddXmlTag and UpdateMessage both test for it.
        /// </summary>
        [DataMember]
        private string _xmlTagName3 = "";

        public Journaling4()
            : base()
        {
        }

        public Journaling4(String messageTypeName)
            : base(messageTypeName)
        {
        }

        public Journaling4(Type messageType)
            : base(messageType)
        {
        }

        /// <summary>
        /// Obsolete, use FormatId.
        /// </summary>
        public new int MessageOptionID
        {
            get { return base.MessageOptionID; }
            // Reads and writes go to different members: a value set here lands in FormatType,
            // while the getter returns the inherited MessageOptionID.
            set { FormatType = value; }
        }
        
        /// <summary>
        /// Use the MessageFormatID as the FormatObjectID,
        /// so we don't need to use ContainsChanged check while creating the message
        /// </summary>
        public new int FormatObjectID
        {
            // The getter returns FormatterID while the setter writes the base FormatObjectID.
            get { return base.FormatterID; }
            set { base.FormatObjectID = value; }
        }

        public new void AddObject(Guid guid, String name)
        {
            // Declared with new, not override, so a call through a Journaling2 reference still
            // reaches the base AddObject and does not throw.
            throw new ArgumentException("AddObject is illegal to call from Journalling4 class");
        }

        public new void AddXmlTag(string tag)
        {
            // A second call with a non-empty tag already stored throws. Passing an empty string
            // leaves the slot unset.
            if (_xmlTagName3 != "")
            {
                throw new ArgumentException("AddXmlTag can only be called once for third object from Journalling4 class");
            }

            _xmlTagName3 = tag;
        }

        /// <summary>
        /// Journaling object number 3.
        /// </summary>
        public virtual DataServiceObject ThirdObject
        {
            get { return _thirdObject; }
            set 
            {
                _thirdObject = value; 
                // Keeps the key in step with the object; assigning null clears both.
                if (_thirdObject != null)
                {
                    _thirdObjectKey = _thirdObject.ObjectKey;
                }
                else
                {
                    _thirdObjectKey = null;
                }
            }
        }

        /// <summary>
        /// Journaling object number 4.
        /// </summary>
        public virtual DataServiceObject FourthObject
        {
            get { return _fourthObject; }
            set
            {
                _fourthObject = value; 
                if (_fourthObject != null)
                {
                    _fourthObjectKey = _fourthObject.ObjectKey;
                }
                else
                {
                    _fourthObjectKey = null;
                }
            }
        }

        
        /// <summary>
        /// Journaling object number 3.
        /// For server use only, updated automatically at save by database trigger.
        /// </summary>
        public virtual ObjectKey ThirdObjectKey
        {
            get
            {
                return _thirdObjectKey;
            }
            set 
            { 
                _thirdObjectKey = value;

                if (_thirdObjectKey != null)
                {
                    //Trying to make sure its used correctly.
                    if (!_thirdObjectKey.Tag.ContainsKey("Name"))
                    {
                        // Only traced when Journaling.trace is at Warning or more verbose; the key
                        // is stored either way.
                        TraceLevel level = TraceLevel.Warning;
                        Trace.WriteLineIf(Journaling.trace.Level >= level, "Warning, ThirdObjectKey.Tag should contain Name for efficiency ObjKey: " + _thirdObjectKey);
                    }
                }
            }
        }

        /// <summary>
        /// Journaling object number 4.
        /// For server use only, updated automatically at save by database trigger.
        /// </summary>
        public virtual ObjectKey FourthObjectKey
        {
            get
            {
                return _fourthObjectKey;
            }
            set 
            { 
                _fourthObjectKey = value;

                if (_fourthObjectKey != null)
                {
                    //Trying to make sure its used correctly.
                    if (!_fourthObjectKey.Tag.ContainsKey("Name"))
                    {
                        // Same rule as ThirdObjectKey: the key is kept and a warning is traced
                        // only at Warning or more verbose.
                        TraceLevel level = TraceLevel.Warning;
                        Trace.WriteLineIf(Journaling.trace.Level >= level, "Warning, FourthObjectKey.Tag should contain Name for efficiency. ObjKey: " + _fourthObjectKey);
                    }
                }
            }
        }

        protected override void addXmlNodeNames(List<string> nodeNames)
        {
            base.addXmlNodeNames(nodeNames);
            // Names are added only when the objects themselves are set, not just their keys, and
            // never twice.
            if (_thirdObject != null && !nodeNames.Contains("ThirdObjectName"))
                nodeNames.Add("ThirdObjectName");
            if (_fourthObject != null && !nodeNames.Contains("FourthObjectName"))
                nodeNames.Add("FourthObjectName");
        }

        public virtual Location Location
        {
            get { return _location; }
            set
            {
                _location = value;
            }
        }

        public override ServerResult Send()
        {
            return (SendIt(typeof(Journaling4)));
        }

        public override object[] GetMessageArray()
        {
            object[] array = base.GetMessageArray();
            // Drops the Journaling2 object list from the array, since objects here live in the
            // fixed slots.
            array[21] = null;
            return (array);
        }

        protected override void UpdateMessage()
        {
            base.UpdateMessage();

            if (!String.IsNullOrEmpty(_xmlTagName3))
            {
                // Prefers a string "Name" on ThirdObject, then a string "Name" in the key's Tag.
                // If neither gives a non-empty string, nothing is added, and the fourth object
                // never gets an item here.
                var thirdObjectName = ThirdObject?["Name"] as string ?? ThirdObjectKey?.Tag?["Name"] as string; 
                if (!String.IsNullOrEmpty(thirdObjectName))
                {
                    AddMessageItem(_xmlTagName3, thirdObjectName);
                }
            }
        }
    }
}
