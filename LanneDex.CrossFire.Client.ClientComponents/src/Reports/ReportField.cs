/*
 * Wraps any object and reads or writes its Location, Size and Font by reflection, so field objects
 * of unrelated types can be positioned and styled through one class. Each access looks the
 * property up by name on the wrapped object's runtime type. Reads yield null when the property is
 * absent or unreadable. Writes do nothing when it is absent, read-only or the value's type
 * differs.
 */
using System;
using System.Drawing;
using System.Reflection;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    public class ReportField
    {
        object _field;
        public PointF Location
        {
            // Unboxing needs a readable PointF property; if it is absent, the null result makes
            // this cast throw.
            get { return (PointF)GetProperty("Location"); }
            set { SetProperty("Location", value); }
        }

        public SizeF Size
        {
            get { return (SizeF)GetProperty("Size"); }
            set { SetProperty("Size", value); }
        }

        public System.Drawing.Font Font
        {
            get { return GetProperty("Font") as System.Drawing.Font; }
            set { SetProperty("Font", value); }
        }

        public ReportField(object field)
        {
            if (field == null)
                throw new ArgumentNullException(Resources.field, Resources.UnableToInitReportFieldClass);
            _field = field;
        }

        object GetProperty(string propertyName)
        {
            object ret = null;
            PropertyInfo pi = _field.GetType().GetProperty(propertyName);
            if (pi != null && pi.CanRead)
            {
                ret = pi.GetValue(_field, null);
            }
            return ret;
        }

        void SetProperty(string propertyName, object value)
        {
            PropertyInfo pi = _field.GetType().GetProperty(propertyName);
            if (pi != null && pi.CanWrite)
            {
                // Exact type equality, not assignability, so a value whose runtime type differs
                // from the property type is silently ignored.
                if ((value == null) || (pi.PropertyType.Equals(value.GetType())))
                {
                    pi.SetValue(_field, value, null);
                }
            }
        }
    }
}
