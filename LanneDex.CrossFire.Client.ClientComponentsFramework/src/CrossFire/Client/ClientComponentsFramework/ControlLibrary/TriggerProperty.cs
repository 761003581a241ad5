using System;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// This class encapsulate the csf name,value and optional object key of an trigger action property
    /// </summary>

    [Serializable()]
    public class TriggerProperty
    {
        /// <summary>
        /// Name of the trigger action property the value is for.
        /// </summary>
        private string _property;
        private object _value;
        /// <summary>
        /// Only meaningful when the property refers to a CSF object; otherwise it can stay null.
        /// </summary>
        private ObjectKey _objectKey;

        /// <summary>
        /// Construct a TriggerProperty
        /// </summary>
        public TriggerProperty()
        {
        }

        /// <summary>
        /// Get or Set the trigger property
        /// </summary>
        public string Property
        {
            get { return _property; }
            set { _property = value; }
        }

        /// <summary>
        /// Get or Set the value to use with the property
        /// </summary>
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Get or Set an object key that is valid when the property is a CSF object
        /// </summary>
        public ObjectKey ObjectKey
        {
            get { return _objectKey; }
            set { _objectKey = value; }
        }
    }
}
