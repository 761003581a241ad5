/*
 * Registers the dynamic view client component, which its attribute binds to the DynamicView object
 * type with ViewExecutor as the default verb. Each UI property builds a new control on every read:
 * an edit control, a view control with context redirection enabled, or a static-mode view control.
 * RegisterExecutors adds five component-specific executors after the base registrations.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    /// <summary>
    /// Client component for dynamic views
    /// </summary>
    [ClientComponentAttribute(typeof(DynamicView), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", IconResourceName = "DynamicViews", ImageResourceName = "dynamicViews256", CategoryLevel = "DataViews", UseThisComponentImageForCategory = true)]
    public sealed class DynamicViewsClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Base constructor
        /// </summary>
        public DynamicViewsClientComponent()
        {
        }

        /// <summary>
        /// Client component edit user interface
        /// </summary>
        [ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI
        {
            // A fresh edit control is built on each read and nothing caches it, so the caller owns
            // the returned instance.
            get { return new DynamicViewsEditControl(); }
        }

        /// <summary>
        ///  Client component view user interface 
        /// </summary>
        [ClientComponentViewUIAttribute]
        public Control ClientComponentViewUI
        {
            get
            {
                // Context redirection is switched on only for this live view and not for the
                // static one.
                DynamicViewControl control = new DynamicViewControl();
                control.EnableContextRedirectionSwitch = true;
                return control;
            }

        }

        /// <summary>
        ///  Client component static view user interface 
        /// </summary>
        [ClientComponentStaticViewUIAttribute]
        public Control ClientComponentStaticViewUI
        {
            get
            {
                DynamicViewControl control = new DynamicViewControl();
                // Static mode is the only setting applied here, and context redirection keeps its
                // default.
                control.StaticMode = true;
                return control;
            }

        }


        /// <summary>
        /// Load component method
        /// </summary>
        /// 
        public override bool LoadComponent()
        {
            base.LoadComponent();
            // Returns true whatever the base LoadComponent reports.
            return true;
        }

        /// <summary>
        /// RegisterExecutors method
        /// </summary>
        /// 
        public override void RegisterExecutors()
        {
            // Add Root Node executors.
            base.RegisterExecutors();

            // Add Client Component Specific Executors
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
            // Keyed by its Verb constant, so the registration key and the executor's own verb are
            // the same string.
            Executors.Add(PersistDynamicViewLayoutsExecutor.Verb, new PersistDynamicViewLayoutsExecutor());
            Executors.Add("ExportToExcelExecutor", new ExportToExcelExecutor());
            Executors.Add("CopyAndPasteRowsExecutor", new CopyAndPasteRowsExecutor());
            Executors.Add("PrintExecutor", new PrintExecutor());
        }

        /// <summary>
        /// BuildMenu method
        /// </summary>
        /// 
#pragma warning disable 0114
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        protected override void BuildMenu(ToolStrip menu)
        {
            // Adds no items of its own, so the menu is what the base class builds.
            base.BuildMenu(menu);
        }
#pragma warning restore 0114
    }
}
