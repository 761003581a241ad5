/*
 * On load outside the designer, binds an EditorContextHelper to the form before base loading; the
 * helper's event subscriptions keep it alive.
 */
using System;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.Core
{
    public class ContextForm : System.Windows.Forms.Form
    {
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                EditorContextHelper contextHelper = new EditorContextHelper(this);
            }
            base.OnLoad(e);
        }
    }
}
