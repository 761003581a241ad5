/*
 * Lets a user pick which Export a RunExportCommand runs. The designer binds the operator label to
 * OperatorName through bindingSource. The command constructor points that source at the real
 * command, preselects the command's current export and filters the list. Each accept in the
 * selection control copies the chosen key's first value into ExportID.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Windows.Forms.Design;

namespace LanneDex.CrossFire.Client.Actions
{
    public partial class RunExportControl : UserControl
    {
        private RunExportCommand _action;

        public RunExportControl()
        {
            InitializeComponent();

            // Starts with an Export key of id 0, so the selector holds a typed value before any
            // command is attached.
            selectionExport.Value = new ObjectKey(typeof(Export), 0);
            selectionExport.AcceptHandler += new System.EventHandler(this.selectionExport_AcceptHandler);
        }

        public RunExportControl(RunExportCommand action)
            : this()
        {
            if (action == null)
            {
                throw new ArgumentException("action");
            }

            _action = action;
            selectionExport.AcceptHandler += new System.EventHandler(this.selectionExport_AcceptHandler);
            selectionExport.Value = new ObjectKey(typeof(Export), _action.ExportID);
            selectionExport.WhereClause = "Template != 1";
            bindingSource.DataSource = _action;

        }

        private void selectionExport_AcceptHandler(System.Object sender, System.EventArgs e)
        {
            ObjectKey selectedExport = selectionExport.Value as ObjectKey;
            _action.ExportID = (int)selectedExport.Values[0];
        }
    }
}
