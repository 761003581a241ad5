/*
 * Client component for personnel custom clearance links. RegisterExecutors replaces the framework
 * delete verb with this namespace's DeleteExecutor and removes verbs that do not apply, while
 * CanDoNew turns off creating new entries. Opening one for editing shows the linked person
 * instead: the edit UI swaps the selected key for a Personnel key and returns a personnel edit
 * control. Tracing goes through one static switch read by two instance helpers.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;


namespace LanneDex.NextGen.Client.ClientComponents.CustomClearance
{
    /// <summary>
    /// Binds the component to PersonnelCustomClearance under personnel records, with edit as the
    /// default verb. The comma-separated list names the door, elevator, floor and time spec types
    /// as related categories.
    /// </summary>
    [ClientComponentAttribute(
        typeof(PersonnelCustomClearance),
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "clearance",
        CategoryLevel = "PersonnelCategory|PersonnelRecord",
        OtherRelatedCategories = "LanneDex.NextGen.Common.SecurityObjects.ApcDoor," +
                                 "LanneDex.NextGen.Common.SecurityObjects.iStarDoor," +
                                 "LanneDex.NextGen.Common.SecurityObjects.iStarAperioDoor," +
                                 "LanneDex.NextGen.Common.SecurityObjects.Elevator," +
                                 "LanneDex.NextGen.Common.SecurityObjects.Floor," +
                                 "LanneDex.CrossFire.Common.Objects.TimeSpec"
        )]		
    public sealed class CustomClearanceClientComponent : ProductClientComponent
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("CustomClearanceComponent", "CustomClearanceComponent Trace Switch");

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomClearanceClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In CustomClearanceClientComponent constructor");
        }


        /// <summary>
        /// Registers executors
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In CustomClearanceeClientComponent RegisterExecutors");

            // Base registration runs first so the removals and the replacement below act on the
            // framework defaults.
            base.RegisterExecutors();

            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor");
            // The unqualified DeleteExecutor resolves to the class in this namespace. That class
            // redirects deletion to the clearance objects and is registered under the framework
            // delete key.
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor", new DeleteExecutor());


            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.FindInJournalLogExecutor.MenuID);
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
        }


        /// <summary>
        /// Returns false, so no new entries are created from this component.
        /// </summary>
        public override bool CanDoNew()
        {
            return false;
        }

        /// <summary>
        /// Provides the edit window
        /// </summary>
        [ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI
        {
            get
            {
                // Only a single selection is editable. Any other count, or a key that does not
                // resolve to a PersonnelCustomClearance, returns null.
                if (DataObjectKeys.Count == 1)
                {
                    ObjectKey key = DataObjectKeys[0] as ObjectKey;
                    PersonnelCustomClearance obj =
                        ClientServerConnection.Instance.FindObject(key, false) as PersonnelCustomClearance;
                    if (obj != null)
                    {
                        ObjectKey personnelKey = new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), obj.PersonnelID);
                        // Reading this property changes the selection. The clearance key is
                        // overwritten by the owner's Personnel key so that the personnel editor
                        // loads that person.
                        DataObjectKeys[0] = personnelKey;
                        ObjectClass = typeof(LanneDex.NextGen.Client.ClientComponents.Personnel.PersonnelEditControl);
                        return new LanneDex.NextGen.Client.ClientComponents.Personnel.PersonnelEditControl();
                    }
                    return null;

                }
                return null;
            }
        }

        /// <summary>
        /// Uses the same level gate as XFTrace, but writes one string built from a format and
        /// arguments with the current culture. Only Verbose through Error can write.
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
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
        /// Joins the ToString of each argument with no separator and writes the result only when
        /// the switch allows the level; Off never writes.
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
                System.Text.StringBuilder buffer = new System.Text.StringBuilder();
                foreach (object o in source)
                {
                    buffer.Append(o.ToString());
                }
                Trace.WriteLine(buffer.ToString());
            }
        }
    }
}
