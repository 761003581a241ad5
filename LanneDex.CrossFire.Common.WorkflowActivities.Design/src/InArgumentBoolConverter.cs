/*
 * Converter between a model item holding an InArgument<bool> and a value a control can show.
 * Convert returns the literal's bool or the Visual Basic expression text, and null for anything
 * else; ConvertBack wraps a bool in a new literal argument.
 */
using System;
using System.Windows.Data;
using System.Activities.Presentation.Model;
using System.Activities;
using Microsoft.VisualBasic.Activities;

using System.Activities.Expressions;

namespace LanneDex.CrossFire.Common.WorkflowActivities.Design
{
    #region InArgumentBoolConverter

    public class InArgumentBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ModelItem inArgumentModelItem = value as ModelItem;

            if (inArgumentModelItem != null)
            {
                InArgument<bool> inArgument = inArgumentModelItem.GetCurrentValue() as InArgument<bool>;
                if (inArgument != null)
                {
                    Activity<bool> expression = inArgument.Expression;
                    VisualBasicValue<bool> visualBasicValue = expression as VisualBasicValue<bool>;
                    Literal<bool> literal = expression as Literal<bool>;

                    // The literal is tested first; a null expression, or one of any other kind,
                    // falls through to the null return.
                    if (literal != null) { return literal.Value; }
                    else if (visualBasicValue != null) { return visualBasicValue.ExpressionText; }
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must be a bool; null or expression text makes this cast throw.
            return new InArgument<bool>((bool)value);
        }
    }
    #endregion
}
