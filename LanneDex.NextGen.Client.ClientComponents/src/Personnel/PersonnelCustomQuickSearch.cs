/*
 * Implements a Windows Forms quick-search panel for Personnel records: GetQueryExpression turns
 * its text boxes, three-state check boxes and personnel-type list into one AND-joined
 * QueryExpression, and an ID-scan button drives a second search built from scanned document data.
 * Two of the search slots (lblText1/txtText1 and lblnt1/txtInt1) are bound at runtime to whatever
 * fields two system variables name. The constructor and the server change callbacks keep those
 * labels, their enabled state and the field names in customFieldlabel1/2 in step with the server.
 * The scan flow reads XML from the scanner library into IDScannerAttribute lists and builds a
 * query from the attributes flagged for quick search. It then either shows the matches in the
 * browsing component or, after an edit dialog and a second search, offers to open a new Personnel
 * prefilled from the scan, portrait and signature images included.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Client.ClientComponents.License;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using CIDScanCommonLib;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;

    /// <summary>
    /// The custom quick search class for Personnel
    /// </summary>
    public class PersonnelCustomQuickSearch : System.Windows.Forms.UserControl, ICustomQuickSearch
    {
        /// <summary>
        /// Single scanner-library instance shared by the install check, the XML read and the later
        /// reads of its Portrait and Signature buffers; the image buffers are taken from this same
        /// object after getXmlData has run, so it must not be replaced between a scan and building
        /// the new Personnel.
        /// </summary>
        private CIDScanCommon pCIDScanCommon = new CIDScanCommon();
        /// <summary>
        /// Attributes parsed from the most recent scan; updateIdScanPersonnelEditor fills the new
        /// Personnel from this list, not from the list edited in the verify dialog.
        /// </summary>
        private List<IDScannerAttribute> idscanAttributelist;
        /// <summary>
        /// Attributes returned by the verify/edit dialog; only the second search after a no-match
        /// result is built from them.
        /// </summary>
        private List<IDScannerAttribute> searchingidscanAttributelist;
        /// <summary>
        /// Counter fed into the portrait image name; it is post-incremented for every portrait
        /// built and never reset, so the first portrait in this control's lifetime uses 0, the next
        /// 1, and so on.
        /// </summary>
        int _numberInPortraitName = 0;
        /// <summary>
        /// Field name that slot 1 queries; starts as the system variable's StringValue and is
        /// replaced in GetQueryExpression by the name validateFieldlabel returns, so the
        /// replacement persists into later searches until the system variable changes.
        /// </summary>
        string customFieldlabel1;
        /// <summary>
        /// Field name that slot 2 queries, kept the same way as customFieldlabel1 but for txtInt1.
        /// </summary>
        string customFieldlabel2;
        /// <summary>
        /// System variables whose StringValue names the field behind slot 1 and slot 2; their
        /// StringValue is dereferenced without a null check throughout, and both are reloaded
        /// together whenever either one changes on the server.
        /// </summary>
        SystemVariables personnelQuickSearchField1;
        SystemVariables personnelQuickSearchField2;
        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// cbCheckedIn and the other three-state boxes use Indeterminate to mean no filter; a
        /// Checked or Unchecked state adds an equality criterion with true or false.
        /// </summary>
        private System.Windows.Forms.CheckBox cbCheckedIn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMiddleName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbTemplate;
        /// <summary>
        /// Holds KeyValuePair&lt;string, ObjectKey&gt; items shown by Key; the first item has an
        /// empty name and a null key and means any personnel type.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPersonnelType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbCanHost;
        private System.Windows.Forms.CheckBox cbCanApproveRequests;
        private System.Windows.Forms.CheckBox cbCanSubmitRequests;
        /// <summary>
        /// lblText1/txtText1 form slot 1 and lblnt1/txtInt1 slot 2; either slot can point at a
        /// text, integer, date or UDF field depending on the system variables, whatever the control
        /// names suggest.
        /// </summary>
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblnt1;
        private System.Windows.Forms.TextBox txtText1;
        private System.Windows.Forms.TextBox txtInt1;
        /// <summary>
        /// Container for the scan button and ID-type list; displayIDScannerComponent hides all
        /// three when the scanner SDK is not installed.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnIDScan;
        /// <summary>
        /// Two items from resources; getXmlData maps index 0 to the driver licence mapping and any
        /// other index to the passport mapping.
        /// </summary>
        private System.Windows.Forms.ComboBox cbIDType;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox txtEmailAddress;
        private System.Windows.Forms.Label label5;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox cbOnWatchList;

        /// <summary>
        /// Constructor for the Personnel custom quick search component
        /// </summary>
        public PersonnelCustomQuickSearch()
        {
            // Must run first: every later line in the constructor writes to controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Reads which fields the two custom slots search; both are read again in
            // systemVariable_ObjectChanged.
            personnelQuickSearchField1 = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField1");
            personnelQuickSearchField2 = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField2");

            // Subscribes this instance to server notifications so the slot labels follow later
            // edits: system variable changes, UDF definition changes and deletions, and custom
            // label changes, each filtered by the object type's full name.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(SystemVariables).FullName }, systemVariable_ObjectChanged, NotificationReturn.Immediate);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(UdfFieldDef).FullName }, UDF_ObjectDeleted, NotificationReturn.Immediate);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(UdfFieldDef).FullName }, UDF_ObjectChanged, NotificationReturn.Immediate);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(CustomerLabels).FullName }, CustomerLabels_ObjectChanged, NotificationReturn.Immediate);

            // A CustomerLabels row owned by the Personnel class whose Name equals the configured
            // field name supplies a translated label; without one the raw field name is shown. For
            // example, if slot 1 is set to Text3 and no such row exists, lblText1 reads Text3.
            string osClassName = "OwnerClassType = ? and Name = ?";
            object[] osClassNameArgsText1 = { "LanneDex.NextGen.Common.SecurityObjects.Personnel", personnelQuickSearchField1.StringValue };
            object[] osClassNameArgsInt1 = { "LanneDex.NextGen.Common.SecurityObjects.Personnel", personnelQuickSearchField2.StringValue };

            CustomerLabels cstLabelsText1 = ClientServerConnection.Instance.FindObject(typeof(CustomerLabels), osClassName, osClassNameArgsText1) as CustomerLabels;
            CustomerLabels cstLabelsInt1 = ClientServerConnection.Instance.FindObject(typeof(CustomerLabels), osClassName, osClassNameArgsInt1) as CustomerLabels;

            if (cstLabelsText1 != null)
            {
                lblText1.Text = cstLabelsText1.GetTranslatedLabel();
            }
            else
            {
                lblText1.Text = personnelQuickSearchField1.StringValue;
            }
            if (cstLabelsInt1 != null)
            {
                lblnt1.Text = cstLabelsInt1.GetTranslatedLabel();
            }
            else
            {
                lblnt1.Text = personnelQuickSearchField2.StringValue;
            }

            // When DesignMode reports true, the personnel types are not loaded from the server and
            // the scan controls are not hidden.
            if (!this.DesignMode)
            {
                LoadComboBoxes();
            }
            // Selects the first ID type, which getXmlData treats as the driver licence mapping;
            // this runs even when LoadComboBoxes was skipped.
            cbIDType.SelectedIndex = 0;
            // Must follow the label lookup above: for a UDF slot it overwrites the label with the
            // UDF's translated label, or with the literal Text1/Int1 when the UDF is not found,
            // and it re-enables the slot controls.
            validateUDFExistsField(personnelQuickSearchField1, "Text1");
            validateUDFExistsField(personnelQuickSearchField2, "Int1");
            // Records the raw field names that GetQueryExpression will resolve into query fields.
            customFieldlabel1 = personnelQuickSearchField1.StringValue;
            customFieldlabel2 = personnelQuickSearchField2.StringValue;
        }

        /// <summary>
        /// Method to Indicates that system varialbe related Custom quick search labels in preferences has been changed
        /// </summary>
        private void CustomerLabels_ObjectChanged(object sender, EventArgs e)
        {
            // Refreshes one slot label when a CustomerLabels object's displayable labels change on
            // the server.
            CustomerLabels cl;

            // The sender is the changed server object; anything that is not a CustomerLabels is
            // ignored.
            cl = sender as CustomerLabels;

            if (cl == null)
                return;

            // Assumes the arguments are ObjectChangedEventArgs, which matches the event type this
            // handler was registered for in the constructor.
            ObjectChangedEventArgs oce = e as ObjectChangedEventArgs;

            // Reacts only when DisplayableLabels is among the changed properties. The label name
            // is compared case-insensitively with slot 1 first, so if both slots name the same
            // field only lblText1 is updated.
            if (oce.ChangedProperties.Length > 0 && oce["DisplayableLabels"].Property.Contains("DisplayableLabels"))
            {
                // It's the right object and we're interested...
                if (string.Compare(personnelQuickSearchField1.StringValue, cl.Name, true) == 0)
                    lblText1.Text = cl.GetTranslatedLabel();
                else if (string.Compare(personnelQuickSearchField2.StringValue, cl.Name, true) == 0)
                    lblnt1.Text = cl.GetTranslatedLabel();
            }
        }

        /// <summary>
        /// Method to Indicates that UdfFieldDef object associated with the Custom Quick Search Labels has been changed
        /// </summary>
        private void UDF_ObjectChanged(object sender, EventArgs e)
        {
            // Refreshes a slot label when a UDF definition's displayable labels change. A
            // UDF-backed slot stores its field as the UDF resource prefix, two underscores and the
            // DatabaseFieldName; with prefix P and database name Badge the slot value must equal
            // P__Badge, in any letter case.
            UdfFieldDef udfField;

            udfField = sender as UdfFieldDef;

            if (udfField == null)
                return;

            // Same assumption about the argument type and the same DisplayableLabels test as the
            // custom label handler.
            ObjectChangedEventArgs oce = e as ObjectChangedEventArgs;

            if (oce.ChangedProperties.Length > 0 && oce["DisplayableLabels"].Property.Contains("DisplayableLabels"))
            {
                // Slot 1 wins when both slots name the same UDF, since the second comparison is an
                // else branch.
                if (string.Compare(personnelQuickSearchField1.StringValue, Resources.UDF + "__" + udfField.DatabaseFieldName, true) == 0)
                    lblText1.Text = udfField.GetTranslatedLabel();
                else if (string.Compare(personnelQuickSearchField2.StringValue, Resources.UDF + "__" + udfField.DatabaseFieldName, true) == 0)
                    lblnt1.Text = udfField.GetTranslatedLabel();
            }
        }

        /// <summary>
        /// Method to Indicates that UdfFieldDef object associated with the Custom Quick Search Labels has been deleted
        /// </summary>
        private void UDF_ObjectDeleted(object sender, EventArgs e)
        {
            // Disables the label and text box of the slot whose configured field is the deleted
            // UDF, so no further query is typed against it.
            UdfFieldDef udfField;
            udfField = sender as UdfFieldDef;

            if (udfField == null)
                return;

            // Uses the same prefix-plus-two-underscores match as UDF_ObjectChanged; the controls
            // stay disabled until validateUDFExistsField runs again after a system variable
            // change.
            if (string.Compare(personnelQuickSearchField1.StringValue, Resources.UDF + "__" + udfField.DatabaseFieldName, true) == 0)
            {
                txtText1.Enabled = false;
                lblText1.Enabled = false;
            }
            else if (string.Compare(personnelQuickSearchField2.StringValue, Resources.UDF + "__" + udfField.DatabaseFieldName, true) == 0)
            {
                lblnt1.Enabled = false;
                txtInt1.Enabled = false;
            }
        }

        /// <summary>
        /// Method to indicate that system varialbe related Custom quick search field predefinitions in admin console has been changed
        /// </summary>
        private void systemVariable_ObjectChanged(object sender, EventArgs e)
        {
            // Rebinds both custom slots after an administrator changes either quick-search system
            // variable.
            SystemVariables systemVariables;

            systemVariables = sender as SystemVariables;

            if (systemVariables == null)
                return;

            // Only the two quick-search variable names, compared case-insensitively, trigger the
            // rebind; a change to either one reloads both, since the labels and field names are
            // rebuilt as a pair.
            if (string.Compare(systemVariables.Name, "PersonnelQuickSearchField1", true) == 0 ||
                string.Compare(systemVariables.Name, "PersonnelQuickSearchField2", true) == 0)
            {
                // Repeats the constructor's lookup sequence so labels, enabled state and query
                // field names all reflect the new configuration.
                personnelQuickSearchField1 = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField1");
                personnelQuickSearchField2 = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField2");

                string osClassName = "OwnerClassType = ? and Name = ?";
                object[] osClassNameArgs1 = { "LanneDex.NextGen.Common.SecurityObjects.Personnel", personnelQuickSearchField1.StringValue };
                object[] osClassNameArgs2 = { "LanneDex.NextGen.Common.SecurityObjects.Personnel", personnelQuickSearchField2.StringValue };

                CustomerLabels cstLabelsText1 = ClientServerConnection.Instance.FindObject(typeof(CustomerLabels), osClassName, osClassNameArgs1) as CustomerLabels;
                CustomerLabels cstLabelsInt1 = ClientServerConnection.Instance.FindObject(typeof(CustomerLabels), osClassName, osClassNameArgs2) as CustomerLabels;

                if (cstLabelsText1 != null)
                {
                    lblText1.Text = cstLabelsText1.GetTranslatedLabel();
                }
                else
                {
                    lblText1.Text = personnelQuickSearchField1.StringValue;
                }
                if (cstLabelsInt1 != null)
                {
                    lblnt1.Text = cstLabelsInt1.GetTranslatedLabel();
                }
                else
                {
                    lblnt1.Text = personnelQuickSearchField2.StringValue;
                }

                validateUDFExistsField(personnelQuickSearchField1, "Text1");
                validateUDFExistsField(personnelQuickSearchField2, "Int1");

                // Also resets the ID-type choice back to its first entry.
                cbIDType.SelectedIndex = 0;
                // Resets the query field names; any name that GetQueryExpression had substituted
                // earlier is discarded here.
                customFieldlabel1 = personnelQuickSearchField1.StringValue;
                customFieldlabel2 = personnelQuickSearchField2.StringValue;
            }
        }

        /// <summary>
        /// Applies UDF-specific labelling for one slot. The label argument picks the target: Text1
        /// writes lblText1, any other value writes lblnt1. Only when the system variable's value
        /// contains the UDF resource string is the UDF definition looked up. After a normal return
        /// all four slot controls are enabled; if the lookup throws, txtText1 keeps its previous
        /// enabled state.
        /// </summary>
        private void validateUDFExistsField(SystemVariables personnelQuickSearchField, string label)
        {

            if (personnelQuickSearchField.StringValue.Contains(Resources.UDF))
            {

                try
                {
                    // Strips every occurrence of the prefix and two underscores to get the
                    // database field name; for example P__Badge becomes Badge.
                    string fieldname = personnelQuickSearchField.StringValue;
                    string udf = Resources.UDF + "__";
                    fieldname = fieldname.Replace(udf, "");
                    // Looks up the definition by that database name together with the fixed
                    // supported-type ID that the query passes alongside it.
                    UdfFieldDef fieldDef = ClientServerConnection.Instance.FindObject(typeof(UdfFieldDef), "UdfSupportedTypeID = ? and DatabaseFieldName = ? ", new object[] { 1000, fieldname }) as UdfFieldDef;
                    // Found: the slot label shows the definition's translated label. Not found:
                    // the label falls back to the literal Text1 or Int1 text.
                    if (fieldDef != null)
                    {
                        txtText1.Enabled = true;
                        lblText1.Enabled = true;
                        if (label == "Text1")
                            lblText1.Text = fieldDef.GetTranslatedLabel();
                        else
                            lblnt1.Text = fieldDef.GetTranslatedLabel();
                    }
                    else
                    {
                        txtText1.Enabled = true;
                        lblText1.Enabled = true;
                        if (label == "Text1")
                            lblText1.Text = "Text1";
                        else
                            lblnt1.Text = "Int1";
                    }
                }

                catch (Exception exp)
                {
                    // A lookup failure is reported in a message box and not rethrown, so the
                    // constructor or change handler carries on with the remaining steps.
                    MessageBox.Show(exp.Message);
                }
            }
            else
            {
                txtText1.Enabled = true;
            }

            lblText1.Enabled = true;
            txtInt1.Enabled = true;
            lblnt1.Enabled = true;
        }


        /// <summary>
        /// Loads the combobox control with personnel type that is been added to the system
        /// </summary>
        private void LoadComboBoxes()
        {
            // Fetches every PersonnelType with no filter; the call's result is cast with as, so
            // any result that is not a collection leaves only the empty entry in the list.
            IDataServiceCollection personnelTypes = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelType), null, null, null) as IDataServiceCollection;
            // Added before the real types so SelectedIndex 0 selects the empty entry, which
            // GetQueryExpression treats as no personnel-type filter.
            cbPersonnelType.Items.Add(new KeyValuePair<string, ObjectKey>(string.Empty, null));

            if (personnelTypes != null)
            {
                // The using disposes the server collection once its names and keys have been
                // copied into the list.
                using (personnelTypes)
                {
                    // Disable auto-loading of children on enumeration
                    personnelTypes.LoadContainerOnEnumeration = false;

                    foreach (IPersonnelType item in personnelTypes.Cast<IPersonnelType>())
                    {
                        cbPersonnelType.Items.Add(new KeyValuePair<string, ObjectKey>(item.Name, item.ObjectKey));
                    }
                }
            }

            // Binds the list's display to the pair's Key (the type name) and its value to the
            // ObjectKey.
            cbPersonnelType.DisplayMember = "Key";
            cbPersonnelType.ValueMember = "Value";
            cbPersonnelType.SelectedIndex = 0;
            // The scanner check is tied to this loader, so it too is skipped when the constructor
            // sees DesignMode.
            displayIDScannerComponent();
        }

        /// <summary>
        /// Identify whether id scanner sdk installed in the machine or not
        /// </summary>
        private void displayIDScannerComponent()
        {
            // Hides the scan group, button and ID-type list when the scanner library reports that
            // its SDK is missing; nothing re-shows them.
            if (!pCIDScanCommon.bIsIDScannerSDKInstalled())
            {
                groupBox1.Hide();
                btnIDScan.Hide();
                cbIDType.Hide();
            }
        }

        /// <summary>
        /// Using the records in the text box, create an appropriate query to retrieve personnel records for that text box
        /// </summary>
        /// <returns>An appropriately filtered query expression to retrieve data</returns>
        public QueryExpression GetQueryExpression()
        {
            // The first criterion appended gets CriteriaOperator.None and every later one And, so
            // all filled filters are ANDed. For example, choosing a personnel type and typing An
            // into the first-name box gives PersonnelType equals that key AND FirstName contains
            // An.
            CriteriaOperator criteriaOp = CriteriaOperator.None;

            QueryExpression qe = new QueryExpression(typeof(Personnel));

            // Unboxes the selected item; this relies on LoadComboBoxes having filled the list with
            // KeyValuePair items and selected one.
            KeyValuePair<string, ObjectKey> pTypeSelected = (KeyValuePair<string, ObjectKey>)cbPersonnelType.SelectedItem;

            // The empty placeholder entry has a blank name, so it adds no criterion.
            if (!string.IsNullOrWhiteSpace(pTypeSelected.Key))
            {
                // Wraps the selected ObjectKey so the server compares it on PersonnelTypeID, with
                // the type name attached for display.
                QueryObjectKey qoKey = new QueryObjectKey(pTypeSelected.Value);
                qoKey.Field = "PersonnelTypeID";
                qoKey.Name = pTypeSelected.Key;
                qoKey.QueryType = QueryObjectType.Individual;

                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "PersonnelType", QueryOperator.Equals, qoKey));
                criteriaOp = CriteriaOperator.And;
            }

            // Indeterminate means the filter is skipped; otherwise Checked gives true and
            // Unchecked gives false as the required value.
            if (cbCheckedIn.CheckState != CheckState.Indeterminate)
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "CheckedInVisit", QueryOperator.Equals, cbCheckedIn.Checked));
                criteriaOp = CriteriaOperator.And;
            }

            if (cbCanHost.CheckState != CheckState.Indeterminate)
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "CanHost", QueryOperator.Equals, cbCanHost.Checked));
                criteriaOp = CriteriaOperator.And;
            }

            if (cbCanApproveRequests.CheckState != CheckState.Indeterminate)
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "CanApproveRequests", QueryOperator.Equals, cbCanApproveRequests.Checked));
                criteriaOp = CriteriaOperator.And;
            }

            if (cbCanSubmitRequests.CheckState != CheckState.Indeterminate)
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "CanSubmitRequests", QueryOperator.Equals, cbCanSubmitRequests.Checked));
                criteriaOp = CriteriaOperator.And;
            }

            // Free-text fields use Contains; empty or whitespace-only boxes are skipped, while
            // non-blank text is passed exactly as typed, surrounding spaces included.
            if (!string.IsNullOrWhiteSpace(txtFirstName.Text))
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "FirstName", QueryOperator.Contains, txtFirstName.Text));
                criteriaOp = CriteriaOperator.And;
            }

            if (!string.IsNullOrWhiteSpace(txtLastName.Text))
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "LastName", QueryOperator.Contains, txtLastName.Text));
                criteriaOp = CriteriaOperator.And;
            }

            if (!string.IsNullOrWhiteSpace(txtMiddleName.Text))
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "MiddleName", QueryOperator.Contains, txtMiddleName.Text));
                criteriaOp = CriteriaOperator.And;
            }

            if (!string.IsNullOrWhiteSpace(txtName.Text))
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "Name", QueryOperator.Contains, txtName.Text));
                criteriaOp = CriteriaOperator.And;
            }

            if (!string.IsNullOrWhiteSpace(this.txtEmailAddress.Text))
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "EmailAddress", QueryOperator.Contains, this.txtEmailAddress.Text));
                criteriaOp = CriteriaOperator.And;
            }

            // Slot 1: validateFieldlabel resolves the configured name to a field type and the
            // spelling to query on, and that spelling is stored back into customFieldlabel1 for
            // later calls.
            if (!string.IsNullOrWhiteSpace(txtText1.Text))
            {
                Tuple<Type, string> tupleObject;
                Type fieldType;
                tupleObject = validateFieldlabel(customFieldlabel1);
                fieldType = tupleObject.Item1;
                customFieldlabel1 = tupleObject.Item2;

                // DateTime fields use Equals on the text parsed with the current culture. If
                // parsing fails, the error box is shown and then the criterion uses midnight 1
                // January 1970, formatted and reparsed in the current culture, and the box is
                // emptied. An OK-only message box can only return OK, so that branch always runs.
                if (fieldType == (typeof(DateTime)))
                {
                    bool IsDateFormatCorrect = validateDateFormat(txtText1.Text);
                    if (!IsDateFormatCorrect)
                    {
                        DialogResult result;
                        MessageBoxOptions options = 0;

                        if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            options |= MessageBoxOptions.RtlReading;
                        }
                        result = MessageBox.Show(Resources.DateFormatValidationError, Resources.DateFormatValidationError_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (result.Equals(DialogResult.OK))
                        {
                            DateTime dt = new DateTime(1970, 01, 01, 00, 00, 00);
                            dt.GetDateTimeFormats();
                            txtText1.Text = dt.ToString();
                            qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), customFieldlabel1, QueryOperator.Equals, DateTime.Parse((txtText1.Text).ToString(), Thread.CurrentThread.CurrentCulture.DateTimeFormat)));
                            txtText1.Text = "";
                        }
                    }
                    else
                    qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), customFieldlabel1, QueryOperator.Equals, DateTime.Parse((txtText1.Text).ToString(), Thread.CurrentThread.CurrentCulture.DateTimeFormat)));
                }
                else if (fieldType == (typeof(long)))
                {
                    // Integer fields need whole-number text: Convert.ToInt64 throws
                    // FormatException for non-numeric text and OverflowException beyond the long
                    // range, and neither is caught here, so the exception reaches the caller.
                    qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), customFieldlabel1, QueryOperator.Equals, Convert.ToInt64(txtText1.Text)));
                }
                else
                {
                    // Text fields, and any other type validateFieldlabel reports (decimal
                    // included), are matched with Contains on the raw text.
                    qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), customFieldlabel1, QueryOperator.Contains, txtText1.Text));
                }

                criteriaOp = CriteriaOperator.And;
            }

            // Slot 2 follows exactly the same resolution and type rules as slot 1, using
            // customFieldlabel2 and txtInt1.
            if (!string.IsNullOrWhiteSpace(txtInt1.Text))
            {
                Tuple<Type, string> tupleObject;
                Type fieldType;
                tupleObject = validateFieldlabel(customFieldlabel2);
                fieldType = tupleObject.Item1;
                customFieldlabel2 = tupleObject.Item2;

                if (fieldType == (typeof(DateTime)))
                {
                    bool IsDateFormatCorrect = validateDateFormat(txtInt1.Text);
                    if (!IsDateFormatCorrect)
                    {
                        DialogResult result;
                        MessageBoxOptions options = 0;

                        if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            options |= MessageBoxOptions.RtlReading;
                        }
                        result = MessageBox.Show(Resources.DateFormatValidationError, Resources.DateFormatValidationError_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (result.Equals(DialogResult.OK))
                        {
                            DateTime dt = new DateTime(1970, 01, 01, 00, 00, 00);
                            dt.GetDateTimeFormats();
                            txtInt1.Text = dt.ToString();
                            qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), customFieldlabel2, QueryOperator.Equals, DateTime.Parse((txtInt1.Text).ToString(), Thread.CurrentThread.CurrentCulture.DateTimeFormat)));
                            txtInt1.Text = "";
                        }
                    }
                    else
                    qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), customFieldlabel2, QueryOperator.Equals, DateTime.Parse((txtInt1.Text).ToString(), Thread.CurrentThread.CurrentCulture.DateTimeFormat)));
                }
                else if (fieldType == (typeof(long)))
                {
                    qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), customFieldlabel2, QueryOperator.Equals, Convert.ToInt64(txtInt1.Text)));
                }
                else
                {
                    qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), customFieldlabel2, QueryOperator.Contains, txtInt1.Text));
                }

                criteriaOp = CriteriaOperator.And;
            }

            // Watch-list filter, with the same three-state rule as the other check boxes.
            if (this.cbOnWatchList.CheckState != CheckState.Indeterminate)
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "OnWatchList", QueryOperator.Equals, this.cbOnWatchList.Checked));
                criteriaOp = CriteriaOperator.And;
            }

            // The designer gives cbTemplate ThreeState but no starting CheckState, so it starts
            // Unchecked and, until the user changes it, every query includes Template equals
            // false.
            if (cbTemplate.CheckState != CheckState.Indeterminate)
            {
                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "Template", QueryOperator.Equals, cbTemplate.Checked));
                criteriaOp = CriteriaOperator.And;
            }

            return qe;
        }

        #region Private Methods
        /// <summary>
        /// Validate the Datetime object
        /// Ex:1546/12/11
        /// </summary>
        private bool validateDateFormat(String text)
        {
            try
            {
                // Builds a CultureInfo from the current culture's name with user overrides turned
                // off, so only that culture's standard date patterns decide validity; any parse
                // exception turns into false.
                DateTimeFormatInfo provider = new CultureInfo(Thread.CurrentThread.CurrentCulture.ToString(), false).DateTimeFormat;
                Convert.ToDateTime(text, provider);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same idea using Convert.ToDateTime with the current culture as-is; any exception turns
        /// into false.
        /// </summary>
        private bool dateTimevalidation(String text)
        {
            try
            {
                Convert.ToDateTime(text);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the type to use for a custom slot and the field name to query. It starts as
        /// string; a name equal to one of the Date1–Date4 resource strings becomes DateTime and one
        /// equal to Int1–Int9 becomes long. These resource comparisons are exact and
        /// case-sensitive.
        /// </summary>
        private Tuple<Type, string> validateFieldlabel(string customFieldlabel)
        {
            Type fieldType;
            fieldType = typeof(string);
            string testCustomFiledValue = customFieldlabel;
            if (testCustomFiledValue == Resources.Date1 || testCustomFiledValue == Resources.Date2
                || testCustomFiledValue == Resources.Date3 || testCustomFiledValue == Resources.Date4)
            {
                fieldType = typeof(DateTime);
            }
            // Only names that are not one of the Int resources scan the Personnel type
            // description, so a Date name keeps DateTime unless a UDF of the same name says
            // otherwise.
            if (  testCustomFiledValue == Resources.Int1
               || testCustomFiledValue == Resources.Int2
               || testCustomFiledValue == Resources.Int3
               || testCustomFiledValue == Resources.Int4
               || testCustomFiledValue == Resources.Int5
               || testCustomFiledValue == Resources.Int6
               || testCustomFiledValue == Resources.Int7
               || testCustomFiledValue == Resources.Int8
               || testCustomFiledValue == Resources.Int9)
            {
                fieldType = typeof(long);
            }
            else
            {
                IList<FieldDescriptor> fieldDescriptors = DataTypeService.Instance.GetTypeDescription(typeof(Personnel).FullName);
                foreach (FieldDescriptor fieldDecription in fieldDescriptors)
                {
                    // A UDF descriptor whose FieldName matches case-insensitively decides the
                    // type: DateTime, the listed integer names as long, Decimal as decimal,
                    // anything else string.
                    if ((fieldDecription.IsUdf) && (String.Compare(fieldDecription.FieldName, testCustomFiledValue, true) == 0))
                    {
                        try
                        {
                            if (fieldDecription.FieldTypeName == "System.DateTime")
                            {
                                fieldType = typeof(DateTime);
                            }
                            else if ((fieldDecription.FieldTypeName == "System.Int") || (fieldDecription.FieldTypeName == "System.Int64") || (fieldDecription.FieldTypeName == "System.Int32"))
                            {
                                fieldType = typeof(long);
                            }
                            else if (fieldDecription.FieldTypeName == "System.Decimal")
                            {
                                fieldType = typeof(decimal);
                            }
                            else
                            {
                                fieldType = typeof(string);
                            }
                            // The returned name takes the descriptor's own spelling; for example a
                            // configured p__badge can come back as P__Badge, and that spelling is
                            // what the query uses.
                            testCustomFiledValue = fieldDecription.FieldName;

                        }
                        catch
                        {

                        }
                    }
                }
            }
            // If nothing matched, the input name comes back unchanged with the type chosen so far.
            return new Tuple<Type,string>(fieldType,testCustomFiledValue);
        }
        #endregion

        /// <summary>
        /// Attaches the caller's key-up handler to the name and custom-slot text boxes; every call
        /// adds the handler again, so binding twice makes it fire twice per key press.
        /// </summary>
        public void BindKeyUp(KeyEventHandler keyUpHandler)
        {
            txtFirstName.KeyUp += keyUpHandler;
            txtMiddleName.KeyUp += keyUpHandler;
            txtLastName.KeyUp += keyUpHandler;
            txtName.KeyUp += keyUpHandler;
            txtText1.KeyUp += keyUpHandler;
            txtInt1.KeyUp += keyUpHandler;
        }

        /// <summary>
        /// Read the scanned ID data, search for matching personnel
        /// and offer to create a new personnel when none is found
        /// </summary>
        private void btnIDScan_Click(object sender, EventArgs e)
        {
            // The button is disabled while a scan is processed so a second click cannot start an
            // overlapping scan; the paths below re-enable it.
            btnIDScan.Enabled = false;
            string idscanmessage = string.Empty;
            idscanmessage = Convert.ToString(cbIDType.SelectedItem);
            DialogResult result;
            MessageBoxOptions options = 0;
            // The list index picks the document mapping in getXmlData.
            int idscantypeID = cbIDType.SelectedIndex;
            try
            {
                // Each scan first takes a badging-station license seat; when the increment reports
                // false, nothing else runs and the button is re-enabled at the end.
                bool licenseIncremnted = ProductLicenseClient.Instance.IncrementLicenseFeature("Badging_Stations",
                    Resources.LICENSE_SIMULTANEOUS_BADGING_STATIONS_IDSCAN,
                    Resources.LICENSE_SIMULTANEOUS_BADGING_STATIONS_CAPTION);

                if (licenseIncremnted)
                {
                    //Get the personnel data from id scan object which had created by xml data in camera control
                    idscanAttributelist = getXmlData(idscantypeID);
                    ServerResult fieldMappingserverResult = null;
                    if (idscanAttributelist.Count > 0)
                    {
                        // The query holds only attributes flagged for quick search; its WhereArgs
                        // are copied into an array because FindCollection takes object[].
                        QueryExpression query = GetIDScanQueryExpression(idscanAttributelist);
                        int queryargcount = query.WhereArgs.Count;
                        object[] argsArr = new object[queryargcount];
                        for (int i = 0; i < queryargcount; i++)
                        {
                            argsArr[i] = query.WhereArgs[i];
                        }

                        try
                        {
                           // When the server answers with a ServerResult rather than a collection,
                           // it is treated as a field-mapping fault: a message is shown and no
                           // search results are opened.
                           fieldMappingserverResult = ClientServerConnection.Instance.FindCollection(typeof(Personnel), query.WhereClause, argsArr) as ServerResult;
                           if (fieldMappingserverResult != null)
                           {
                               string idScanMessage = fieldMappingserverResult.Fault.Message;
                               int idScanErrocode = fieldMappingserverResult.Fault.FaultCode;
                                   if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                                   {
                                       options |= MessageBoxOptions.RtlReading;
                                   }
                                   var dialgResult = MessageBox.Show(Resources.IDScan_FieldMappingError);
                            }
                            else
                            {
                              // Otherwise the same clause and arguments are sent again, this time
                              // reading the result as a personnel collection.
                              IDataServiceCollection personnellist = ClientServerConnection.Instance.FindCollection(typeof(Personnel), query.WhereClause, argsArr) as IDataServiceCollection;

                              // No match: a modal dialog shows the scanned values for checking,
                              // the query is rebuilt from the values it returns, and the search
                              // runs once more.
                              if (personnellist.Count == 0 || personnellist == null)
                              {
                                  PersonnelDataVarifyEditIDScan idScannereditor = new PersonnelDataVarifyEditIDScan();
                                  idScannereditor.createLableTextBox(idscanAttributelist);
                                  idScannereditor.ShowDialog();

                                  searchingidscanAttributelist=idScannereditor.updateIdScanAttributeObject();
                                  query = GetIDScanQueryExpression(searchingidscanAttributelist);
                                  queryargcount = query.WhereArgs.Count;
                                  argsArr = new object[queryargcount];
                                  for (int i = 0; i < queryargcount; i++)
                                  {
                                      argsArr[i] = query.WhereArgs[i];
                                  }
                                  personnellist = ClientServerConnection.Instance.FindCollection(typeof(Personnel), query.WhereClause, argsArr) as IDataServiceCollection;

                                  // A match opens the query under the personnel browsing category,
                                  // without prompting, by adding it to the component registered
                                  // for the query type and running the view-current-tab verb.
                                  if (personnellist.Count > 0)
                                  {
                                      string _BrowsingCategoryName = string.Format(Resources.PersonnelCategory);
                                      IQuery retreivedQuery = Query.CreateQuery(_BrowsingCategoryName, query);

                                      retreivedQuery.PromptForQuery = false;
                                      IClientComponent component = ClientComponentsManager.GetComponent(retreivedQuery.GetType());
                                      if (component != null)
                                      {
                                          component.DataObjects.Add(retreivedQuery);
                                          component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor", null);
                                      }
                                  }
                                  else
                                  {
                                      if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                                      {
                                          options |= MessageBoxOptions.RtlReading;
                                      }

                                      // Still no match: the user is asked whether to create a new
                                      // person, and any answer other than No opens the prefilled
                                      // editor. That editor is filled from the original scan list,
                                      // not from the values edited in the dialog.
                                      result = MessageBox.Show(Resources.IDScan_CreateNewPersonnelMessage, Resources.IDSCAN_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, options);
                                      if (!result.Equals(DialogResult.No))
                                      {
                                          updateIdScanPersonnelEditor();
                                      }
                                  }
                              }

                              else
                              {
                                  // The first search already matched, so the results open directly
                                  // in the browsing component.
                                  string _BrowsingCategoryName = string.Format(Resources.PersonnelCategory);
                                  IQuery retreivedQuery = Query.CreateQuery(_BrowsingCategoryName, query);

                                  retreivedQuery.PromptForQuery = false;
                                  IClientComponent component = ClientComponentsManager.GetComponent(retreivedQuery.GetType());
                                  if (component != null)
                                  {
                                      component.DataObjects.Add(retreivedQuery);
                                      component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor", null);
                                  }
                              }
                            }
                        }
                        catch (Exception excep)
                        {
                            // Any failure while searching is shown with the UDF field-mapping hint
                            // and the button is re-enabled.
                            string test = excep.Message;
                            MessageBox.Show(test + " ," + Resources.IDScan_Error_UDFFieldMapping + MessageBoxButtons.OK);
                            btnIDScan.Enabled = true;
                        }
                    }
                    else
                    {
                        // Empty scan result: the button is re-enabled and the method returns
                        // before the final re-enable.
                        if (btnIDScan.Enabled == false)
                        {
                            btnIDScan.Enabled = true;
                        }

                        return;
                    }
                }
            }
            catch(Exception)
            {
            }

            // Reached after a completed search, after the inner catch, or after an exception
            // swallowed by the outer catch, such as a failing license call or malformed scanner
            // XML.
            btnIDScan.Enabled = true;
        }

        /// <summary>
        /// update the personnel object for create a personnel with id scan
        /// </summary>
        private void updateIdScanPersonnelEditor()
        {
            // Builds a new Personnel from idscanAttributelist and opens it in the edit form. Name
            // attributes map to fixed properties, PORTRAIT and SIGNATURE take their images from
            // the scanner buffers rather than from FieldValue, and every other attribute is routed
            // by its FieldType.
            Personnel personnel = ClientServerConnection.Instance.CreateObject(typeof(Personnel)) as Personnel;

            foreach (IDScannerAttribute idscan in idscanAttributelist)
            {
                if (idscan.FieldName == "FIRSTNAME")
                {
                    personnel.FirstName = idscan.FieldValue;
                }
                else if (idscan.FieldName == "LASTNAME")
                {
                    personnel.LastName = idscan.FieldValue;
                }
                else if (idscan.FieldName == "MIDDLENAME")
                {
                    personnel.MiddleName = idscan.FieldValue;
                }
                else if (idscan.FieldName == "PORTRAIT")
                {
                    // The decoded portrait is redrawn at its own size onto a fresh Bitmap, which
                    // is what updatePrimaryImage receives.
                    string imagebuffer = pCIDScanCommon.Portrait;
                    Image pImagevar;
                    pImagevar = GetImageFromBuffer(imagebuffer);
                    var bitmappPic = new Bitmap(pImagevar.Width, pImagevar.Height);
                    var graphics = Graphics.FromImage(bitmappPic);
                    graphics.DrawImage(pImagevar, 0, 0, pImagevar.Width, pImagevar.Height);

                    updatePrimaryImage(bitmappPic, personnel);
                }
                else if (idscan.FieldName == "SIGNATURE")
                {
                    // The signature goes through the same decode-and-redraw steps before being
                    // attached as a signature image.
                    string imagebuffer = pCIDScanCommon.Signature;
                    Image signatureimage;
                    signatureimage = GetImageFromBuffer(imagebuffer);
                    var bitmappPic = new Bitmap(signatureimage.Width, signatureimage.Height);
                    var graphics = Graphics.FromImage(bitmappPic);
                    graphics.DrawImage(signatureimage, 0, 0, signatureimage.Width, signatureimage.Height);
                    updateSignatureImage(bitmappPic, personnel);
                }
                else
                {
                    // Every other attribute is mapped by FieldType onto a Text, Date or UDF field;
                    // the same Personnel instance is returned.
                    personnel = setCustomField(idscan, personnel);

                }
            }

            // Uses the component registered for Personnel. The new-object context is the default
            // unless this control exposes a custom context through IContextExecutor.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(typeof(Personnel));
            ISelectedObjectContext newObjectContext = new NewObjectContext();
            IContextExecutor contextExecutor = this as IContextExecutor;

            if (contextExecutor != null)
            {
                newObjectContext = contextExecutor.CustomContext;
            }

            // The chosen context stays active only while the edit form is opened inside this using
            // block.
            using (new ContextActivator<ISelectedObjectContext>(newObjectContext))
            {
                try
                {
                    // A separate CreateObject for the component's object class acts as a check:
                    // only when it yields a data-service object is the component's selection
                    // replaced by the prefilled person and the edit form shown; otherwise an error
                    // names the responsible application server.
                    if (DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.CreateObject(clientComponent.ObjectClass)) != null)
                    {
                        clientComponent.DataObjects.Clear();
                        clientComponent.DataObjects.Add(personnel);
                        FormTemplate.DisplayEditForm(clientComponent, null);
                    }
                    else
                    {
                        MessageBoxOptions options = 0;
                        if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            options |= MessageBoxOptions.RtlReading;
                        }

                        var message = string.Format(Resources.NewVerbError, RouterUtilities.ResponsibleApplicationServer);
                        MessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (CommunicationException)
                {
                    MessageBoxOptions options = 0;
                    if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        options |= MessageBoxOptions.RtlReading;
                    }

                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Update the personnel object with Signature image
        /// </summary>
        private Personnel updateSignatureImage(Bitmap sigbt, Personnel idscanpersonnel)
        {
            // Attaches the signature as a JPEG-encoded primary signature image of the given
            // person, named uniquely among existing Images.
            ImageConverter converter = new ImageConverter();
            Image image = sigbt;
            MemoryStream ms = new MemoryStream();

            Bitmap bitmappPic = new Bitmap(image.Width, image.Height);
            Graphics graphics = Graphics.FromImage(bitmappPic);
            graphics.DrawImage(image, 0, 0, image.Width, image.Height);
            // The bytes are taken after Close; MemoryStream.ToArray still returns the buffer once
            // the stream is closed.
            image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            ms.Close();
            byte[] ImageArray = ms.ToArray();
            Bitmap btImage = new Bitmap(image);

            string id = idscanpersonnel.ObjectID.ToString();

            var signimage = idscanpersonnel.NewImage() as Images;
            signimage.Image = ImageArray;
            bool nameValid = false;
            string ImageFormat = Personnel.ImageFormatSignatureDefault;
            // The base name comes from the Personnel signature format filled with the signature
            // resource text and the person's ObjectID.
            string Imagename = string.Format(ImageFormat, Resources.Signature, idscanpersonnel.ObjectID.ToString());
            string whereClause = "Name = ?";
            int iterationcount = 1;

            try
            {
                // Looks up Images by Name and appends a suffix until no row matches. Suffixes
                // accumulate: if base name N is taken, N-1 is tried next, and if that is taken
                // too, N-1-2.
                while (!nameValid)
                {
                    IDataServiceCollection IdScancollection = null;

                    object[] osClassNameArgs = { Imagename };
                    IdScancollection = ClientServerConnection.Instance.FindCollection(typeof(Images), whereClause, osClassNameArgs, null, CollectionOptions.Paged | CollectionOptions.Finite) as IDataServiceCollection;
                    if (IdScancollection == null || IdScancollection.Count == 0)
                    {
                        nameValid = true;
                        break;
                    }
                    else
                    {
                        string appendValue = "-" + iterationcount.ToString();
                        Imagename += appendValue;
                        iterationcount += 1;
                    }
                }
            }
            catch (Exception)
            {
            }

            signimage.Name = Imagename;
            signimage.ParentClassType = typeof(Personnel);
            signimage.ParentID = idscanpersonnel.ObjectID;
            signimage.ImageType = ImageType.Signature;
            // The capture date is stored from the Personnel helper's UTC time without
            // milliseconds.
            DateTime captureTime = Personnel.UTCNowNoMilliseconds(true);
            DateTime localCaptureTime = captureTime.ToLocalTime();
            signimage.ImageCaptureDate = captureTime;
            signimage.Primary = true;
            // An image that fails the size check only triggers a warning; it stays attached and
            // the person is still returned.
            bool isImageValid = signimage.ValidateImageSize();
            if (!isImageValid)
            {
                MessageBoxOptions options = 0;
                if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    options |= MessageBoxOptions.RtlReading;
                }
                string message = Resources.ImageTooBig;
                MessageBox.Show(
                    message, Resources.Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return idscanpersonnel;
        }

        /// <summary>
        /// Get the exact image from image sream encode
        /// </summary>
        public Image GetImageFromBuffer(string imagebuffer)
        {

            // Turns a string of byte-valued characters into an Image. Each character is cast to
            // byte, keeping the low 8 bits of its UTF-16 code unit; for example U+00FF gives 0xFF
            // and U+0141 gives 0x41. A null buffer returns null.
            if (imagebuffer != null)
            {
                var ch = imagebuffer.ToCharArray();
                var test = new byte[ch.Length];
                for (int i = 0; i < ch.Length; i++)
                {
                    test[i] = (byte)ch[i];
                }
                byte[] imgBytes = test;
                var stream = new MemoryStream(imgBytes);
                Image image;
                // Image.FromStream needs its stream for the image's lifetime, so the result is
                // copied into an independent Bitmap before the stream image is disposed and the
                // stream closed.
                using (var streamImage = System.Drawing.Image.FromStream(stream))
                {
                    image = new Bitmap(streamImage);
                }
                stream.Close();
                return image;
            }
            return null;
        }

        /// <summary>
        /// Update the personnel object with Portrait image
        /// </summary>
        /// <returns>personnel</returns>
        private Personnel updatePrimaryImage(Image image, Personnel personnel)
        {
            // Attaches a portrait as a JPEG-encoded primary portrait image of the person, using
            // the same name-uniqueness loop as the signature.
            ImageConverter converter = new ImageConverter();
            Image img = image;

            MemoryStream ms = new MemoryStream();

            Bitmap bitmappPic = new Bitmap(img.Width, img.Height);
            Graphics graphics = Graphics.FromImage(bitmappPic);
            graphics.DrawImage(img, 0, 0, img.Width, img.Height);
            img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            ms.Close();
            byte[] ImageArray = ms.ToArray();

            var pano = personnel.NewImage() as Images;
            pano.Primary = true;
            pano.ParentClassType = typeof(Personnel);
            pano.ImageType = ImageType.Portrait;
            // The portrait's capture date is the local DateTime.Now, whereas the signature path
            // stores a UTC time.
            pano.ImageCaptureDate = DateTime.Now;
            pano.Image = ImageArray;
            string id = personnel.ObjectID.ToString();
            string ImageFormat = Personnel.ImageFormatPortaitDefault;
            // The name fills the portrait format with the portrait resource text, the ObjectID and
            // the running counter; for example, the first portrait of the session gets counter
            // value 0.
            string Imagename = string.Format(ImageFormat, Resources.Portrait, id, _numberInPortraitName++);
            bool nameValid = false;
            string whereClause = "Name = ?";
            int iterationcount = 1;
            try
            {
                // Same suffix loop as the signature: each taken name gets another -n appended, and
                // lookup failures leave the last tried name.
                while (!nameValid)
                {
                    IDataServiceCollection IdScancollection = null;

                    object[] osClassNameArgs = { Imagename };
                    IdScancollection
                        = ClientServerConnection.Instance.FindCollection(typeof(Images), whereClause,
                                                                                  osClassNameArgs, null,
                                                                              CollectionOptions.Paged | CollectionOptions.Finite) as IDataServiceCollection;
                    if (IdScancollection == null || IdScancollection.Count == 0)
                    {
                        nameValid = true;
                        break;
                    }
                    else
                    {
                        string appendValue = "-" + iterationcount.ToString();
                        Imagename += appendValue;
                        iterationcount += 1;
                    }
                }
            }
            catch (Exception)
            {
            }
            pano.Name = Imagename;
            return personnel;
        }

        /// <summary>
        /// Set Custom Fields of personnel object
        /// </summary>
        private Personnel setCustomField(IDScannerAttribute idscan, Personnel personnel)
        {
            // Copies one scanned value onto the Personnel property named by the attribute's
            // FieldType; unmatched types that do not contain UDF are ignored.
            bool isUDFField = idscan.FieldType.Contains("UDF");
            string s = isUDFField.ToString();
            // Text1–Text25 take the string as-is; FieldType matching is exact and case-sensitive.
            switch (idscan.FieldType)
            {
                case "Text1":
                    personnel.Text1 = idscan.FieldValue;
                    break;
                case "Text2":
                    personnel.Text2 = idscan.FieldValue;
                    break;
                case "Text3":
                    personnel.Text3 = idscan.FieldValue;
                    break;
                case "Text4":
                    personnel.Text4 = idscan.FieldValue;
                    break;
                case "Text5":
                    personnel.Text5 = idscan.FieldValue;
                    break;
                case "Text6":
                    personnel.Text6 = idscan.FieldValue;
                    break;
                case "Text7":
                    personnel.Text7 = idscan.FieldValue;
                    break;
                case "Text8":
                    personnel.Text8 = idscan.FieldValue;
                    break;
                case "Text9":
                    personnel.Text9 = idscan.FieldValue;
                    break;
                case "Text10":
                    personnel.Text10 = idscan.FieldValue;
                    break;
                case "Text11":
                    personnel.Text11 = idscan.FieldValue;
                    break;
                case "Text12":
                    personnel.Text12 = idscan.FieldValue;
                    break;
                case "Text13":
                    personnel.Text13 = idscan.FieldValue;
                    break;
                case "Text14":
                    personnel.Text14 = idscan.FieldValue;
                    break;
                case "Text15":
                    personnel.Text15 = idscan.FieldValue;
                    break;
                case "Text16":
                    personnel.Text16 = idscan.FieldValue;
                    break;
                case "Text17":
                    personnel.Text17 = idscan.FieldValue;
                    break;
                case "Text18":
                    personnel.Text18 = idscan.FieldValue;
                    break;
                case "Text19":
                    personnel.Text19 = idscan.FieldValue;
                    break;
                case "Text20":
                    personnel.Text20 = idscan.FieldValue;
                    break;
                case "Text21":
                    personnel.Text21 = idscan.FieldValue;
                    break;
                case "Text22":
                    personnel.Text22 = idscan.FieldValue;
                    break;
                case "Text23":
                    personnel.Text23 = idscan.FieldValue;
                    break;
                case "Text24":
                    personnel.Text24 = idscan.FieldValue;
                    break;
                case "Text25":
                    personnel.Text25 = idscan.FieldValue;
                    break;
                // Date1–Date4 are set only for non-empty values; Convert.ToDateTime uses the
                // current culture and throws FormatException on unparseable text, which is not
                // caught here.
                case "Date1":
                    if (idscan.FieldValue.Length > 0)
                    {
                        personnel.Date1 = Convert.ToDateTime(idscan.FieldValue);
                    }
                    break;
                case "Date2":
                    if (idscan.FieldValue.Length > 0)
                    {
                        personnel.Date2 = Convert.ToDateTime(idscan.FieldValue);
                    }
                    break;
                case "Date3":
                    if (idscan.FieldValue.Length > 0)
                    {
                        personnel.Date3 = Convert.ToDateTime(idscan.FieldValue);
                    }
                    break;
                case "Date4":
                    if (idscan.FieldValue.Length > 0)
                    {
                        personnel.Date4 = Convert.ToDateTime(idscan.FieldValue);
                    }
                    break;
                   // A FieldType containing UDF, case-sensitively, is resolved against the
                   // Personnel type description in setUDFFieldValues.
                   default:
                    if (idscan.FieldType.Contains("UDF"))
                    {
                        setUDFFieldValues(idscan, personnel);
                    }
                    break;
            }
            return personnel;
        }

        /// <summary>
        /// Set UDF Field Values to personnel
        /// </summary>
        private void setUDFFieldValues(IDScannerAttribute idscan, Personnel personnel)
        {
            // Writes the scanned value to every UDF whose FieldName equals the attribute's
            // FieldType, ignoring case: DateTime UDFs get the value parsed with the current
            // culture, all others get the raw string.
            IList<FieldDescriptor> fieldDescriptors = DataTypeService.Instance.GetTypeDescription(typeof(Personnel).FullName);
            foreach (FieldDescriptor fieldDecription in fieldDescriptors)
            {
                if ((fieldDecription.IsUdf) && (String.Compare(fieldDecription.FieldName, idscan.FieldType, true) == 0))
                {
                    try
                    {
                        if (fieldDecription.FieldTypeName == "System.DateTime")
                        {
                            DateTime testdate = DateTime.Parse(idscan.FieldValue, Thread.CurrentThread.CurrentCulture.DateTimeFormat);
                            personnel.SetIntrinsicID(fieldDecription.FieldName, testdate);
                        }
                        else
                        {
                            personnel.SetIntrinsicID(fieldDecription.FieldName, idscan.FieldValue);
                        }

                    }
                    catch (Exception exp)
                    {
                        string message = exp.Message;
                        MessageBox.Show(message);
                    }
                }
            }
        }
        /// <summary>
        /// Get XMLString from the ID scanner and parse that XML to IDscannerAttribute list
        /// </summary>
        /// <returns>List<IDScannerAttribute></returns>
        private List<IDScannerAttribute> getXmlData(int idScantype)
        {
            // Reads the scanner's XML for the chosen document type and flattens it into
            // attributes; an empty list is returned whenever the scanner answers with a status
            // code instead of XML.
            DialogResult result;
            MessageBoxOptions options = 0;
            List<IDScannerAttribute> pListattributes = new List<IDScannerAttribute>();
            int SelectedIDFormat = idScantype;
            int pstype = 0;

            string IdBinding = "PassportMapping";
            // Index 0 passes 3 to the scanner and reads the DriverLicenceMapping element; any
            // other index passes 4 and reads PassportMapping.
            if (SelectedIDFormat == 0)
            {
                pstype = 3;
                IdBinding = "DriverLicenceMapping";
            }
            else
            {
                pstype = 4;

            }

            if (pCIDScanCommon != null)
            {
                string xmlString = string.Empty;
                xmlString = pCIDScanCommon.GetXMLString(pstype);
                // The reply 0 returns an empty list without a message; 1, 2, 3 and 4 each show
                // their own resource message and also return an empty list.
                if (!xmlString.Equals("0"))
                {
                    if (xmlString.Equals("1"))
                    {
                        if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            options |= MessageBoxOptions.RtlReading;
                        }

                        result = MessageBox.Show(Resources.IDSCAN_NODATA_ERRORMessage, Resources.IDSCAN_NODATAFound_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, options);
                    }
                    else if (xmlString.Equals("2"))
                    {
                        if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            options |= MessageBoxOptions.RtlReading;
                        }

                        result = MessageBox.Show(Resources.IDSCAN_FieldMapping_NODATAFound_ErrorMessage, Resources.IDSCAN_FieldMapping_NODATAFound_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, options);
                    }
                    else if (xmlString.Equals("3"))
                    {
                        if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            options |= MessageBoxOptions.RtlReading;
                        }

                        result = MessageBox.Show(Resources.IDScan_SDK_Error, Resources.IDScan_SDK_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, options);
                    }
                    else if (xmlString.Equals("4"))
                    {
                        if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            options |= MessageBoxOptions.RtlReading;
                        }

                        result = MessageBox.Show(Resources.IDScan_Connection_Error, Resources.IDScan_Connection_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, options);
                    }
                    else
                    {
                        // Any other reply is parsed as XML; malformed XML throws from LoadXml, and
                        // that exception is swallowed by the outer catch in btnIDScan_Click.
                        var xmlDoc = new System.Xml.XmlDocument();
                        xmlDoc.LoadXml(xmlString);
                        // Selects mapping elements under the document node, so only a root element
                        // of that name is read. Each of its child elements becomes one attribute:
                        // the element name is FieldName, its first child's name is FieldType and
                        // text FieldValue, and its last child's text is QuickSearchValue.
                        foreach (System.Xml.XmlNode child in xmlDoc.SelectNodes(IdBinding))
                        {
                            foreach (System.Xml.XmlNode node in child.ChildNodes)
                            {
                                IDScannerAttribute attribute = new IDScannerAttribute();
                                attribute.FieldName = node.Name;
                                attribute.FieldType = node.FirstChild.Name;
                                attribute.FieldValue = node.FirstChild.InnerText;
                                attribute.QuickSearchValue = node.LastChild.InnerText;
                                // For example, FIRSTNAME containing Text3 with text Ann followed
                                // by a flag element with text 1 gives FieldName FIRSTNAME,
                                // FieldType Text3, FieldValue Ann and QuickSearchValue 1.
                                pListattributes.Add(attribute);
                            }
                        }
                    }
                }
            }
            return pListattributes;
        }

        /// <summary>
        /// Create Query for idscanner with field values
        /// </summary>
        public QueryExpression GetIDScanQueryExpression(List<IDScannerAttribute> idscan)
        {
            // Builds an AND-joined Personnel query from scanned attributes whose QuickSearchValue
            // is exactly 1; attributes with names not listed below, such as PORTRAIT, add nothing.
            CriteriaOperator criteriaOp = CriteriaOperator.None;

            QueryExpression qe = new QueryExpression(typeof(Personnel));

            foreach (IDScannerAttribute idscanobject in idscan)
            {
                if (idscanobject.QuickSearchValue == "1")
                {
                    QueryOperator queryOpr;
                    // Equals is used when FieldType is Date1–Date4 and Contains otherwise.
                    if (idscanobject.FieldType == "Date1" || idscanobject.FieldType == "Date2"
                        || idscanobject.FieldType == "Date3" || idscanobject.FieldType == "Date4")
                    {
                        queryOpr = QueryOperator.Equals;
                    }
                    else
                    {
                        queryOpr = QueryOperator.Contains;
                    }
                    string value = string.Empty;
                    // The three name attributes always query the fixed FirstName, MiddleName and
                    // LastName properties, whatever their FieldType says; for example FIRSTNAME
                    // Ann flagged 1 and LASTNAME Lee flagged 0 give only FirstName contains Ann.
                    if (idscanobject.FieldName == "FIRSTNAME")
                    {
                        qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "FirstName", queryOpr, idscanobject.FieldValue));
                        criteriaOp = CriteriaOperator.And;

                    }
                    if (idscanobject.FieldName == "MIDDLENAME")
                    {
                        qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "MiddleName", queryOpr, idscanobject.FieldValue));
                        criteriaOp = CriteriaOperator.And;

                    }
                    if (idscanobject.FieldName == "LASTNAME")
                    {
                        qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), "LastName", queryOpr, idscanobject.FieldValue));
                        criteriaOp = CriteriaOperator.And;

                    }

                    // A date of birth mapped to a UDF is queried only if
                    // validateIdScanAttributeType accepts it, and then with Equals on the scanned
                    // string. When that check fails the attribute adds no criterion.
                    // DateTime.Parse here can still throw for text the check accepted, and that
                    // exception propagates.
                    if (idscanobject.FieldName == "DATEOFBIRTH")
                    {
                        if (idscanobject.FieldType.Contains("UDF"))
                        {
                            bool Result = validateIdScanAttributeType(idscanobject);
                            if (Result)
                            {
                                DateTime dateToPass = DateTime.Parse((idscanobject.FieldValue).ToString(), Thread.CurrentThread.CurrentCulture.DateTimeFormat);
                                if (idscanobject.FieldValue.Length == 0)
                                {
                                    idscanobject.FieldValue = null;
                                }
                                else
                                {
                                    idscanobject.FieldValue = idscanobject.FieldValue;
                                }
                                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, QueryOperator.Equals, idscanobject.FieldValue));
                                criteriaOp = CriteriaOperator.And;

                            }

                        }
                        else
                        {
                            // The non-UDF path queries the field named by FieldType, turning an
                            // empty value into a null criterion value.
                            value = idscanobject.FieldValue;
                            if (value.Length == 0)
                            {
                                value = null;
                            }
                            else
                            {
                                value = idscanobject.FieldValue;
                            }

                            qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, queryOpr, value));
                            criteriaOp = CriteriaOperator.And;
                        }
                    }

                    // The licence number and the remaining scalar attributes all use the same
                    // pattern: FieldType names the queried field and an empty value becomes null.
                    if (idscanobject.FieldName == "LICENSEID")
                    {
                       
                            value = idscanobject.FieldValue;
                            if (value.Length == 0)
                            {
                                value = null;
                            }
                            else
                            {
                                value = idscanobject.FieldValue;
                            }

                            qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, queryOpr, value));
                            criteriaOp = CriteriaOperator.And;
                        
                    }

                    if (idscanobject.FieldName == "PASSPORTNUMBER")
                    {

                        value = idscanobject.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = idscanobject.FieldValue;
                        }
                        qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, queryOpr, value));
                        criteriaOp = CriteriaOperator.And;
                    }
                    // Expiration and issue dates follow the date-of-birth rules: UDF mappings must
                    // pass the date check and use Equals, others use the chosen operator.
                    if (idscanobject.FieldName == "EXPIRATIONDATE")
                    {
                        if (idscanobject.FieldType.Contains("UDF"))
                        {
                            bool Result = validateIdScanAttributeType(idscanobject);
                            if (Result)
                            {
                                DateTime dateToPass = DateTime.Parse((idscanobject.FieldValue).ToString(), Thread.CurrentThread.CurrentCulture.DateTimeFormat);
                                if (idscanobject.FieldValue.Length == 0)
                                {
                                    idscanobject.FieldValue = null;
                                }
                                else
                                {
                                    idscanobject.FieldValue = idscanobject.FieldValue;
                                }

                                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, QueryOperator.Equals, idscanobject.FieldValue));
                                criteriaOp = CriteriaOperator.And;
                            }
                        }
                        else
                        {
                            value = idscanobject.FieldValue;
                            if (value.Length == 0)
                            {
                                value = null;
                            }
                            else
                            {
                                value = idscanobject.FieldValue;
                            }

                            qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, queryOpr, value));
                            criteriaOp = CriteriaOperator.And;

                        }


                    }
                    if (idscanobject.FieldName == "ISSUEDATE")
                    {
                        if (idscanobject.FieldType.Contains("UDF"))
                        {
                            bool Result = validateIdScanAttributeType(idscanobject);
                            if (Result)
                            {
                                DateTime dateToPass = DateTime.Parse((idscanobject.FieldValue).ToString(), Thread.CurrentThread.CurrentCulture.DateTimeFormat);
                                if (idscanobject.FieldValue.Length == 0)
                                {
                                    idscanobject.FieldValue = null;
                                }
                                else
                                {
                                    idscanobject.FieldValue = idscanobject.FieldValue;
                                }
                                qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, QueryOperator.Equals, idscanobject.FieldValue));
                                criteriaOp = CriteriaOperator.And;
                            }
                        }
                        else
                        {
                            value = idscanobject.FieldValue;
                            if (value.Length == 0)
                            {
                                value = null;
                            }
                            else
                            {
                                value = idscanobject.FieldValue;
                            }

                            qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, queryOpr, value));
                            criteriaOp = CriteriaOperator.And;

                        }
                    }
                    if (idscanobject.FieldName == "COUNTRY")
                    {

                        value = idscanobject.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = idscanobject.FieldValue;
                        }

                        qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, queryOpr, value));
                        criteriaOp = CriteriaOperator.And;

                    }
                    if (idscanobject.FieldName == "SEX")
                    {
                        value = idscanobject.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = idscanobject.FieldValue;
                        }

                        qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, queryOpr, value));
                        criteriaOp = CriteriaOperator.And;

                    }
                    if (idscanobject.FieldName == "RESTRICTION")
                    {
                        value = idscanobject.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = idscanobject.FieldValue;
                        }

                        qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, queryOpr, value));
                        criteriaOp = CriteriaOperator.And;

                    }
                    if (idscanobject.FieldName == "CLASS")
                    {
                        value = idscanobject.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = idscanobject.FieldValue;
                        }

                        qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, queryOpr, value));
                        criteriaOp = CriteriaOperator.And;

                    }
                    if (idscanobject.FieldName == "ADDRESS")
                    {
                        value = idscanobject.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = idscanobject.FieldValue;
                        }

                        qe.AppendCriteria(new CriteriaExpression(criteriaOp, typeof(Personnel), idscanobject.FieldType, queryOpr, value));
                        criteriaOp = CriteriaOperator.And;

                    }
                }
            }
            return qe;
        }

        /// <summary>
        /// Validate configured field validation for idscaner data
        /// </summary>
        /// <returns>true or false</returns>
        private bool validateIdScanAttributeType(IDScannerAttribute idscanobject)
        {
            // Returns true only when a UDF descriptor matching FieldType, ignoring case, exists
            // and the value is non-empty and accepted by Convert.ToDateTime; with no matching UDF
            // the result is false.
            IList<FieldDescriptor> fieldDescriptors = DataTypeService.Instance.GetTypeDescription(typeof(Personnel).FullName);
            bool canMove = false;
            foreach (var fieldDecription in fieldDescriptors)
            {
                if (   (fieldDecription.IsUdf) 
                    && (String.Compare(fieldDecription.FieldName, idscanobject.FieldType, true) == 0))
                {
                    try
                    {
                        if (idscanobject.FieldValue.Length > 0)
                        {
                            DateTime test = Convert.ToDateTime(idscanobject.FieldValue);
                            canMove = true;
                        }
                        else
                        {
                            canMove = false;
                        }

                    }
                    catch (Exception exp)
                    {
                        string message = exp.Message;
                        MessageBox.Show(message + Resources.IDScan_Error_UDFFieldMapping);
                    }
                }
            }
            return canMove;
        }

        /// <summary>
        /// On explicit disposal the designer container is released before the base class disposes
        /// the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelCustomQuickSearch));
            this.cbCheckedIn = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMiddleName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbTemplate = new System.Windows.Forms.CheckBox();
            this.cbPersonnelType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbCanHost = new System.Windows.Forms.CheckBox();
            this.cbCanApproveRequests = new System.Windows.Forms.CheckBox();
            this.cbCanSubmitRequests = new System.Windows.Forms.CheckBox();
            this.lblText1 = new System.Windows.Forms.Label();
            this.lblnt1 = new System.Windows.Forms.Label();
            this.txtText1 = new System.Windows.Forms.TextBox();
            this.txtInt1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnIDScan = new System.Windows.Forms.Button();
            this.cbIDType = new System.Windows.Forms.ComboBox();
            this.txtEmailAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbOnWatchList = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbCheckedIn
            // 
            resources.ApplyResources(this.cbCheckedIn, "cbCheckedIn");
            this.cbCheckedIn.Checked = true;
            this.cbCheckedIn.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbCheckedIn.Name = "cbCheckedIn";
            this.cbCheckedIn.ThreeState = true;
            this.cbCheckedIn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtFirstName
            // 
            resources.ApplyResources(this.txtFirstName, "txtFirstName");
            this.txtFirstName.Name = "txtFirstName";
            // 
            // txtLastName
            // 
            resources.ApplyResources(this.txtLastName, "txtLastName");
            this.txtLastName.Name = "txtLastName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtMiddleName
            // 
            resources.ApplyResources(this.txtMiddleName, "txtMiddleName");
            this.txtMiddleName.Name = "txtMiddleName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbTemplate
            // 
            resources.ApplyResources(this.cbTemplate, "cbTemplate");
            this.cbTemplate.Name = "cbTemplate";
            this.cbTemplate.ThreeState = true;
            this.cbTemplate.UseVisualStyleBackColor = true;
            // 
            // cbPersonnelType
            // 
            resources.ApplyResources(this.cbPersonnelType, "cbPersonnelType");
            this.cbPersonnelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPersonnelType.FormattingEnabled = true;
            this.cbPersonnelType.Name = "cbPersonnelType";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cbCanHost
            // 
            resources.ApplyResources(this.cbCanHost, "cbCanHost");
            this.cbCanHost.Checked = true;
            this.cbCanHost.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbCanHost.Name = "cbCanHost";
            this.cbCanHost.ThreeState = true;
            this.cbCanHost.UseVisualStyleBackColor = true;
            // 
            // cbCanApproveRequests
            // 
            this.cbCanApproveRequests.Checked = true;
            this.cbCanApproveRequests.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            resources.ApplyResources(this.cbCanApproveRequests, "cbCanApproveRequests");
            this.cbCanApproveRequests.Name = "cbCanApproveRequests";
            this.cbCanApproveRequests.ThreeState = true;
            this.cbCanApproveRequests.UseVisualStyleBackColor = true;
            // 
            // cbCanSubmitRequests
            // 
            this.cbCanSubmitRequests.Checked = true;
            this.cbCanSubmitRequests.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            resources.ApplyResources(this.cbCanSubmitRequests, "cbCanSubmitRequests");
            this.cbCanSubmitRequests.Name = "cbCanSubmitRequests";
            this.cbCanSubmitRequests.ThreeState = true;
            this.cbCanSubmitRequests.UseVisualStyleBackColor = true;
            // 
            // lblText1
            // 
            resources.ApplyResources(this.lblText1, "lblText1");
            this.lblText1.Name = "lblText1";
            // 
            // lblnt1
            // 
            resources.ApplyResources(this.lblnt1, "lblnt1");
            this.lblnt1.Name = "lblnt1";
            // 
            // txtText1
            // 
            resources.ApplyResources(this.txtText1, "txtText1");
            this.txtText1.Name = "txtText1";
            // 
            // txtInt1
            // 
            resources.ApplyResources(this.txtInt1, "txtInt1");
            this.txtInt1.Name = "txtInt1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnIDScan);
            this.groupBox1.Controls.Add(this.cbIDType);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnIDScan
            // 
            resources.ApplyResources(this.btnIDScan, "btnIDScan");
            this.btnIDScan.Name = "btnIDScan";
            this.btnIDScan.UseVisualStyleBackColor = true;
            this.btnIDScan.Click += new System.EventHandler(this.btnIDScan_Click);
            // 
            // cbIDType
            // 
            this.cbIDType.FormattingEnabled = true;
            this.cbIDType.Items.AddRange(new object[] {
            resources.GetString("cbIDType.Items"),
            resources.GetString("cbIDType.Items1")});
            resources.ApplyResources(this.cbIDType, "cbIDType");
            this.cbIDType.Name = "cbIDType";
            // 
            // txtEmailAddress
            // 
            resources.ApplyResources(this.txtEmailAddress, "txtEmailAddress");
            this.txtEmailAddress.Name = "txtEmailAddress";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cbOnWatchList
            // 
            this.cbOnWatchList.Checked = true;
            this.cbOnWatchList.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            resources.ApplyResources(this.cbOnWatchList, "cbOnWatchList");
            this.cbOnWatchList.Name = "cbOnWatchList";
            this.cbOnWatchList.ReadOnlyProperty = false;
            this.cbOnWatchList.ThreeState = true;
            this.cbOnWatchList.UseVisualStyleBackColor = true;
            // 
            // PersonnelCustomQuickSearch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbOnWatchList);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtText1);
            this.Controls.Add(this.txtInt1);
            this.Controls.Add(this.lblnt1);
            this.Controls.Add(this.lblText1);
            this.Controls.Add(this.cbCanSubmitRequests);
            this.Controls.Add(this.cbCanApproveRequests);
            this.Controls.Add(this.cbCanHost);
            this.Controls.Add(this.cbPersonnelType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbTemplate);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMiddleName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbCheckedIn);
            this.Name = "PersonnelCustomQuickSearch";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
