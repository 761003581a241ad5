using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ReportServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// A report's parameters in a property grid, read from and written to their XML encoding. In
    /// design mode parameters of the known types can be added and removed; otherwise only their
    /// values are edited.
    /// </summary>
    public class ReportParametersControl : UserControl
    {
        private readonly ParameterFactory _factory = new ParameterFactory();
        private readonly ParameterPropertyBag _parameters = new ParameterPropertyBag();
        private readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly ToolStrip _designTools = new ToolStrip { Dock = DockStyle.Top };
        private bool _designModeEnabled;

        public ReportParametersControl()
        {
            ToolStripDropDownButton add = new ToolStripDropDownButton("+");
            add.DropDownOpening += (sender, e) =>
            {
                add.DropDownItems.Clear();
                foreach (Type type in ParameterFactory.GetParameterTypes().Where(t => !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
                {
                    Type parameterType = type;
                    add.DropDownItems.Add(parameterType.Name, null, (s, a) =>
                    {
                        _parameters.Add((IParameter)Activator.CreateInstance(parameterType));
                        Refresh(_parameters);
                    });
                }
            };
            ToolStripButton remove = new ToolStripButton("-");
            remove.Click += (sender, e) =>
            {
                IParameter selected = _grid.SelectedGridItem == null || _grid.SelectedGridItem.PropertyDescriptor == null ? null
                    : _parameters.GetPropertyOwner(_grid.SelectedGridItem.PropertyDescriptor) as IParameter;
                if (selected != null)
                {
                    _parameters.Remove(selected);
                    Refresh(_parameters);
                }
            };
            _designTools.Items.Add(add);
            _designTools.Items.Add(remove);
            _designTools.Visible = false;
            Controls.Add(_grid);
            Controls.Add(_designTools);
        }

        /// <summary>
        /// Whether parameters may be added and removed (the report editor) or only given values
        /// (a report result).
        /// </summary>
        public bool DesignModeEnabled
        {
            get { return _designModeEnabled; }
            set
            {
                _designModeEnabled = value;
                _designTools.Visible = value;
            }
        }

        /// <summary>
        /// Shows the parameters of their XML encoding (none for empty text).
        /// </summary>
        public void SetData(string xmlEncodedParameters)
        {
            _parameters.Clear();
            _parameters.AddRange(_factory.CreateParameters(xmlEncodedParameters).ToList());
            Refresh(_parameters);
        }

        /// <summary>
        /// The parameters, as edited, in their XML encoding.
        /// </summary>
        public string GetData()
        {
            return _factory.XmlEncodeParameters(new List<IParameter>(_parameters));
        }

        private void Refresh(ParameterPropertyBag parameters)
        {
            _grid.SelectedObject = null;
            _grid.SelectedObject = parameters;
        }
    }
}
