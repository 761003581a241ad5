/*
 * Wraps a bool in the Parameter base class. The value lives in the untyped RawValue and is exposed
 * to the designer as BoolValue.
 */
using System.ComponentModel;


namespace LanneDex.CrossFire.Common.ReportServiceLayer.Parameters
{
    /// <summary>
    /// Parameter of bool type.
    /// </summary>
    public class BoolParameter : Parameter, IParameter, IValue
    {
        public BoolParameter()
            : base("$NewBoolParameter", false)
        {
        }

        public BoolParameter(string name, bool rawValue)
            : base(name, rawValue)
        {
        }

        [Browsable(true)]
        [Category(DEF_CATEGORY)]
        [DisplayName("Default Value")]
        [DesignOnly(true)]
        public bool BoolValue
        {
            // Unboxes RawValue. This throws InvalidCastException if RawValue holds anything other
            // than a bool, and NullReferenceException if it is null.
            get { return (bool)base.RawValue; }
            set { base.RawValue = value; }
        }
    }
}
