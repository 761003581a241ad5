using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// An event assessment target's editor of one whole-number parameter: shows the parameter's
    /// value (or its default when unset or not a number) and writes the value edited back.
    /// </summary>
    public abstract class EventAssessNumberParameterEditor : UserControl, IEventAssessParametersEditor
    {
        private readonly EventAssessParameters _parameters;
        private readonly string _parameterName;
        private readonly NumericUpDown _value = new NumericUpDown { Dock = DockStyle.Top };

        protected EventAssessNumberParameterEditor(EventAssessParameters parameters, string parameterName, string caption, int minimum, int maximum, int defaultValue)
        {
            _parameters = parameters;
            _parameterName = parameterName;
            _value.Minimum = minimum;
            _value.Maximum = maximum;
            object current = parameters == null ? null : parameters[parameterName];
            _value.Value = current is int && (int)current >= minimum && (int)current <= maximum ? (int)current : defaultValue;
            Controls.Add(_value);
            Controls.Add(new Label { Text = caption, Dock = DockStyle.Top, AutoSize = true });
        }

        /// <summary>
        /// Writes the value into the parameters; false without parameters.
        /// </summary>
        public bool SaveData()
        {
            if (_parameters == null)
            {
                return false;
            }
            _parameters[_parameterName] = (int)_value.Value;
            return true;
        }
    }
}
