using System;

namespace LanneDex.CrossFire.Common.CustomControlDataFramework {
    [Serializable]
    public class CustomControlBaseData {

        /// <summary>
        /// This property needs to be NonSerialized because it's serialized or deserialized by other mechanism
        /// </summary>
        [System.NonSerialized]
        private byte[] _serializedControlData;

        /// <summary>
        /// Validate object
        /// </summary>
        public virtual bool Validate() {
            return true;
        }

        /// <summary>
        /// Left out of the binary output, so an instance returned by Deserialize holds null here
        /// until it is assigned.
        /// </summary>
        public virtual byte[] SerializedControlData {
            get { return _serializedControlData; }
            set { _serializedControlData = value; }
        }
    }
}
