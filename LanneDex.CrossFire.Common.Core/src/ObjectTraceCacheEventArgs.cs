/*
 * Event arguments holding an ObjectKey and an integer operator ID that only the constructor sets,
 * through private setters that DataContractSerializer can still fill when reading. It derives from
 * EventArgs rather than CrossFireEventArgs.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
    [DataContract(Namespace="LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = @"http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable=false)]
    [Serializable]
    public class ObjectTraceCacheEventArgs : EventArgs
    {
        #region Properties

        [DataMember]
        public ObjectKey Key { get; private set; }

        [DataMember]
        public int OperatorID { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Stores both values as given, with no null check on the key.
        /// </summary>
        public ObjectTraceCacheEventArgs(ObjectKey key, int operatorID)
        {
            Key = key;
            OperatorID = operatorID;
        }

        #endregion
    }
}
