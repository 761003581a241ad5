/*
 * Defines the client component for UdfFieldDef objects: it tailors the executor set inherited from
 * PlatformClientComponent and supplies the edit control. RegisterExecutors first loads the
 * standard and advanced executors from the base class. It then removes several entries by key and,
 * if a cache-remove entry is present, puts the nested UDFCacheUpdateExecutor under that same key.
 * That executor asks the user to confirm, then sends one cache-removal notification per selected
 * object key. Two private helpers write trace output, gated by a single static TraceSwitch shared
 * by all instances.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs
{
	using System;
	using System.Diagnostics;
	using System.Text;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using TORLEVO.Enterprise.Common.Services;
	using LanneDex.CrossFire.Client.ClientComponents.Properties;
	using LanneDex.CrossFire.Client.ClientComponentsFramework;
	using LanneDex.CrossFire.Client.Core;
	using LanneDex.CrossFire.Common.ClientInterfaceLayer;
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.Objects;
	using LanneDex.CrossFire.Common.VideoObjects;

	/// <summary>
	/// Client component for UdfFieldDef
	/// </summary>
	[ClientComponent(typeof(UdfFieldDef), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "UdfFieldDef", CategoryLevel = "Configuration")]
    public sealed class UdfFieldDefClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// The switch is registered under the name "PersonnelFieldDefComponent", so that name is
        /// the one to set in configuration to turn this component's tracing on.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("PersonnelFieldDefComponent", "PersonnelFieldDefComponent Trace Switch");

        /// <summary>
        /// UdfFieldDefClientComponent Constructor
        /// </summary>
        public UdfFieldDefClientComponent()
        {
			// Written only when the switch level is Verbose, as XFTrace checks TraceVerbose for
			// this level.
			XFTrace(TraceLevel.Verbose, "In PersonnelFieldDefClientComponent constructor");
        }

        /// <summary>
        /// Register component executors
        /// </summary>
        public override void RegisterExecutors()
        {
			XFTrace(TraceLevel.Verbose, "In PersonnelFieldDefClientComponent RegisterExecutors");
            //Standard execuros from base
            base.RegisterExecutors();

            //Advanced executors
            base.RegisterAdvancedExecutors(true);

            // These removals must follow the two base registration calls, since running them
            // earlier would let those calls add the executors back. Each key is the executor's
            // full type name; removing a key that is absent has no effect on the rest.
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            base.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.FindInJournalLogExecutor.MenuID);
            // The replacement is made only when the advanced set registered a cache-remove entry.
            // Assigning by the same key keeps its menu position and ID, matching
            // UDFCacheUpdateExecutor.MenuID, which is also CacheRemoveExecutor's full type name.
            if (base.Executors.Contains(LanneDex.CrossFire.Client.ClientComponentsFramework.CacheRemoveExecutor.MenuID))
            {
                base.Executors[LanneDex.CrossFire.Client.ClientComponentsFramework.CacheRemoveExecutor.MenuID] = new UDFCacheUpdateExecutor();
            }
        }

        [PrivilegeExecutor(false)]
        public class UDFCacheUpdateExecutor : LanneDex.CrossFire.Client.Core.IExecutor
        {
            /// <summary>
            /// Executor menu ID
            /// </summary>
            public static readonly string MenuID = typeof(CacheRemoveExecutor).FullName;
            public string DisplayName
            {
                get
                {
                    return Properties.Resources.Executors_UDFCacheUpdate;
                }
            }

            public IClientComponent ClientComponent { get; set; }

            public System.Drawing.Icon DisplayIcon
            {
                get
                {
                    return null;
                }
            }

            public bool ShowOnContextMenu
            {
                get
                {
                    return true;
                }
            }

            public bool Separator
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// This overload does no work and returns the event arguments it was given, unchanged.
            /// </summary>
            public object Execute(System.EventArgs args)
            {
                return args;
            }

            /// <summary>
            /// Shows a warning whose text depends on whether the application server is currently
            /// synchronizing. Any result other than OK, including closing the box, returns before
            /// any notification is sent. If the component has no selected keys, the loop sends
            /// nothing.
            /// </summary>
            public void Execute(object sender, System.EventArgs args)
            {

                // display the confirmation box
                if (
                        MessageBox.Show(
                                ApplicationServerClient.Instance.ApplicationServer.IsSynchronizing
                                    ? Properties.Resources.Executors_UDFCacheUpdateWarning_sync
                                    : Properties.Resources.Executors_UDFCacheUpdateWarning,
                                Properties.Resources.Executors_UDFCacheUpdate,
                                MessageBoxButtons.OKCancel
                        )
                    != DialogResult.OK)
                    return;

                // cache remove
                foreach (ObjectKey obj in ClientComponent.DataObjectKeys)
                {
                    // Each notification carries the object key and the ObjectID of the current
                    // operator's data service object.
                    var cacheUpdate = new ObjectRemoveCacheEventArgs(obj,
                            (ClientComponentsManager.TheCurrentOperator.DataServiceObject).ObjectID);

                    // One notification is sent per key, so selecting three objects sends three
                    // separate calls.
                    ClientServerConnection.Instance.Notify(obj, cacheUpdate, true);
                }
            }
        }

        /// <summary>
        /// Maps the level to the matching switch flag. TraceLevel.Off matches no case, so nothing
        /// is written at that level. The message is formatted with the current culture.
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool shouldTrace = false;

            switch (level)
            {
                case TraceLevel.Info:
                    shouldTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    shouldTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    shouldTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    shouldTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (shouldTrace)
            {
                string toTrace = String.Format(System.Globalization.CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(toTrace);
            }
        }

        /// <summary>
        /// Joins the ToString results of all arguments with no separator, so ("Count: ", 5) writes
        /// "Count: 5". A null element makes the ToString call throw NullReferenceException, but
        /// only when the level is enabled.
        /// </summary>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool shouldTrace = false;

            switch (level)
            {
                case TraceLevel.Info:
                    shouldTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    shouldTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    shouldTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    shouldTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (shouldTrace)
            {
                StringBuilder profileString = new StringBuilder();

                foreach (object src in source)
                {
                    profileString.Append(src.ToString());
                }

                Trace.WriteLine(profileString.ToString());
            }
        }

        /// <summary>
        /// Returns the edit control that is added to the modal showed when showing the edit view.
        /// </summary>
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            // Every read builds a new UdfFieldDefEditControl, so callers each get their own
            // instance rather than a shared one.
            get
            {
                // creates an instance of the edit control that will be shown in the standard modal
                return new UdfFieldDefEditControl();
            }
        }
    }
}
