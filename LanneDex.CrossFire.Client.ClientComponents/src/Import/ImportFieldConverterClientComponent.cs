/*
 * Client component for ImportFieldConverter objects that drops most standard executors and
 * supplies its own edit control. The framework registers executors through RegisterExecutors and
 * gets the edit UI from the property marked with ClientComponentEditUIAttribute.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Import;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    [ClientComponent(typeof(ImportFieldConverter), DefaultVerb = EditExecutor.MenuID, IconResourceName = "Import")]
    [PrivilegeClientComponent(false)]
    public sealed class ImportFieldConverterClientComponent : PlatformClientComponent
    {
        public ImportFieldConverterClientComponent() : base()
        {
            // this constructor is intentionally empty. Nothing special is needed here.
        }

        /// <summary>
        /// Removes the executors not used by this component.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();

            // These removals come after base registration so the base class cannot add the entries
            // back. They drop add-to-group, the view executors, creation from scratch or template,
            // and property sets.
            Executors.Remove(AddToGroupExecutor.MenuID);
            Executors.Remove(PopupViewExecutor.MenuID);
            Executors.Remove(NewExecutor.MenuID);
            Executors.Remove(NewFromTemplateExecutor.MenuID);
            Executors.Remove(PropertySetExecutor.MenuID);
            Executors.Remove(ViewExecutor.MenuID);
            Executors.Remove(ViewCurrentTabExecutor.MenuID);

            UnregisterAdvancedExecutors();
        }

        [ClientComponentEditUIAttribute()]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new control is built on every read, so callers never share an instance.
                return new ImportFieldConverterEditControl();
            }
        }
    }
}
