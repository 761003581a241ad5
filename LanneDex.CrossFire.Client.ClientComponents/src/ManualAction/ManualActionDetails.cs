/*
 * Builds a read-only name and value list for one manual action, fetched by key from the server in
 * the constructor. When the lookup yields nothing, the window opens with an empty list and no
 * title. The list is not refreshed after that.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.ManualAction
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// The details window of one manual action: what it does to which object, its state,
    /// priority, times, operator and instructions, read from the server when it opens.
    /// </summary>
    public class ManualActionDetails : Form
    {
        public ManualActionDetails(ObjectKey manualActionKey)
        {
            if (manualActionKey == null)
            {
                throw new ArgumentNullException("manualActionKey");
            }

            // The as cast turns an object of any other type into null, which is handled the same
            // as a missing action.
            Common.Objects.ManualAction action = ClientServerConnection.Instance.FindObject(manualActionKey, false) as Common.Objects.ManualAction;
            ListView details = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None };
            // Both columns have no header; the name column is 150 pixels wide and the value column
            // 350.
            details.Columns.Add(string.Empty, 150);
            details.Columns.Add(string.Empty, 350);
            if (action != null)
            {
                Text = action.Name;
                AddDetail(details, "Target", action.TargetName);
                AddDetail(details, "Target type", action.TargetType);
                AddDetail(details, "Action", action.ActionType);
                // This row's label comes from the action itself; when it is null or empty,
                // AddDetail drops the row.
                AddDetail(details, action.ActionPropertyName, action.ActionPropertyValue);
                AddDetail(details, "Status", action.Status.ToString());
                AddDetail(details, "Priority", action.Priority.ToString(CultureInfo.CurrentCulture));
                // Both times are shown in local time, formatted in the user's culture.
                AddDetail(details, "Start time", action.StartTime.ToLocalTime().ToString(CultureInfo.CurrentCulture));
                AddDetail(details, "End time", action.EndTime.ToLocalTime().ToString(CultureInfo.CurrentCulture));
                AddDetail(details, "Operator", action.OperatorName);
                AddDetail(details, "Instructions", action.Instructions);
            }

            Button close = new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(details);
            Controls.Add(close);
            // The single button is both the accept and cancel button, so Enter and Esc both close
            // the dialog with DialogResult.OK.
            AcceptButton = close;
            CancelButton = close;
            ClientSize = new System.Drawing.Size(520, 300);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        private static void AddDetail(ListView details, string name, string value)
        {
            // Rows without a name are skipped, and a null value shows as empty text.
            if (!string.IsNullOrEmpty(name))
            {
                details.Items.Add(new ListViewItem(new[] { name, value ?? string.Empty }));
            }
        }
    }
}
