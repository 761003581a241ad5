/*
 * Credential records get their client component here. The attribute binds it to the Credential
 * type, and RegisterExecutors swaps the framework's default menu actions for credential-specific
 * ones. The edit UI property hands back a CredentialEditControl. SetProperty is the bulk-update
 * path used by the mark lost and mark stolen executors: it sends one UpdateObject request per
 * selected key and reports each outcome in a progress dialog tree. PackageError wraps a formatted
 * message in a ServerResult whose exception carries a marker object, so it can be told apart from
 * other failures. Tracing is gated by one static TraceSwitch shared by all instances.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Linq;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    /// <summary>
    /// Binds this component to Credential objects, places it under personnel records, makes the
    /// framework edit executor the default verb, and supplies CredentialQuickSearch for quick
    /// searches.
    /// </summary>
    [ClientComponentAttribute(
        typeof(Credential),
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "credential",
        ImageResourceName = "Credential256",
        CategoryLevel = "PersonnelCategory|PersonnelRecord",
        CustomQuickSearchType = typeof(CredentialQuickSearch)
        )]
    public sealed class CredentialClientComponent : ProductClientComponent
    {
        /// <summary>
        /// One switch for the whole class, created once. Both trace helpers read its level flags,
        /// and other classes in the assembly reach it through the TraceSwitch property.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("CredentialComponent", "CredentialComponent Trace Switch");

        /// <summary>
        /// Constructor
        /// </summary>
        public CredentialClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In CredentialClientComponent constructor");
        }

        internal static TraceSwitch TraceSwitch
        {
            get { return _traceSwitch; }
        }

        /// <summary>
        /// Registers executors
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In CredentialClientComponent RegisterExecutors");

            // The base call fills Executors with the framework defaults, so it has to run before
            // the removals below can take anything out.
            base.RegisterExecutors();
            // Drops default verbs that do not apply to credentials. AddToGroupExecutor is taken
            // out here and registered again further down with a new instance.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.FindInJournalLogExecutor.MenuID);
            // The generic property-set verb is replaced by PropertySetCredentialExecutor on the
            // next line, which is registered under a resource string key rather than a type name.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            Executors.Add(Properties.Resources.SetCredentialProperties, new LanneDex.NextGen.Client.ClientComponents.Personnel.PropertySetCredentialExecutor());
            // The remaining credential verbs are keyed by their full type names, matching how the
            // framework verbs above are named.
            Executors.Add(typeof(LanneDex.NextGen.Client.ClientComponents.Personnel.BatchPrintPrintExecutor).FullName, new LanneDex.NextGen.Client.ClientComponents.Personnel.BatchPrintPrintExecutor());
            Executors.Add(typeof(EditPersonnelExecutor).FullName, new EditPersonnelExecutor());
            Executors.Add(typeof(EmailRemindersForTempCredsExecutor).FullName, new EmailRemindersForTempCredsExecutor());
            Executors.Add(typeof(LostCredentialExecutor).FullName, new LostCredentialExecutor());
            Executors.Add(typeof(StolenCredentialExecutor).FullName, new StolenCredentialExecutor());
            Executors.Add(typeof(ActivateTemporaryCredentialExecutor).FullName, new ActivateTemporaryCredentialExecutor());
            Executors.Add(typeof(ReturnTemporaryCredentialExecutor).FullName, new ReturnTemporaryCredentialExecutor());

            // Re-added after the credential verbs, with its key written out as the framework
            // type's full name.
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor", new LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor());
            Executors.Add(typeof(EditChuidOnAllServersExecutor).FullName, new EditChuidOnAllServersExecutor());
            Executors.Add(typeof(TemporaryCredentialExecutor).FullName, new TemporaryCredentialExecutor());
        }


        /// <summary>
        /// Provides the edit window
        /// </summary>
        [ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI
        {
            get
            {
                // ObjectClass is reset to Credential on every read, and each read builds a fresh
                // CredentialEditControl.
                ObjectClass = typeof(Credential);
                return new CredentialEditControl();
            }
        }

        /// <summary>
        /// Serves as an identity key, not a value. PackageError stores it in an exception's Data
        /// with a null value, and only a Data.Contains check with this same object finds it.
        /// </summary>
        internal static readonly object ExecptionMarker = new object();

        /// <summary>
        /// Builds a failed ServerResult from a resource format string. Example: resErr "{0} not
        /// found" with arg "Badge 7" gives an ApplicationException with the message "Badge 7 not
        /// found", formatted with the UI culture and tagged with ExecptionMarker.
        /// </summary>
        internal static ServerResult PackageError(string resErr, params object[] args)
        {
            ApplicationException e = new ApplicationException(string.Format(CultureInfo.CurrentUICulture, resErr, args));
            e.Data.Add(ExecptionMarker, null);
            return new ServerResult(e);
        }

        /// <summary>
        /// Formats and writes a trace line only when the switch allows the given level.
        /// TraceLevel.Off matches no case, so it never writes. Formatting happens after the check,
        /// so disabled levels do no string work.
        /// </summary>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // Make sure format specified
            bool active = false;
            switch (level)
            {
                case TraceLevel.Verbose:
                    active = _traceSwitch.TraceVerbose;
                    break;
                case TraceLevel.Info:
                    active = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    active = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    active = _traceSwitch.TraceError;
                    break;
            }

            // Dump trace in specified formatting
            if (active)
            {
                string message = string.Format(CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Uses the same level gate as XFFormattedTrace, but joins the ToString of each argument
        /// with no separator, so (Verbose, "a", 5) writes "a5".
        /// </summary>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            // Only check for switch state if the level is supported
            bool active = false;
            switch (level)
            {
                case TraceLevel.Verbose:
                    active = _traceSwitch.TraceVerbose;
                    break;
                case TraceLevel.Info:
                    active = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    active = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    active = _traceSwitch.TraceError;
                    break;
            }

            // Dump trace
            if (active)
            {
                StringBuilder buffer = new StringBuilder();
                foreach (object o in source)
                {
                    buffer.Append(o.ToString());
                }
                Trace.WriteLine(buffer.ToString());
            }
        }

        /// <summary>
        /// Sets one property to the same value on every key in the list, with one UpdateObject
        /// request per object. A modeless MultipleErrorDialog shows progress in two tree groups,
        /// succeeded and failed, and lets the user stop the run. value must be non-null because its
        /// text is taken first. An empty list still shows the dialog, and both groups are then
        /// removed.
        /// </summary>
        public static void SetProperty(IList dataObjectKeys, string propertyName, object value)
        {
            // The dialog is owned by the first open form when there is one; otherwise it has no
            // owner.
            Form owner = null;
            if (Application.OpenForms.Count > 0)
                owner = Application.OpenForms[0];
            string myTitle = string.Empty;
            string myType = string.Empty;
            string myValue = value.ToString();
            // The title and type text come from the first key only. With an empty list, both stay
            // empty.
            if (dataObjectKeys.Count > 0)
            {
                ObjectKey workKey = (ObjectKey)dataObjectKeys[0];
                myTitle = CoreUtilities.GetTranslatedStringFromResourceId(workKey.ClassType, propertyName);
                myType = workKey.ClassType.Name;
            }
            // Only Stop is enabled during the run. Pressing it sets DialogResult, which the loop
            // checks before each object.
            MultipleErrorDialog dialog = new MultipleErrorDialog();
            dialog.EnableCancelButton = true;
            dialog.CancelButtonText = Resources.Stop;
            dialog.EnableOKButton = false;
            dialog.Show(owner);
            dialog.ItemCount = dataObjectKeys.Count;
            dialog.Text = string.Format(CultureInfo.CurrentCulture, Resources.SetPropertyTitle, myTitle);

            // Both group nodes start with a count of 0 in their text and are rewritten with the
            // running count as results come in.
            TreeNode setSuccessNode = dialog.AddError(string.Format(CultureInfo.CurrentCulture, Resources.ObjectPropertySet, myTitle, myType, myValue, 0), null);
            TreeNode setFailNode = dialog.AddError(string.Format(CultureInfo.CurrentCulture, Resources.ObjectPropertySetFailed, myTitle, myType, myValue, 0), null);
            TreeNode errorNode = null;
            setFailNode.ForeColor = Color.Red;
            int mySetCount = 0;
            int myRemovedErrorCount = 0;
            int myFailedCount = 0;
            ServerResult myResult = null;
            string myObjectName = string.Empty;
            string serverMessage = string.Empty;

            foreach (ObjectKey objectKey in dataObjectKeys)
            {
                // Pauses 50 ms after every 500 processed objects, counting successes and failures
                // together. This happens before the 501st and the 1001st object, and never before
                // the first.
                if (mySetCount + myFailedCount > 0 && (mySetCount + myFailedCount) % 500 == 0) // moderate
                {
                    Thread.Sleep(50);
                }
                // Any result other than None, such as the one set by Stop, ends the loop before
                // the next request.
                if (dialog.DialogResult != DialogResult.None)
                    break;
                // The display name is the key's Name tag when present. Otherwise it is the
                // NameNotThere format with the class name and first key value, or just the class
                // name when the key has no values.
                if (objectKey.ContainsProperty<string>("Name"))
                {
                    myObjectName = (string)objectKey.Tag["Name"];
                }
                else
                {
                    if (objectKey.Values != null)
                    {
                        myObjectName = string.Format(Resources.NameNotThere, objectKey.ClassType.Name, (objectKey.Values)[0]);
                    }
                    else
                    {
                        myObjectName = objectKey.ClassType.Name;
                    }
                }
                string[] propertyNames = { propertyName };
                object[] propertyValues = { value };
                try
                {
                    // Advances the progress count before the request, so the bar counts attempts
                    // rather than successes.
                    dialog.Increment();
                    myResult = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "UpdateObject",
                        objectKey, propertyNames, propertyValues, false);
                    // A null result counts as success; only a non-null Fault counts as failure.
                    if (myResult != null && myResult.Fault != null)
                    {
                        errorNode = setFailNode.Nodes.Add(myObjectName);
                        myFailedCount++;
                        serverMessage = string.Empty;
                        // Prefers the fault's full ToString text and falls back to its Message
                        // when that text is empty.
                        if (!string.IsNullOrEmpty(myResult.Fault.ToString()))
                            serverMessage = myResult.Fault.ToString();
                        else if (myResult.Fault.Message != null)
                        {
                            serverMessage = myResult.Fault.Message;
                        }

                        setFailNode.Text = string.Format(CultureInfo.CurrentCulture, Resources.ObjectPropertySetFailed, myTitle, myType, myValue, myFailedCount);
                        errorNode.Nodes.Add(serverMessage);
                    }
                    else
                    {
                        mySetCount++;
                        // Caps the success group near 5000 children. On the first trim, 999 names
                        // after index 0 are removed and the name at index 0 is overwritten by the
                        // removed-items notice, so 1000 names are gone. On later trims, the extra
                        // RemoveAt takes one more, so each trim drops 1000 while index 0 stays the
                        // notice. Example: at 5000 children the first trim leaves 4001, and the
                        // notice says 1000 removed.
                        if (setSuccessNode.Nodes.Count >= 5000)
                        {
                            if (myRemovedErrorCount > 0)
                            {
                                setSuccessNode.Nodes.RemoveAt(1);
                            }
                            for (int i = 1; i < 1000; i++)
                            {
                                setSuccessNode.Nodes.RemoveAt(1);
                            }
                            myRemovedErrorCount += 1000;
                            setSuccessNode.Nodes[0].Text = string.Format(CultureInfo.CurrentCulture, Resources.ItemsRemovedFromTree, myRemovedErrorCount);
                        }
                        setSuccessNode.Text = string.Format(CultureInfo.CurrentCulture, Resources.ObjectPropertySet, myTitle, myType, myValue, mySetCount);
                        setSuccessNode.Nodes.Add(myObjectName);
                    }
                    // Pumps pending window messages so the dialog repaints and a Stop click is
                    // seen before the next object.
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    // Exceptions from the request count as failures like server faults, but their
                    // detail is attached through the dialog's AddExceptionError.
                    myFailedCount++;
                    setFailNode.Text = string.Format(CultureInfo.CurrentCulture, Resources.ObjectPropertySetFailed, myTitle, myType, myValue, myFailedCount);
                    errorNode = setFailNode.Nodes.Add(myObjectName);
                    dialog.AddExceptionError(errorNode, ex);
                }
            }
            // Groups with no children are removed from the tree, so only outcomes that actually
            // happened remain.
            if (setSuccessNode.Nodes == null || setSuccessNode.Nodes.Count == 0)
            {
                setSuccessNode.TreeView.Nodes.RemoveAt(setSuccessNode.Index);
            }
            if (setFailNode.Nodes == null || setFailNode.Nodes.Count == 0)
            {
                setFailNode.TreeView.Nodes.RemoveAt(setFailNode.Index);
            }
            // Swapping the buttons turns the dialog from a progress view into a result view that
            // the user closes with OK.
            dialog.EnableCancelButton = false;
            dialog.EnableOKButton = true;
        }
    }
}
