/*
 * Extends Journaling with an open-ended list of attached objects, each a name and GUID, plus
 * optional custom XML tag names. AddObject and AddXmlTag grow their arrays by copying into a new
 * array one longer. UpdateMessage runs the base step and then writes each attached object's name
 * under its tag. The tag is the custom one at the same position, or "Object" plus the 1-based
 * number. GetMessageArray puts the object array at slot 21, and Send submits under the Journaling2
 * type.
 */
using System;
using System.Runtime.InteropServices;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Objects
{
    [Guid("B5FD919C-50A7-42fe-91E8-13F7058AAD52")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ClassDescription(typeof(Journaling2), "JournalLogDescription2")]
    public class Journaling2 : Journaling
    {
        [DataMember]
        private JournalLogObject[] JournalObjects;
        [DataMember]
        private string[] JournalObjectTagNames;

        public Journaling2()
            : base()
        {
        }

        public Journaling2(String messageTypeName)
            : base(messageTypeName)
        {
        }

        public Journaling2(Type messageType)
            : base(messageType)
        {
        }

        /// <summary>
        /// Clears attached objects.
        /// </summary>
        public void ClearObjects()
        {
            // Only the objects are dropped; tags added with AddXmlTag stay and still apply to
            // later objects.
            JournalObjects = null;
        }

        /// <summary>
        /// Add additional object to the list...
        /// </summary>
        public void AddObject(Guid guid, String name)
        {
            JournalLogObject journalObject = new JournalLogObject(name, guid);
            //append the array of objects...
            JournalLogObject[] objects = new JournalLogObject [(JournalObjects!=null ? JournalObjects.Length : 0) + 1];
            // Copies the existing entries, then the new object goes last, so call order fixes
            // numbering. The third AddObject call becomes object 3.
            for (int i=0; i<objects.Length-1; i++)
            {
                objects[i] = JournalObjects[i];
            }

            JournalObjects = objects;
            JournalObjects[JournalObjects.Length-1] = journalObject;
        }

        /// <summary>
        /// Add XML tags for the fourth or the next object added...
        /// </summary>
        public void AddXmlTag(string tag)
        {
            // At most two custom tags are accepted; a third call throws because two are already
            // stored.
            if (JournalObjectTagNames != null && JournalObjectTagNames.Length > 1)
            {
                throw new ArgumentException("You are not allowed to add a tag for object4 or greater, Use Journaling4 and FourthObject property instead.");
            }

            string[] list = new string[(JournalObjectTagNames != null ? JournalObjectTagNames.Length : 0) + 1];
            for (int i = 0; i < list.Length-1; i++)
            {
                list[i] = JournalObjectTagNames[i];
            }

            JournalObjectTagNames = list;
            JournalObjectTagNames[JournalObjectTagNames.Length - 1] = tag;
        }

        /// <summary>
        /// Returns the XML tag name for a given object number, or a simple tag name.
        /// </summary>
        /// <param name="num"> Object number starting with 1</param>
        /// <returns>XML Tag name</returns>
        private string XmlTag(int num)
        {
            // With tags ["A","B"], number 1 gives "A" and number 3 gives "Object3".
            if (JournalObjectTagNames == null || JournalObjectTagNames.Length < num)
            {
                return "Object" + num;
            }

            return JournalObjectTagNames[num - 1];
        }

        public override object [] GetMessageArray()
        {
            object[] array = base.GetMessageArray();
            array[21] = JournalObjects;
            return (array);
        }

        public override ServerResult Send()
        {
            return (SendIt(typeof(Journaling2)));
        }

        protected override void UpdateMessage()
        {
            base.UpdateMessage();

            // Add extra objects, if any
            if (JournalObjects != null)
            {

                for (int i = 0; i < JournalObjects.Length; i++)
                {
                    // The index is shifted by one because XmlTag numbers objects from 1.
                    AddMessageItem(XmlTag(i + 1), JournalObjects[i].Name);
                }
            }
        }
    }
}
