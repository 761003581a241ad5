using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    /// <summary>
    /// Builds live status lists (a dynamic view of a type's objects whose columns follow the
    /// objects' changes) and shows each in a window of its own, one window per key: a key whose
    /// window is open is brought to the front instead of opening another.
    /// </summary>
    public class StatusListHelper
    {
        private readonly Dictionary<string, Form> _forms = new Dictionary<string, Form>();
        private readonly bool _modal;

        /// <param name="modal">Whether a status window is shown as a dialog, blocking its caller.</param>
        public StatusListHelper(bool modal)
        {
            _modal = modal;
        }

        /// <summary>
        /// The reading direction of the status windows.
        /// </summary>
        public RightToLeft RightToLeft { get; set; }

        /// <summary>
        /// Whether the status window of the key is open.
        /// </summary>
        public bool IsFormAvaliable(string key)
        {
            Form form;
            return _forms.TryGetValue(key, out form) && !form.IsDisposed;
        }

        /// <summary>
        /// The columns of the default view of the type the key names, each showing its live value;
        /// the type the view shows is given too when it is not the key's own.
        /// </summary>
        public List<SelectionColumn> GetDefaultDynamicViewColumns(string key, out Type viewType)
        {
            viewType = null;
            DynamicView view = DynamicView.GetDefaultDynamicView(key, key, true);
            if (view == null)
            {
                return new List<SelectionColumn>();
            }
            if (!string.IsNullOrEmpty(view.ViewObjectType) && view.ViewObjectType != key)
            {
                viewType = TypeManager.Instance[view.ViewObjectType];
            }
            List<SelectionColumn> columns = (view.SelectionColumns ?? new SelectionColumn[0]).ToList();
            columns.ForEach(column => column.LiveValue = true);
            return columns;
        }

        /// <summary>
        /// A status list of all the objects of the type, in the given columns.
        /// </summary>
        public DynamicViewControl BuildStatusListsFromList(Type type, List<SelectionColumn> columns, bool substituteDefaultView)
        {
            return BuildStatusList(type, columns == null ? null : columns.ToArray(), null, substituteDefaultView);
        }

        /// <summary>
        /// A status list of the objects of the type that the query selects (all when null), in the
        /// given columns; null when the view cannot be made.
        /// </summary>
        public DynamicViewControl BuildStatusList(Type type, SelectionColumn[] columns, QueryExpression query, bool substituteDefaultView)
        {
            DynamicView view = ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;
            if (view == null)
            {
                return null;
            }
            view.ViewObjectType = type.FullName;
            if (columns != null && columns.Length > 0)
            {
                view.SelectionColumns = columns;
            }
            view.QueryExpression = query;

            DynamicViewControl control = new DynamicViewControl();
            control.SubstituteDefaultView = substituteDefaultView;
            control.Dock = DockStyle.Fill;
            control.EnablePrintButton = true;
            control.EnableRefreshButton = true;
            control.EnableFilterByButton = true;
            control.EnableViewButton = true;
            control.EnableGroupByButton = false;
            control.EnableCardViewButton = false;
            control.EnableRecallQueryButton = false;
            control.DataObject = view;
            control.DisplayHeader = true;
            return control;
        }

        /// <summary>
        /// Shows the status list in the key's window; with no list, brings the key's open window
        /// to the front.
        /// </summary>
        public void DisplayStatusForm(DynamicViewControl control, string key)
        {
            Form form;
            if (control == null)
            {
                if (_forms.TryGetValue(key, out form) && !form.IsDisposed)
                {
                    if (form.WindowState == FormWindowState.Minimized)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                    form.Activate();
                }
                return;
            }

            Type type = TypeManager.Instance[key];
            form = new Form
            {
                Text = type == null ? key : CoreUtilities.GetTranslatedNameFromType(type) ?? key,
                Size = new System.Drawing.Size(800, 600),
                StartPosition = FormStartPosition.CenterScreen,
                RightToLeft = RightToLeft,
                RightToLeftLayout = RightToLeft == RightToLeft.Yes
            };
            form.Controls.Add(control);
            _forms[key] = form;
            form.FormClosed += (sender, e) =>
            {
                Form open;
                if (_forms.TryGetValue(key, out open) && open == sender)
                {
                    _forms.Remove(key);
                }
            };
            if (_modal)
            {
                form.ShowDialog();
            }
            else
            {
                form.Show();
            }
        }
    }
}
