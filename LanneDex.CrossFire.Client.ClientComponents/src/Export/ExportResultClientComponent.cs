/*
 * Narrows the actions for ExportResult objects to a small set: it removes the add-to-group, edit,
 * new, new-from-template, property-set, view, current-tab view and popup-view executors inherited
 * from the base, adds a partition-change executor and then drops the advanced executors.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Permissions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Shared;


using CFObjects = LanneDex.CrossFire.Common.Objects;
namespace LanneDex.CrossFire.Client.ClientComponents.Export
{
    /// <summary>
    /// Used to add actions specific to the ExportResult object.
    /// </summary>
    [ClientComponentAttribute(typeof(CFObjects.ExportResult), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", IconResourceName = "Export", CategoryLevel = "ToolsAndOptions")]
    public sealed class ExportResultClientComponent : PlatformClientComponent
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public ExportResultClientComponent() : base()
        {
        }
        #endregion

        #region Overrides


        /// <summary>
        /// Unregister Executors
        /// </summary>
        public override void RegisterExecutors()
        {
            // Runs before the removals so that there are inherited entries for them to take out.
            base.RegisterExecutors();
            Executors.Remove(typeof(AddToGroupExecutor).ToString());
            Executors.Remove(typeof(EditExecutor).ToString());
            Executors.Remove(typeof(NewExecutor).ToString());
            Executors.Remove(typeof(NewFromTemplateExecutor).ToString());
            Executors.Remove(typeof(PropertySetExecutor).ToString());
            Executors.Remove(typeof(ViewExecutor).ToString());
            Executors.Remove(typeof(ViewCurrentTabExecutor).ToString());
            Executors.Add(typeof(ChangePartitionExecutor).ToString(), new ChangePartitionExecutor()); 
            // Removed after the partition-change executor is added; the key is the same full-name
            // string named as DefaultVerb in the class attribute.
            Executors.Remove(typeof(PopupViewExecutor).ToString());
            UnregisterAdvancedExecutors();
        }

        #endregion
    }
}
