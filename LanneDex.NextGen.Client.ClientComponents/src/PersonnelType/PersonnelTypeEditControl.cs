/*
 * A WinForms editor for a personnel type record. The designer binds the inactivity period and the
 * visitor flag through PersonnelTypeBindingSource, while the expiration settings are copied by
 * hand between the data object and the timespanOfExpiration control. Setting DataObject stores the
 * object, rebinds it and pushes its expiration fields into the checkbox and the timespan editor.
 * Reading DataObject writes the editor's values back, or clears them when the override box is
 * unchecked, before returning that same object. Trace output from both helpers is gated by one
 * static TraceSwitch.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.PersonnelType
{
    public partial class PersonnelTypeEditControl : UserControl, LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder
    {
        /// <summary>
        /// Static, so every instance shares it. The switch name selects the trace level from
        /// application configuration, and both trace helpers consult it.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("PersonnelTypeComponent", "PersonnelTypeEdit Trace Switch");

        /// <summary>
        /// Held apart from the binding source because the DataObject getter writes the expiration
        /// fields into it. The expiration logic runs only when this object implements
        /// IPersonnelType.
        /// </summary>
        private LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject _dataObject;

        public PersonnelTypeEditControl()
        {
            XFTrace(TraceLevel.Verbose, "In PersonnelTypeEditControl constructor");
            // Creates the child controls and wires the checkbox handler, so DataObject cannot be
            // used before this call.
            InitializeComponent();
        }

        #region IClientComponentControlBuilder implementation

        public string HelpNameSpace
        {
            get
            {
                return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return "Personnel.chm::/Personnel_Type.htm";
            }
        }

        public LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
        {
            get
            {
                // Reading this property has side effects: each read copies the editor state into
                // the object. Objects that are not IPersonnelType, including null, are returned
                // unchanged.
                LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnelType objectToSave = _dataObject as LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnelType;

                if (objectToSave != null)
                {
                    if (cbEnableExpirationOverride.Checked)
                    {
                        objectToSave.ExpirationType = timespanOfExpiration.TimespanExpirationType;
                        objectToSave.ExpirationTimespan = timespanOfExpiration.ExpirationAmount;
                        //only update the datetime if a value was set
                        if (timespanOfExpiration.ExpirationTime.HasValue)
                        {
                            // When no time was chosen, the object keeps its previous
                            // ExpirationSpecificTime.
                            objectToSave.ExpirationSpecificTime = timespanOfExpiration.ExpirationTime.Value;
                        }
                        objectToSave.ExpirationIgnoreYear = timespanOfExpiration.ExpirationIgnoreYear;
                        objectToSave.ExpirationBasedOnProperty = timespanOfExpiration.ExpirationBasedOnProperty;
                        // A null or empty class name becomes a null type. Any other value is
                        // looked up by full name in TypeManager, which is the same form the setter
                        // produces from FullName.
                        if (string.IsNullOrEmpty(timespanOfExpiration.ExpirationPropertyClassType))
                        {
                            objectToSave.ExpirationPropertyClassType = null;
                        }
                        else
                        {
                            objectToSave.ExpirationPropertyClassType = LanneDex.CrossFire.Common.Core.TypeManager.Instance[timespanOfExpiration.ExpirationPropertyClassType];
                        }
                    }
                    else
                    {
                        // With the override off, the nullable fields are cleared through SetNull,
                        // while IgnoreYear, a plain bool, is reset to false.
                        objectToSave.ExpirationType = LanneDex.NextGen.Common.SecurityObjectDefinitions.ExpirationType.
                            NoExpiration;
                        objectToSave.SetNull("ExpirationTimespan");
                        objectToSave.SetNull("ExpirationSpecificTime");
                        objectToSave.ExpirationIgnoreYear = false;
                        objectToSave.SetNull("ExpirationBasedOnProperty");
                        objectToSave.SetNull("ExpirationPropertyClassType");
                    }
                }
                
                return _dataObject;
            }
            set
            {
                XFTrace(TraceLevel.Verbose, "New PersonnelType DataObject Set");
                // The binding source is updated first, then the expiration controls are filled
                // from the same object.
                _dataObject = value;
                PersonnelTypeBindingSource.DataSource = value;
                //this is where the checkbox and timespan control are set accordingly
                LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnelType objectToEdit = _dataObject as LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnelType;
                if (objectToEdit != null)
                {
                    // The checkbox follows ExpirationType. Changing Checked raises CheckedChanged,
                    // and that handler toggles whether the timespan control is enabled.
                    cbEnableExpirationOverride.Checked = objectToEdit.ExpirationType != LanneDex.NextGen.Common.SecurityObjectDefinitions.ExpirationType.NoExpiration;
                    if (objectToEdit.ExpirationType != LanneDex.NextGen.Common.SecurityObjectDefinitions.ExpirationType.
                        NoExpiration)
                    {
                        DateTime? expirationSpecificTime = null;
                        // MicrosoftMinDate counts as "no specific time" and is passed as null,
                        // which is the case the getter skips when it writes the time back.
                        if (objectToEdit.ExpirationSpecificTime != LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MicrosoftMinDate)
                        {
                            expirationSpecificTime = objectToEdit.ExpirationSpecificTime;
                        }
                        // This call is made only for types other than NoExpiration. Otherwise the
                        // timespan control keeps the values it already had, such as the designer's
                        // amount of 5.
                        timespanOfExpiration.InitializeTimespanValues(objectToEdit.ExpirationType, objectToEdit.ExpirationTimespan,
                        expirationSpecificTime);
                    }
                    // The property list is rebuilt before InitializeExpirationPropertyValues, so
                    // it holds its items when the saved property and class name are passed in.
                    BuildTimespanOfExpirationPropertiesList();
                    string typeName = string.Empty;
                    if (objectToEdit.ExpirationPropertyClassType != null)
                    {
                        // When there is no type, the name stays empty. The getter maps an empty
                        // name back to null, so that case round-trips.
                        typeName = objectToEdit.ExpirationPropertyClassType.FullName.ToString();
                    }
                    timespanOfExpiration.InitializeExpirationPropertyValues(objectToEdit.ExpirationBasedOnProperty,
                        typeName, objectToEdit.ExpirationIgnoreYear);
                }
                else
                {
                    // A null or non-IPersonnelType object only unchecks the box; the timespan
                    // control's values are left as they were.
                    cbEnableExpirationOverride.Checked = false;
                }
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return PersonnelTypeErrorProvider;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return PersonnelTypeBindingSource;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return PersonnelTypeHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return PersonnelTypeToolTip;
            }
        }

        public LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new instance is built on every read, with PartitionEnabled set to true.
                LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior behavior = new LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior();

                behavior.PartitionEnabled = true;

                return behavior;
            }
        }

        #endregion

        /// <summary>
        /// Because base is not called, the Invalidated event is not raised for this control.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        private void BuildTimespanOfExpirationPropertiesList()
        {
            // Clearing first keeps repeated DataObject sets from piling up duplicate entries.
            timespanOfExpiration.ComboBoxExpirationPropertyClear();
            // Each item passes the translated display text, the owning class's full name, two
            // flags and the property name. The one Credential property gets both flags true, and
            // the four Personnel date fields get both flags false.
            timespanOfExpiration.ComboBoxExpirationPropertyAddItem(CrossFire.Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(typeof(NextGen.Common.SecurityObjects.Credential),
                "ActivationDateTime"), typeof(NextGen.Common.SecurityObjects.Credential).FullName, true, true, "ActivationDateTime");
            timespanOfExpiration.ComboBoxExpirationPropertyAddItem(CrossFire.Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(typeof(NextGen.Common.SecurityObjects.Personnel), "Date1"),
                typeof(NextGen.Common.SecurityObjects.Personnel).FullName, false, false, "Date1");
            timespanOfExpiration.ComboBoxExpirationPropertyAddItem(CrossFire.Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(typeof(NextGen.Common.SecurityObjects.Personnel), "Date2"),
                typeof(NextGen.Common.SecurityObjects.Personnel).FullName, false, false, "Date2");
            timespanOfExpiration.ComboBoxExpirationPropertyAddItem(CrossFire.Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(typeof(NextGen.Common.SecurityObjects.Personnel), "Date3"),
                typeof(NextGen.Common.SecurityObjects.Personnel).FullName, false, false, "Date3");
            timespanOfExpiration.ComboBoxExpirationPropertyAddItem(CrossFire.Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(typeof(NextGen.Common.SecurityObjects.Personnel), "Date4"),
                typeof(NextGen.Common.SecurityObjects.Personnel).FullName, false, false, "Date4");
        }

        /// <summary>
        /// Formats the message with the current culture and writes it only when the switch enables
        /// the given level.
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool display = false;

            // TraceLevel.Off matches no case, so display stays false and nothing is written.
            switch (level)
            {
                case TraceLevel.Info:
                    display = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    display = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    display = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    display = _traceSwitch.TraceVerbose;
                    break;
            }
            if (display)
            {
                // string.Format runs only when the message will be written, so disabled levels
                // skip the formatting cost.
                string traceLine = string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(traceLine);
            }
        }
        // <SUMMARY>
        // Use like STL's Cout, not very elegant but shouldn't be anymore 
        // inefficient than STL's Cout.
        // </SUMMARY>
        // <PARAM name="Level">Level of tracing to display message at.</PARAM> 
        // <PARAM name="Source">Sources of message to display.</PARAM>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool display = false;

            switch (level)
            {
                case TraceLevel.Info:
                    display = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    display = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    display = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    display = _traceSwitch.TraceVerbose;
                    break;
            }

            if (display)
            {
                // Each argument's ToString is appended with no separator; for example,
                // XFTrace(TraceLevel.Verbose, "a", 5) writes "a5".
                System.Text.StringBuilder traceString = new System.Text.StringBuilder();
                foreach (object str in source)
                {
                    traceString.Append(str.ToString());
                }
                Trace.WriteLine(traceString.ToString());
            }
        }

        private void cbEnableExpirationOverride_CheckedChanged(object sender, EventArgs e)
        {
            // The timespan editor is enabled only while the override box is checked, which matches
            // the getter copying its values only in that state.
            timespanOfExpiration.Enabled = cbEnableExpirationOverride.Checked;
        }
    }
}
