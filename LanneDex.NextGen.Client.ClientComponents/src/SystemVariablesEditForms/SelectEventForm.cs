/*
 * Lets the user pick an event whose key is stored as the integer value of a system variable. The
 * constructor limits the selection control to events with Template = 0 and preselects the event
 * keyed by the variable's current integer, and saving copies the chosen key back and persists the
 * variable.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    [System.CLSCompliant(false)]
    public partial class SelectEventForm : Form
    {
        private SystemVariables SysVar { get; set; }
        public SelectEventForm(SystemVariables variable)
        {
            SysVar = variable;
            InitializeComponent();
            selectionControlEvent.ObjectType = typeof(XFEvent);
            selectionControlEvent.EnableGroupButton = false;
            selectionControlEvent.EnableObjectsButton = false;
            selectionControlEvent.WhereClause = "Template = 0";

           selectionControlEvent.Value = new ObjectKey(typeof(XFEvent), variable.IntValue); 
        }

        private void click_SaveAndClose(object sender, EventArgs e)
    {
            var result = selectionControlEvent.Value as ObjectKey;
            // Nothing is saved if nothing is chosen or the value is a key of another type, and the
            // form stays open.
            if(result == null || result.ClassType != typeof(XFEvent)) return;
            SysVar.IntValue = (int)result.Values[0];
            var serverResult = ClientServerConnection.Instance.PersistObject(SysVar, null);
            // If the server reports a fault, the form stays open so the user can retry.
            if (serverResult.Fault == null)
                this.Close();

    }
    }
}
