/*
 * Immutable event data pairing a property name and value with an action type and an action item;
 * the constructor sets all four fields once, and they are exposed only through getters.
 */
using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class ActionControlEventArgs : EventArgs
    {
        private string _propertyName;
        private object _propertyValue;
        private Type _actionType;
        private IActionItem _actionItem;

        /// <summary>
        /// Arguments are stored as given with no null or consistency checks, so any of the four
        /// properties may return null.
        /// </summary>
        public ActionControlEventArgs(string propertyName, object propertyValue, Type actionType, IActionItem actionItem)
        {
            _propertyName = propertyName;
            _propertyValue = propertyValue;
            _actionType = actionType;
            _actionItem = actionItem;
        }

        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
        }

        public object PropertyValue
        {
            get
            {
                return _propertyValue;
            }
        }

        public Type ActionType
        {
            get
            {
                return _actionType;
            }
        }

        public IActionItem ActionItem
        {
            get
            {
                return _actionItem;
            }
        }

    }
}
