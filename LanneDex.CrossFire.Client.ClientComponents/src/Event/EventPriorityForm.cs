using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// The event priorities tool: a row per event priority (its level range and default label) whose label the
    /// operator may set; OK writes the changed labels to the priorities, Cancel puts back the stored ones. An empty
    /// label falls back to the default label's text, as the event editor's priority list shows it. The tool's edit
    /// window holds it as a child (so it is made without a frame); ShowDialog shows it as a dialog of its own.
    /// </summary>
    public class EventPriorityForm : Form
    {
        private readonly System.Windows.Forms.DataGridView gridPriorities = new System.Windows.Forms.DataGridView();

        public EventPriorityForm()
        {
            Text = "Event Priorities";
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(520, 320);
            MinimizeBox = false;
            ShowInTaskbar = false;

            gridPriorities.Dock = DockStyle.Fill;
            gridPriorities.AllowUserToAddRows = false;
            gridPriorities.AllowUserToDeleteRows = false;
            gridPriorities.RowHeadersVisible = false;
            gridPriorities.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridPriorities.Columns.Add("Range", "Priority levels");
            gridPriorities.Columns.Add("DefaultLabel", "Default label");
            gridPriorities.Columns.Add("CustomLabel", "Label");
            gridPriorities.Columns[0].ReadOnly = true;
            gridPriorities.Columns[1].ReadOnly = true;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            Button cancel = new Button { Text = "Cancel" };
            Button ok = new Button { Text = "OK" };
            ok.Click += (sender, e) => SaveLabels();
            cancel.Click += (sender, e) => CancelLabels();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            CancelButton = cancel;

            Controls.Add(gridPriorities);
            Controls.Add(buttons);
            LoadPriorities();
        }

        /// <summary>Shows the tool as a dialog of its own.</summary>
        public new DialogResult ShowDialog()
        {
            TopLevel = true;
            FormBorderStyle = FormBorderStyle.Sizable;
            return base.ShowDialog();
        }

        private void CancelLabels()
        {
            if (Modal)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            gridPriorities.Rows.Clear();
            LoadPriorities();
        }

        private void LoadPriorities()
        {
            IDataServiceCollection priorities = ClientServerConnection.Instance.FindCollection(typeof(EventPriority), null, null) as IDataServiceCollection;
            if (priorities == null)
            {
                return;
            }
            ResourceManager resources = Properties.Resources.ResourceManager;
            foreach (EventPriority priority in priorities)
            {
                string defaultLabel = resources.GetString(priority.DefaultLabel) ?? priority.DefaultLabel;
                int row = gridPriorities.Rows.Add(priority.MinimumValue + " - " + priority.MaximumValue, defaultLabel,
                    string.IsNullOrEmpty(priority.CustomLabel) ? defaultLabel : priority.CustomLabel);
                gridPriorities.Rows[row].Tag = priority;
            }
        }

        /// <summary>
        /// Writes each changed label to its priority; a dialog closes with OK once all are written.
        /// </summary>
        private void SaveLabels()
        {
            gridPriorities.EndEdit();
            try
            {
                foreach (DataGridViewRow row in gridPriorities.Rows)
                {
                    EventPriority priority = (EventPriority)row.Tag;
                    string label = Convert.ToString(row.Cells[2].Value).Trim();
                    if (label.Length == 0)
                    {
                        label = Convert.ToString(row.Cells[1].Value);
                    }
                    if (label != priority.CustomLabel)
                    {
                        ClientServerConnection.Instance.UpdateObject(priority.ObjectKey, new[] { "CustomLabel" }, new object[] { label });
                        priority.CustomLabel = label;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Modal)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
