/*
 * Lets a user pick which Import a RunImportCommand runs, in the same way as the export control.
 * The command constructor preselects the command's ImportID and points bindingSource at the
 * command for the operator label. Each accept copies the selected key's first value back into
 * ImportID. The choice list is filtered by a WhereClause set at design time.
 */
using System;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.Actions
{
    public partial class RunImportControl: System.Windows.Forms.UserControl
    {
        private RunImportCommand _action;

        public RunImportControl()
        {
            InitializeComponent();

            this.selectionImport.Value = new ObjectKey(typeof(Import), 0);
            selectionImport.AcceptHandler += new System.EventHandler(this.selectionImport_AcceptHandler);
        }

        public RunImportControl(RunImportCommand action)
            : this()
        {
            if (action == null)
            {
                throw new ArgumentException("action");
            }

            _action = action;
            selectionImport.AcceptHandler += new System.EventHandler(this.selectionImport_AcceptHandler);
            selectionImport.Value = new ObjectKey(typeof(Import), _action.ImportID);
            bindingSource.DataSource = _action;
        }

        private void selectionImport_AcceptHandler(System.Object sender, System.EventArgs e)
        {
            ObjectKey selectedImport = selectionImport.Value as ObjectKey;
            _action.ImportID = (int)selectedImport.Values[0];
        }
    }
}
