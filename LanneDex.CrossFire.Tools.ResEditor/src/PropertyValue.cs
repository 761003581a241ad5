using System;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    /// <summary>
    /// One entry of the ModificationHistory stacks: the changed object (a grid cell or a control)
    /// and the value to put back into it.
    /// </summary>
    [Serializable]
    public class PropertyValue
    {
        public PropertyValue(object propObj, object value)
        {
            Object = propObj;
            Value = value;
        }

        public object Object { get; private set; }

        public object Value { get; private set; }
    }
}
