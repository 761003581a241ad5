/*
 * Binds OperatorImportConverter objects to a client component whose default action is the edit
 * executor and whose command set is trimmed down for editing. RegisterExecutors lets the base
 * class register its executors, then removes the add-to-group, popup, new, template, property-set
 * and view executors along with the advanced set. ClientComponentEditUI supplies the edit control.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Operators
{
    [ClientComponentAttribute(
        typeof(OperatorImportConverter),
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "Import")]
    [PrivilegeClientComponentAttribute(false)]
    public class OperatorImportConverterClientComponent : PlatformClientComponent
    {
        public OperatorImportConverterClientComponent()
        {
        }
        public override void RegisterExecutors()
        {
            // This must run before the removals below, because they only take out entries that
            // this base registration has just added.
            base.RegisterExecutors();
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            UnregisterAdvancedExecutors();
        }


        [ClientComponentEditUIAttribute]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            // The getter builds a new control on every read, so no two edits share one instance.
            get
            {
                OperatorImportConverterEditControl editControl = new OperatorImportConverterEditControl();
                editControl.AllowNewTabCreation = false;
                return editControl;
            }
        }
    }
}
