/*
 * Runs the remove-all-personnel action on the selected areas, but only after the user confirms it
 * in a message box. The context menu item appears only when every selected key is a non-template
 * area.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    public class RemoveAllPersonnelFromAreaExecutor : ManualActionExecutor
    {
        public RemoveAllPersonnelFromAreaExecutor()
            : base(Resources.RemoveAllPersonnelFromArea, new RemoveAllPersonnelFromArea(), DateTime.Now, DateTime.Now, false)
	    {
	    }

        /// <summary>
        /// Cancel returns null without running the action, while OK returns whatever the base
        /// Execute returns. The message box reads right to left when the current culture's text
        /// does.
        /// </summary>
        public override object Execute(EventArgs args)
        {
            DialogResult result = MessageBox.Show(Resources.RemoveAllPersonnelConfirmation, Resources.RemoveAllPersonnelConfirmationTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? MessageBoxOptions.RtlReading : 0 );
            if (result == DialogResult.OK)
                return base.Execute(args);
            else
                return null;
        }

        /// <summary>
        /// An empty selection shows the item; the first key that is not an area, or that is a
        /// template area, hides it.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                foreach (ObjectKey objectKey in base.ClientComponent.DataObjectKeys)
                {
                    if (objectKey.ClassType == typeof(Area) || objectKey.ClassType.BaseType == typeof(Area))
                    {
                        if (objectKey.GetTagProperty<bool>("Template"))
                            return false;
                        else
                            continue;
                    }
                    return false;
                }
                return true;
            }
        }
    }
}
