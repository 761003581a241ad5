using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ReportServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// Represents an editor to easy up the process of assigning different values
    /// </summary>
    internal class ParameterValueSelectionEditor : ObjectSelectorEditor
    {
        /// <summary>
        /// Represents the parameter that will have a list of values made available.
        /// </summary>
        private IParameter _parameter;

        /// <summary>
        /// Constructor for this view selector
        /// </summary>
        /// <param name="parameter"></param>
        public ParameterValueSelectionEditor(IParameter parameter)
        {
            // sets the parameter
            _parameter = parameter;
        }

        /// <summary>
        /// Fills the selector tree with the predefined values of the parameter
        /// </summary>
        /// <param name="selector">The main object where all the selections are being represented</param>
        /// <param name="context">The context of the selection</param>
        /// <param name="provider">A provider that allows the creation of the selector window</param>
        protected override void FillTreeWithData(Selector selector, ITypeDescriptorContext context, IServiceProvider provider)
        {
            // verifies if we have values available to be displayed
            if (_parameter.PredefinedValues != null)
            {
                // clear the nodes that eventually have already been added
                selector.Nodes.Clear();
                // add the values from parameter
                foreach (IValue val in _parameter.PredefinedValues)
                    selector.Nodes.Add(new SelectorNode(val.ToString(), val.RawValue));
            }
        }
    }
}
