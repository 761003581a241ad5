using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout
{
    /// <summary>
    /// The panes of an application layout: each viewer of the layout names its pane and its tab
    /// in its Identifier ("pane key,tab index"); every pane key gets a dock pane holding a
    /// PaneContainer whose tabs show the viewers in tab order. The activation of a viewer's
    /// context, the form's activation and the viewers' object filter pass through.
    /// </summary>
    public class DockPanes : UserControl
    {
        private readonly UltraDockManager _dockManager = new UltraDockManager();

        public DockPanes()
        {
            _dockManager.HostControl = this;
        }

        /// <summary>
        /// Raised when a viewer on the panes activates its context.
        /// </summary>
        public event EventHandler ContextActivated;

        /// <summary>
        /// Whether the layout is being designed rather than run.
        /// </summary>
        public bool EditMode { get; set; }

        /// <summary>
        /// The saved arrangement of the panes, kept with the layout.
        /// </summary>
        public byte[] OuterLayoutInfo { get; set; }

        /// <summary>
        /// The object filter of the first viewer that filters its objects; null when none does.
        /// </summary>
        public IObjectFilter Filter
        {
            get
            {
                IFilterable filterable = Viewers.OfType<IFilterable>().FirstOrDefault();
                return filterable == null ? null : filterable.ObjectFilter;
            }
        }

        /// <summary>
        /// Builds the panes and tabs of the layout's viewers.
        /// </summary>
        public void Initialize(IApplicationLayout layout)
        {
            if (layout == null)
            {
                return;
            }
            var viewers = layout.Container.OfType<IDataServiceObject>()
                .Select(item => new { Item = item, Place = Place(item as ILayoutObject) })
                .Where(v => v.Place != null)
                .OrderBy(v => v.Place.Item2)
                .GroupBy(v => v.Place.Item1);

            foreach (var pane in viewers)
            {
                PaneContainer container = new PaneContainer { EditMode = EditMode };
                DockableControlPane controlPane = new DockableControlPane(pane.Key, container);
                DockAreaPane area = new DockAreaPane(DockedLocation.DockedLeft);
                area.Panes.Add(controlPane);
                _dockManager.DockAreas.Add(area);

                foreach (var viewer in pane)
                {
                    IClientComponent component = ClientComponentsManager.GetComponent(viewer.Item.GetType());
                    if (component == null)
                    {
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "No client component for the layout viewer {0}", viewer.Item.GetType()));
                        continue;
                    }
                    component.DataObjects.Add(viewer.Item);
                    Control control = PaneDragDropHelper.AddNewTabToPane(controlPane, -1, component, EditMode);
                    ICrossfireContextActivator activator = control as ICrossfireContextActivator;
                    if (activator != null)
                    {
                        activator.ContextActivated += (sender, e) =>
                        {
                            EventHandler handler = ContextActivated;
                            if (handler != null)
                            {
                                handler(sender, e);
                            }
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Tells the viewers that the form was activated or deactivated.
        /// </summary>
        public void OnControlActivatedChanged(bool activated)
        {
            foreach (IClientComponentTabSupport viewer in Viewers.OfType<IClientComponentTabSupport>())
            {
                viewer.OnControlActivatedChanged(activated);
            }
        }

        /// <summary>
        /// The viewer controls on the tabs of the panes.
        /// </summary>
        private IEnumerable<Control> Viewers
        {
            get
            {
                foreach (DockableControlPane pane in _dockManager.ControlPanes)
                {
                    PaneContainer container = pane.Control as PaneContainer;
                    if (container == null)
                    {
                        continue;
                    }
                    foreach (UltraTab tab in container.TabControl.Tabs)
                    {
                        foreach (Control control in tab.TabPage.Controls)
                        {
                            yield return control;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The pane key and tab index that a viewer's Identifier names; null without one.
        /// </summary>
        private static Tuple<string, int> Place(ILayoutObject viewer)
        {
            if (viewer == null || string.IsNullOrEmpty(viewer.Identifier))
            {
                return null;
            }
            string[] parts = viewer.Identifier.Split(',');
            int index;
            if (parts.Length < 2 || !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
            {
                index = int.MaxValue;
            }
            return Tuple.Create(parts[0], index);
        }
    }
}
