/*
 * Configures a decimal NumericUpDown from the attributes of the property it edits. The
 * UserInterfaceProperty's MiscInteger sets the number of decimal places and the step size, the
 * lower bound is fixed at -1 and the upper bound at UDF_MAX_DECIMAL, and AllowZero is turned on
 * for persistent UDF properties.
 */
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public sealed class NumericUpDownDecimal : NumericUpDown, ICrossfireUserControl, IPropertyEditorControl
    {
        /// <summary>
        /// Capping at 27 keeps 10^decPlaces small enough to cast to decimal, whose largest value is
        /// about 7.9e28.
        /// </summary>
        private const int MaxDecimalPlaces = 27;

        void IPropertyEditorControl.AdjustControl(PropertyDescriptor property)
        {
            // Dec places
            int decPlaces = 0;

            UserInterfaceProperty uiProperty = property.Attributes[typeof(UserInterfaceProperty)] as UserInterfaceProperty;
            if (uiProperty != null)
            {
                decPlaces = uiProperty.MiscInteger;
                if (decPlaces > MaxDecimalPlaces)
                {
                    decPlaces = MaxDecimalPlaces;
                }
            }

            // Range validation
            decimal maximum = UdfFieldDef.UDF_MAX_DECIMAL;
            ControlDecimalRangeValidationAttribute range
                = property.Attributes[typeof(ControlDecimalRangeValidationAttribute)] as ControlDecimalRangeValidationAttribute;
            if (range != null)
            {
                maximum = range.Maximum;
            }

            // Number
            DecimalPlaces = decPlaces;

            // The step is one unit in the last shown place: with 2 places, 10^2 = 100, so the
            // increment is 0.01.
            double decimalSize = System.Math.Pow(10, decPlaces);
            decimal increment = decimal.One / (decimal)decimalSize;
            Increment = increment;
            Minimum = decimal.MinusOne;
            Maximum = UdfFieldDef.UDF_MAX_DECIMAL; // Make sure maximum is wider than any controls value.
            EnableCancel = true;

            PersistentPropertyAttribute persistentAttr = property.Attributes[typeof(PersistentPropertyAttribute)] as PersistentPropertyAttribute;
            // AllowZero is set only for UDF-backed persistent properties; otherwise it keeps its
            // current value.
            if (persistentAttr != null && persistentAttr.isUDF)
            {
                AllowZero = true;
            }
        }
    }
}
