/*
 * Code-behind for the trace activity designer, plus a converter that lets a control show and edit
 * its TraceLevel argument. Convert reads the argument's Expression: a Literal<TraceLevel> yields
 * its value, and Visual Basic text such as TraceLevel.Warning is parsed back to the enum value,
 * with other text returned unchanged. ConvertBack always writes a Visual Basic expression in that
 * same TraceLevel.Name form, so a value set through the converter reads back as the enum.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using System.Activities;
using Microsoft.VisualBasic.Activities;
using System.Activities.Expressions;
using System.Globalization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Workflow;
using System.Diagnostics;

namespace LanneDex.CrossFire.Common.WorkflowActivities.Design
{
    /// <summary>
    /// Interaction logic for TraceActivityDesigner.xaml
    /// </summary>
    [CrossFireActivityDesigner(typeof(TraceActivity), "TraceDescription", "Trace.png")]
    public partial class TraceActivityDesigner
    {
        public TraceActivityDesigner()
        {
            InitializeComponent();
            this.Icon = WorkflowActivitiesLibraryMetadata.CreateActivityIcon(this, "Trace.png");
        }
    }

    #region IValueConverters

    #region TraceLevelConverter
    public class TraceLevelConverter : IValueConverter
    {
        /// <summary>
        /// Converts the TraceLevel value to a string so the ComboBox can handle the output.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object convertedValue = null;
            if (value != null)
            {
                ModelItem expressionModelItem = value as ModelItem;
                // The Expression property and its value must both exist; otherwise the result
                // stays null.
                if (expressionModelItem != null && expressionModelItem.Properties["Expression"]!=null && expressionModelItem.Properties["Expression"].Value != null)
                {
                    // An exact type comparison, not a cast: only Literal<TraceLevel> itself takes
                    // this branch, and any other expression is read as a
                    // VisualBasicValue<TraceLevel>.
                    if (expressionModelItem.Properties["Expression"].ComputedValue.GetType() == typeof(Literal<TraceLevel>))
                    {
                        convertedValue = (expressionModelItem.Properties["Expression"].ComputedValue as Literal<TraceLevel>).Value;
                    }
                    else
                    {
                        //here do check string value , extracdt only the value and cast to enum)
                        convertedValue = (expressionModelItem.Properties["Expression"].ComputedValue as VisualBasicValue<TraceLevel>).ExpressionText;
                        if (convertedValue is string)
                        {
                            // Example: "TraceLevel.Error" splits into two parts and parses to
                            // TraceLevel.Error; "System.Diagnostics.TraceLevel.Error" splits into
                            // four parts and is returned as the raw text.
                            String[] splits = ((string)convertedValue).Split('.');
                            TraceLevel parsedLevel;
                            if (splits.Length == 2 && Enum.TryParse(splits[1], out parsedLevel))
                            {
                                convertedValue = parsedLevel;
                            }
                        }
                    }
                }
            }
            return convertedValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // value must be a TraceLevel; for TraceLevel.Info the argument wraps the expression
            // text "TraceLevel.Info".
            TraceLevel traceLevel = (TraceLevel)value;
            return new InArgument<TraceLevel>(new VisualBasicValue<TraceLevel>(String.Format("TraceLevel.{0}",
                Enum.GetName(typeof(TraceLevel), traceLevel))));
        }
    }
    #endregion

    #endregion
}
