using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.ReaderComponent;

namespace LanneDex.NextGen.Client.ClientComponents.FloorComponent
{
    [ClientComponent(typeof(Floor), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Floor", CategoryLevel = "Hardware|apCAndiStar|Elevators")]
    public sealed class FloorClientComponent : ProductClientComponent
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("FloorComponent", "FloorComponent Trace Switch"); //sets tracing level based on .config file

        public FloorClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In FloorClientComponent constructor");
        }
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In FloorClientComponent RegisterExecutors");

            base.RegisterExecutors();
            // The view executors are removed so a floor keeps edit as its only way to open,
            // alongside the two maintenance mode actions.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            // These executors are keyed by their full type name, so the same type must not be
            // added twice.
            Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

        // Gets the client component UI
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get { return new FloorEditControl(); }
        }
    }

    /// <summary>
    /// This executor is not registered by FloorClientComponent, and running it only shows a message
    /// box.
    /// </summary>
    public class FloorExecutor : IExecutor
    {
        private IClientComponent _component;

        // Gets a value indicating whether context menu separator should preceed this item
        public bool Separator
        {
            get { return false; }
        }

        // Gets a value indicating name which should be shown on the context menu
        public string DisplayName
        {
            get { return "Floor Executor"; }
        }

        // Gets icon for context menu item
        public System.Drawing.Icon DisplayIcon
        {
            get { return null; }
        }

        // Gets or sets the client component
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        // Executes the default command for this type 
        public object Execute(EventArgs args)
        {
            MessageBox.Show("Floor Executor!!!");
            return null;
        }

        // Gets a value indicating whether this item should appear in the context menu when requests are made
        public bool ShowOnContextMenu
        {
            // The item shows only when exactly one object is selected. It throws if
            // ClientComponent has not been assigned.
            get { return _component.DataObjectKeys!=null && _component.DataObjectKeys.Count==1; }
        }
    }
}
