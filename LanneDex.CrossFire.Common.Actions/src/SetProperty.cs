/*
 * Writes one stored value into one property of one object, identified by type name and integer id,
 * when executed. The constructor defaults the target type to the first type TypeManager finds
 * implementing IXFEvent. Execute does nothing until TargetId, a non-empty TargetType and a
 * non-null Value are all set.
 */
using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Actions
{
    /// <summary>
    /// Sets a property of a target object, by default an event object
    /// </summary>
    [Serializable]
    public class SetProperty : IActionExecutor, ICauseListAction
    {
        private string _configurationType;
        private string _targetType;
        private string _property;
        private object _value;
        /// <summary>
        /// -1 means no target has been chosen, and Execute returns early while it stays -1.
        /// </summary>
        private int _targetId = -1;

        public SetProperty()
        {
            Type xfEventType = null;

            // If several types implement IXFEvent, the first one returned is used. If none do,
            // TargetType is left unset.
            Type[] types = TypeManager.Instance.FindTypesByInterface(typeof(IXFEvent));

            if (types.Length > 0)
            {
                xfEventType = types[0];
                TargetType = xfEventType.FullName;
            }
        }

        public int TargetId
        {
            get { return _targetId; }
            set { _targetId = value; }
        }

        public string TargetType
        {
            get { return _targetType; }
            set { _targetType = value; }
        }

        public string Property
        {
            get { return _property; }
            set { _property = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region IActionExecutor Members

        /// <summary>
        /// Return -1 to indicate not part of Input/Output class 
        /// </summary>
        public virtual int ActionCode
        {
            get { return -1; }
        }

        /// <summary>
        /// Type name to use in configuration
        /// </summary>
        public string ConfigurationType
        {
            get { return _configurationType; }
            set { _configurationType = value; }
        }

        /// <summary>
        /// Executes the action
        /// </summary>
        public virtual void Execute()
        {
            if (_targetId == -1 || _targetType.Length == 0 || _value == null)
            {
                return;
            }

            ObjectIdentifier objId = new ObjectIdentifier(_targetType, _targetId);

            string[] propertyNames = { _property };
            object[] propertyValues = { _value };

            // Property and value are sent as one-element arrays, so only that single property is
            // written. Property itself is not checked before the call.
            ClientServerConnection.Instance.UpdateObjectById(objId, propertyNames, propertyValues, false);
        }
        #endregion
    }
}
