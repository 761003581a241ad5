/*
 * Adds an integer MonitorState to Journaling2, serialized with the object and placed at slot 22 of
 * the message array after the base has filled slot 21. Send submits under the Journaling3 type.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Objects
{
    [Guid("715977BE-B565-438D-84F5-5462C8633FAA")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ClassDescription(typeof(Journaling3), "JournalLogDescription3")]
    public class Journaling3 : Journaling2
    {
        public Journaling3()
            : base()
        {
        }

        public Journaling3(String messageTypeName)
            : base(messageTypeName)
        {
        }

        public Journaling3(Type messageType)
            : base(messageType)
        {
        }

        [DataMember] public int MonitorState { get; set; }

        public override ServerResult Send()
        {
            return (SendIt(typeof(Journaling3)));
        }

        public override object[] GetMessageArray()
        {
            object[] array = base.GetMessageArray();
            // Slot 22 follows the object array Journaling2 placed at slot 21.
            array[22] = MonitorState;

            return (array);
        }

      
    }
}
