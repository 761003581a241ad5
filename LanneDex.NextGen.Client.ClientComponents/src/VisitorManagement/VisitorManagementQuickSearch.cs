/*
 * A quick-search panel for visits. It turns the entered visit ID, visit name, host name, visitor
 * name, date choice and template state into a QueryExpression over Visit, and it can also start a
 * search from an ID-scanner read. GetQueryExpression reads each field in a fixed order and passes
 * a CriteriaOperator along, so the first criterion gets None and later ones get And.
 * AddDateCriteria appends a bracketed test on VisitStart and VisitEnd. On the scan path,
 * btnIDScan_Click checks a license feature, gets IDScannerAttribute items from getXmlData, builds
 * a Personnel query with GetIDScanQueryExpression and passes it to a client component's view verb.
 * The one CIDScanCommon instance serves both the constructor's SDK check and getXmlData.
 */
using LanneDex.NextGen.Client.ClientComponents.Personnel;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using LanneDex.NextGen.Client.ClientComponents.License;
using System.Globalization;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;

    /// <summary>
    /// Implement a quick search interface for visits
    /// </summary>
    public partial class VisitorManagementQuickSearch : UserControl, ICustomQuickSearch
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this helper already exists when
        /// displayIDScannerComponent asks whether the SDK is installed. getXmlData later reads scan
        /// data through this same instance.
        /// </summary>
        private CIDScanCommonLib.CIDScanCommon pCIDScanCommon = new CIDScanCommonLib.CIDScanCommon();
        
        /// <summary>
        /// InitializeComponent must run first because every step below uses the designer-created
        /// controls. The steps are: fill the date list, select the first ID type, then hide the
        /// scanner controls when the SDK is absent.
        /// </summary>
        public VisitorManagementQuickSearch() : base()
        {
             InitializeComponent();

            // GetQueryExpression and cbDateSelection_SelectionChangeCommitted both cast
            // SelectedItem to KeyValuePair<string, dateTypes>. Every item added to this combo box
            // must therefore be of exactly that type, or those casts throw InvalidCastException.
            if (!DesignMode)
            {
                // this is in code since all other usercontrols in client components are inserted using the designer
                // this is only going to be on one place so really doesn't need true i18n
                cbDateSelectionType.Items.Add(new KeyValuePair<string, dateTypes>("", dateTypes.None));
                // The entry added just before this has an empty key and maps to dateTypes.None, so
                // choosing it adds no date criteria. The remaining entries take localized display
                // text from the resources and keep the same order as the enum.
                cbDateSelectionType.Items.Add(new KeyValuePair<string, dateTypes>(Properties.Resources.VisitDateTypeToday, dateTypes.Today));
                cbDateSelectionType.Items.Add(new KeyValuePair<string, dateTypes>(Properties.Resources.VisitDateTypeTomorrow, dateTypes.Tomorrow));
                cbDateSelectionType.Items.Add(new KeyValuePair<string, dateTypes>(Properties.Resources.VisitDateTypeThisWeek, dateTypes.ThisWeek));
                cbDateSelectionType.Items.Add(new KeyValuePair<string, dateTypes>(Properties.Resources.VisitDateTypeNextWeek, dateTypes.NextWeek));
                cbDateSelectionType.Items.Add(new KeyValuePair<string, dateTypes>(Properties.Resources.VisitDateTypeSpecifiedDay, dateTypes.OnSpecifiedDay));
                cbDateSelectionType.Items.Add(new KeyValuePair<string, dateTypes>(Properties.Resources.VisitDateTypeBetweenDays, dateTypes.BetweenSpecifiedDays));
                // DisplayMember "Key" shows the localized text and ValueMember "Value" exposes the
                // enum. The rest of the class reads the enum by casting SelectedItem, not through
                // SelectedValue.
                cbDateSelectionType.DisplayMember = "Key";
                cbDateSelectionType.ValueMember = "Value";
                // Index 0 is the empty None entry, so a new control searches with no date limit.
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // pickers and date labels keep their designer visibility until the user commits a
                // choice.
                cbDateSelectionType.SelectedIndex = 0;
            }
            // cbIDType holds two items read from the resources. getXmlData treats index 0 as the
            // DriverLicenceMapping XML element and any other index as PasssportMapping.
            cbIDType.SelectedIndex = 0;
            displayIDScannerComponent();
        }

        /// <summary>
        /// Hides the scanner group box, the scan button and the ID type list when the SDK check
        /// returns false. It runs only from the constructor, so an SDK installed later shows up
        /// only in a newly created control.
        /// </summary>
        private void displayIDScannerComponent()
        {
            if (!pCIDScanCommon.bIsIDScannerSDKInstalled())
            {
                groupBox1.Hide();
                this.btnIDScan.Hide();
                this.cbIDType.Hide();
            }
        }

        /// <summary>
        /// Returns a QueryExpression based on the criteria entered in the QuickSearch control.
        /// </summary>
        /// <returns></returns>
        public QueryExpression GetQueryExpression()
        {
            // nextOp holds the join for the next criterion: None while nothing has been appended,
            // And afterwards. Every branch that appends a top-level criterion sets it to And. The
            // order of the branches below therefore decides which criterion carries None.
            CriteriaOperator nextOp = CriteriaOperator.None;
            QueryExpression expression = new QueryExpression(typeof(Visit));

             // A visit ID that is blank, or that fails int.TryParse (for example "12a", or a
             // number larger than Int32.MaxValue), adds no criterion and leaves nextOp unchanged.
             // The other fields still filter.
             if (!string.IsNullOrWhiteSpace(tbVisitID.Text))
            {
                int visitID = 0;

                if (int.TryParse(tbVisitID.Text, out visitID))
                {
                    // Matches the visit's ObjectID exactly, so this is the only criterion here
                    // that uses Equals instead of Contains.
                    expression.AppendCriteria(new CriteriaExpression(nextOp, typeof(Visit), "ObjectID", QueryOperator.Equals, visitID));
                   nextOp = CriteriaOperator.And;
            }
            }
            // If the user has entered a value in the Visit Name field
            if (!string.IsNullOrWhiteSpace(tbVisitName.Text))
            {
                // A substring match on the visit name. It is joined with And unless it is the
                // first criterion appended.
                expression.AppendCriteria(new CriteriaExpression(nextOp, typeof(Visit),
                                                                "Name", QueryOperator.Contains, tbVisitName.Text));

                nextOp = CriteriaOperator.And;
            }

            // If the user has entered a value in the Host Name field
            if (!string.IsNullOrWhiteSpace(tbHostName.Text))
            {
                // The host criteria are placed between CriteriaExpression(true) and
                // CriteriaExpression(false) entries. The first criterion inside that pair uses
                // None because it starts the pair. The pair matches Personnel whose Name contains
                // the text and whose CanHost flag is true.
                expression.AppendCriteria(new CriteriaExpression(true));
                expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.None, typeof(Personnel),
                                                                "Name", QueryOperator.Contains, tbHostName.Text));

                // CanHost = true keeps only people marked as able to host. A name typed here does
                // not match Personnel who lack that flag.
                expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(Personnel),
                                                                "CanHost", QueryOperator.Equals, true));

                // Closes the pair opened by CriteriaExpression(true) above. After it, nextOp
                // switches to And for whatever follows.
                expression.AppendCriteria(new CriteriaExpression(false));

                nextOp = CriteriaOperator.And;
            }

            // if the user has entered a value in the visitor Name field
            if (!string.IsNullOrWhiteSpace(tbVisitorName.Text))
            {
                // The visitor criterion is on Personnel.Name with Contains, like the host name
                // criterion, but it is built with CriteriaOperator.None rather than nextOp.
                CriteriaExpression visitorNameExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel),
                                                                "Name", QueryOperator.Contains, tbVisitorName.Text);
                // Appends "*" to the table name. The host criteria above keep the plain Personnel
                // table name. Every Personnel criterion built by GetIDScanQueryExpression uses the
                // same "*" suffix.
                visitorNameExpression.TableName = visitorNameExpression.TableName + "*";

                expression.AppendCriteria(visitorNameExpression);

                nextOp = CriteriaOperator.And;
            }

            // get the date and add any requried criteria
            var kvp = (KeyValuePair<string, dateTypes>)cbDateSelectionType.SelectedItem;
            // Each date case replaces nextOp with the And returned by AddDateCriteria, so the
            // template criterion after the switch joins with And. The None case leaves nextOp as
            // it was.
            switch (kvp.Value)
            {
                case dateTypes.Today:
                    // A single day is passed; AddDateCriteria widens it to 00:00:00 through
                    // 23:59:59 of the current day.
                    nextOp = AddDateCriteria(nextOp, expression, DateTime.Now);
                    break;
                case dateTypes.Tomorrow:
                    // AddDays(1) on now, then trimmed to the whole of the following day by
                    // AddDateCriteria.
                    nextOp = AddDateCriteria(nextOp, expression, DateTime.Now.AddDays(1));
                    break;
                case dateTypes.ThisWeek:
                    {
                        DateTime end;
                        // GetWeekStartEnd returns the first day of the current week and sets end
                        // six days later. Both keep the current time of day, which AddDateCriteria
                        // strips.
                        DateTime start = GetWeekStartEnd(DateTime.Now, out end);
                        nextOp = AddDateCriteria(nextOp, expression, start, end);
                    }
                    break;
                case dateTypes.NextWeek:
                    {
                        DateTime end;
                        // Adding seven days to now always lands in the following week, whatever
                        // today's weekday is, so the same helper gives next week's bounds.
                        DateTime start = GetWeekStartEnd(DateTime.Now.AddDays(7), out end);
                        nextOp = AddDateCriteria(nextOp, expression, start, end);
                    }
                    break;
                case dateTypes.OnSpecifiedDay:
                    // Only the start picker is read for a single day. dtVisitEnding is ignored
                    // even if it still holds a value.
                    nextOp = AddDateCriteria(nextOp, expression, dtVisitStarting.Value);
                    break;
                case dateTypes.BetweenSpecifiedDays:
                    // Both picker values go through AddDateCriteria, which drops the start's time
                    // and moves the end to 23:59:59. Picking the same date in both pickers covers
                    // that one whole day.
                    nextOp = AddDateCriteria(nextOp, expression, dtVisitStarting.Value, dtVisitEnding.Value);
                    break;
                case dateTypes.None:
                default:
                    break;
            }

            // Indeterminate adds nothing. Checked adds Template = true and Unchecked adds Template
            // = false, joined with the current nextOp.
            if (cbTemplate.CheckState != CheckState.Indeterminate)
            {
                expression.AppendCriteria(new CriteriaExpression(nextOp, typeof(Visit), "Template", QueryOperator.Equals, cbTemplate.Checked));
            }

            // When no field is filled, the date choice is None and the check box is indeterminate,
            // the expression holds no criteria at all.
            return expression;
        }

        private DateTime GetWeekStartEnd(DateTime dayInWeek, out DateTime end)
        {
            // Reads the UI culture, not CurrentCulture, so the week boundary follows the display
            // language setting.
            DayOfWeek firstDayInWeek = System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.FirstDayOfWeek;

            // roll the week date back to the first day of the week (monday in norway)
            int daysIntoWeek = ((int)dayInWeek.DayOfWeek - (int)firstDayInWeek + 7) % 7;
            // Example: with Monday (1) as first day and a Sunday (0) as dayInWeek, the offset is
            // (0 - 1 + 7) % 7 = 6. Start is then six days back, on Monday, and end is start plus
            // 6, the Sunday. With Sunday first and a Wednesday (3), the offset is (3 - 0 + 7) % 7
            // = 3. The + 7 keeps the left side non-negative, because C# % keeps the sign of the
            // dividend.
            DateTime start = dayInWeek.AddDays(-daysIntoWeek);

            // end is the last day of the week. AddDateCriteria then moves it to 23:59:59 of
            // that day.
            end = start.AddDays(6);

            // start and end carry dayInWeek's time of day; AddDateCriteria removes it from both.
            return start;
        }

        /// <summary>
        /// Appends a group shaped as joinOp ((VisitStart in range) OR (VisitEnd in range)) and
        /// returns And for the caller's next criterion. A visit matches when its start or its end
        /// falls within the range. A visit that starts before the range and ends after it passes
        /// neither test. Example: start at 14:30 on some day with no end gives 00:00:00 to 23:59:59
        /// of that day.
        /// </summary>
        private CriteriaOperator AddDateCriteria(CriteriaOperator joinOp, QueryExpression expression, DateTime start, DateTime? end = null)
        {
            // Without an end, the range is the single day of start.
            if (!end.HasValue)
                end = start;

            // .Date sets the time to midnight, so a start picked at 14:30 still covers the morning
            // of that day.
            start = start.Date;

            // to cover the whole day we need to go from the start of the day to before the start of the next day
            end = end.Value.Date.AddDays(1).AddSeconds(-1);

            // The caller's operator is attached to an operator-only entry placed ahead of the
            // group, so the group joins earlier criteria with joinOp. The None entry that follows
            // starts the inner start-range part. The VisitStart test after it uses None because it
            // comes first within that part.
            expression.AppendCriteria(new CriteriaExpression(joinOp));
            expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.None));

            // Visit.VisitStart >= startDate AND Visit.VisitStart <= endDate
            expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.None, typeof(Visit), "VisitStart", QueryOperator.GreaterThanEqual, start));
            // end.Value is 23:59:59 of the last day, not midnight of the next day, so a visit
            // starting at the next midnight is excluded.
            expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(Visit), "VisitStart", QueryOperator.LessThanEqual, end.Value));

            // OR (Visit.VisitEnd >= startDate AND Visit.VisitEnd <= endDate)
            expression.AppendCriteria(new CriteriaExpression(false));
            // The Or entry joins the end-range part to the start-range part just closed. Its
            // VisitEnd tests again begin with None.
            expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.Or));

            // Visit.VisitEnd >= startDate AND Visit.VisitEnd <= endDate
            expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.None, typeof(Visit), "VisitEnd", QueryOperator.GreaterThanEqual, start));
            expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(Visit), "VisitEnd", QueryOperator.LessThanEqual, end.Value));
            // The three CriteriaExpression(false) entries in this method balance the three
            // operator-only entries appended earlier (the caller's join, None and Or). Changing
            // one side without the other unbalances the group.
            expression.AppendCriteria(new CriteriaExpression(false));
            expression.AppendCriteria(new CriteriaExpression(false));

            // And is returned on every path, because at least one criterion now exists.
            return CriteriaOperator.And;
        }


        /// <summary>
        /// Runs only when the user commits a choice in the list. The quick choices hide both
        /// pickers and labels. The specific-day choice shows the start picker with its label
        /// reworded. The range choice shows both pickers and labels. Each commit resets the visible
        /// pickers to now, so re-selecting an option drops earlier picked dates.
        /// </summary>
        private void cbDateSelection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            KeyValuePair<string, dateTypes> kvp = (KeyValuePair<string, dateTypes>)cbDateSelectionType.SelectedItem;

            switch (kvp.Value)
            {
                case dateTypes.None:
                case dateTypes.Today:
                case dateTypes.Tomorrow:
                case dateTypes.ThisWeek:
                case dateTypes.NextWeek:
                    dtVisitStarting.Visible = false;
                    dtVisitEnding.Visible = false;
                    lblStartDate.Visible = false;
                    lblEndDate.Visible = false;
                    break;
                case dateTypes.OnSpecifiedDay:
                    dtVisitStarting.Visible = true;
                    dtVisitStarting.Value = DateTime.Now;
                    dtVisitEnding.Visible = false;
                    // The same lblStartDate is reused for the single-day and the range layouts, so
                    // its text must be set each time it becomes visible.
                    lblStartDate.Text = Properties.Resources.VisitDateLblSpecificDay;
                    lblStartDate.Visible = true;
                    lblEndDate.Visible = false;
                    break;
                case dateTypes.BetweenSpecifiedDays:
                    dtVisitStarting.Visible = true;
                    dtVisitEnding.Visible = true;
                    dtVisitStarting.Value = DateTime.Now;
                    dtVisitEnding.Value = DateTime.Now;
                    lblStartDate.Text = Properties.Resources.VisitDateLblStarting;
                    lblStartDate.Visible = true;
                    lblEndDate.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Bind an event handler to the key up event of each text box in the control and the visit id text box.
        /// This allow user can only press enter in the quick search area.
        /// </summary>
        /// <param name="keyUpHandler"></param>
        public void BindKeyUp(KeyEventHandler keyUpHandler)
        {
            // Only the visit ID and the three name boxes get the handler; the combo boxes, pickers
            // and check box do not. Calling this twice attaches the handler twice, and it then
            // runs twice per key release.
            this.tbVisitID.KeyUp += keyUpHandler;
            tbVisitName.KeyUp += keyUpHandler;
            tbVisitorName.KeyUp += keyUpHandler;
            tbHostName.KeyUp += keyUpHandler;
        }

        private void btnIDScan_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the license check, scanner read, server lookups and
            // any dialogs run. It is enabled again at the end of the method, after the outer
            // catch.
            btnIDScan.Enabled = false;
            string Qname = string.Empty;
            // Qname first holds the selected ID type's text. Every path that uses it replaces it
            // with a query name first.
            Qname = Convert.ToString(cbIDType.SelectedItem);
            DialogResult dialogTitle;
           
            // The selected index decides which XML mapping getXmlData reads: 0 for
            // DriverLicenceMapping, anything else for PasssportMapping.
            int idscantype = cbIDType.SelectedIndex;
            try
            {
                // Nothing happens unless IncrementLicenseFeature returns true. An exception thrown
                // anywhere in this outer block, including by the license call or the XML parsing
                // in getXmlData, goes to the empty outer handler. The button is then simply
                // enabled again.
                bool bIDScanEditionOption = ProductLicenseClient.Instance.IncrementLicenseFeature("Badging_Stations", Properties.Resources.LICENSE_SIMULTANEOUS_BADGING_STATIONS_IDSCAN, Properties.Resources.LICENSE_SIMULTANEOUS_BADGING_STATIONS_CAPTION);

                if (bIDScanEditionOption)
                {
                    List<IDScannerAttribute> idscanobjct = getXmlData(idscantype);

                    // An empty list, which getXmlData returns for every status-code reply and for
                    // unmatched XML, ends the click without a message from this method.
                    if (idscanobjct.Count > 0)
                    {
                        // The WhereArgs list is copied into an object array in the same order
                        // because FindCollection takes the arguments as object[] alongside the
                        // WhereClause.
                        QueryExpression query = GetIDScanQueryExpression(idscanobjct);
                        int size = query.WhereArgs.Count;
                        object[] queryArgs = new object[size];
                        for (int arg = 0; arg < size; arg++)
                        {
                            queryArgs[arg] = query.WhereArgs[arg];
                        }
                        try
                        {
                            // The result is first read as ServerResult. A non-null one is treated
                            // as a failed lookup and shown as the field-mapping error resource.
                            // Otherwise the same query is sent again below and read as a
                            // collection.
                            ServerResult Value = ClientServerConnection.Instance.FindCollection(typeof(Personnel), query.WhereClause, queryArgs) as ServerResult;
                            if (Value != null)
                            {
                                string Message = Value.Fault.Message;
                                int value = Value.Fault.FaultCode;
                                MessageBoxOptions Options = new MessageBoxOptions();
                                if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    Options |= MessageBoxOptions.RtlReading;
                                }

                                MessageBox.Show(Properties.Resources.IDScan_FieldMappingError);
                            }
                            else
                            {

                                IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(Personnel), query.WhereClause, queryArgs) as IDataServiceCollection;
                                // With no matching Personnel, the verification dialog runs.
                                // Otherwise the found records lead straight to opening the Visit
                                // query.
                                if ((collection.Count == 0) || (collection == null))
                                {
                                    // The dialog is built from the scanned attributes and shown
                                    // modally. When it closes, the possibly edited values are read
                                    // back, and the query and its argument array are rebuilt in
                                    // the same way before a second lookup.
                                    PersonnelDataVarifyEditIDScan personnelDatavarifyEditIDScanObj = new PersonnelDataVarifyEditIDScan();
                                    personnelDatavarifyEditIDScanObj.createLableTextBox(idscanobjct);
                                    personnelDatavarifyEditIDScanObj.ShowDialog();
                                    idscanobjct = personnelDatavarifyEditIDScanObj.updateIdScanAttributeObject();
                                    query = GetIDScanQueryExpression(idscanobjct);

                                    size = query.WhereArgs.Count;
                                    queryArgs = new object[size];
                                    for (int arg = 0; arg < size; arg++)
                                    {
                                        queryArgs[arg] = query.WhereArgs[arg];
                                    }
                                    collection = ClientServerConnection.Instance.FindCollection(typeof(Personnel), query.WhereClause, queryArgs) as IDataServiceCollection;

                                    if (collection.Count > 0)
                                    {
                                        // Each matched record is checked on its own. Only records
                                        // with PersonnelTypeID 4 that appear in at least one
                                        // VisitVisitorPair lead to a view. Each such record adds
                                        // the query and runs the view verb again, so several
                                        // qualifying records trigger it several times.
                                        foreach (Personnel record in collection)
                                        {
                                            //If only the visitor is choosed, then query is forming for the Visitor search in the visit page
                                            if (record.PersonnelTypeID == 4)
                                            {
                                                // Looks for VisitVisitorPair rows whose PersonnelId
                                                // equals this record's ObjectID; the "?" placeholder
                                                // takes the single argument.
                                                IDataServiceCollection findResult = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair), "PersonnelId=?", new object[] { record.ObjectID }) as IDataServiceCollection;
                                                if (findResult != null && findResult.Count > 0)
                                                {
                                                    //If the Personnel is found as a visitor, then the query is filtered for opening only that particular visit.
                                                    Qname = string.Format(Properties.Resources.Visit);
                                                    // The query name comes from the Visit resource on
                                                    // this path. It wraps the Personnel criteria built
                                                    // from the scan data, with PromptForQuery turned
                                                    // off.
                                                    IQuery query2 = Query.CreateQuery(Qname, query);
                                                    query2.PromptForQuery = false;
                                                    // The component is looked up by the query object's
                                                    // type. When none is registered, nothing is shown
                                                    // and no message appears.
                                                    IClientComponent resultComponent = ClientComponentsManager.GetComponent(query2.GetType());
                                                    if (resultComponent != null)
                                                    {
                                                        resultComponent.DataObjects.Add(query2);
                                                        resultComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor", EventArgs.Empty);
                                                    }

                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBoxOptions messageBoxOptions = new MessageBoxOptions();
                                        if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                                        {
                                            messageBoxOptions |= MessageBoxOptions.RtlReading;
                                        }

                                        // Shown when even the edited scan values match no
                                        // Personnel. The OK result needs no further action.
                                        dialogTitle = MessageBox.Show(Properties.Resources.IDSCAN_NoRecordFound, Properties.Resources.IDScan_VisitMessage_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, messageBoxOptions);
                                        if (dialogTitle.Equals(DialogResult.OK))
                                        {
                                        }
                                    }
                                }
                                else
                                {
                                    // The direct-match path names the query with the literal
                                    // "Visit", while the retry path reads the name from the
                                    // resources.
                                    Qname = "Visit";
                                    IQuery query1 = Query.CreateQuery(Qname, query);
                                    query1.PromptForQuery = false;
                                    IClientComponent component = ClientComponentsManager.GetComponent(query1.GetType());
                                    if (component != null)
                                    {
                                        component.DataObjects.Add(query1);
                                        component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor", EventArgs.Empty);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the lookups, the dialog or the query rebuild
                            // inside the inner block ends here. The exception text is shown
                            // together with the UDF field-mapping resource text.
                            MessageBoxOptions messageBoxOptions = new MessageBoxOptions();
                            if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                            {
                                messageBoxOptions |= MessageBoxOptions.RtlReading;
                            }
                            string strMessage = ex.Message;
                            MessageBox.Show(strMessage + " ," + Properties.Resources.IDScan_Error_UDFFieldMapping + MessageBoxButtons.OK);
                        }
                        // Enabled here after the inner block. The end of the method sets it again
                        // for paths that skip this one.
                        btnIDScan.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached on every path that returns normally, including after the empty outer catch,
            // so the button does not stay disabled.
            btnIDScan.Enabled = true;
        }

        /// <summary>
        /// Picks the XML element name and the FT code from the selected ID type, then asks the
        /// scanner helper for a string. "0" gives an empty list with no message. "1" to "4" each
        /// show the message stored under the matching IDSCAN/IDScan resource pair and return an
        /// empty list. Any other string is parsed as XML.
        /// </summary>
        private List<IDScannerAttribute> getXmlData(int idScantype)
        {
            DialogResult dialogresult;
            // One options value serves all four status messages; RtlReading is added only for
            // right-to-left cultures.
            MessageBoxOptions messageBoxOptions = new MessageBoxOptions();
            List<IDScannerAttribute> idscanList = new List<IDScannerAttribute>();
            int IDScanType = idScantype;
           
            int FT = 0;
            string SearchCriteria = "PasssportMapping";
            // Index 0 selects the licence mapping; any other index keeps the default element name
            // assigned just above.
            if (IDScanType == 0)
            {
                FT = 3;
                SearchCriteria = "DriverLicenceMapping";
            }
            else
            {
                FT = 4;
            }
            if (pCIDScanCommon != null)
            {
                string IDScannerVal = string.Empty; 
                IDScannerVal = pCIDScanCommon.GetXMLString(FT);
                if (!IDScannerVal.Equals("0"))
                {
                    if (IDScannerVal.Equals("1"))
                    {
                        if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            messageBoxOptions |= MessageBoxOptions.RtlReading;
                        }
                        dialogresult = MessageBox.Show(Properties.Resources.IDSCAN_NODATA_ERRORMessage, Properties.Resources.IDSCAN_NODATAFound_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, messageBoxOptions);
                    }
                    else if (IDScannerVal.Equals("2"))
                    {
                        if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            messageBoxOptions |= MessageBoxOptions.RtlReading;
                        }
                        dialogresult = MessageBox.Show(Properties.Resources.IDSCAN_FieldMapping_NODATAFound_ErrorMessage, Properties.Resources.IDSCAN_FieldMapping_NODATAFound_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, messageBoxOptions);

                    }
                    else if (IDScannerVal.Equals("3"))
                    {
                        if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            messageBoxOptions |= MessageBoxOptions.RtlReading;
                        }
                        dialogresult = MessageBox.Show(Properties.Resources.IDScan_SDK_Error, Properties.Resources.IDScan_SDK_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, messageBoxOptions);

                    }
                    else if (IDScannerVal.Equals("4"))
                    {
                        if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            messageBoxOptions |= MessageBoxOptions.RtlReading;
                        }
                        dialogresult = MessageBox.Show(Properties.Resources.IDScan_Connection_Error, Properties.Resources.IDScan_Connection_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, messageBoxOptions);

                    }
                    else
                    {
                        // LoadXml throws XmlException on text that is not well-formed. That
                        // exception leaves this method, and in btnIDScan_Click it reaches the
                        // empty outer handler.
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(IDScannerVal);
                        // SelectNodes with a bare name, run on the document node, matches the root
                        // element only when its name equals SearchCriteria. A different root name
                        // yields no nodes and an empty list.
                        foreach (XmlNode xnList in doc.SelectNodes(SearchCriteria))
                        {
                            foreach (XmlNode xn in xnList.ChildNodes)
                            {
                                // Each child of the mapping element becomes one attribute. The
                                // element's name becomes FieldName, its first child's name
                                // FieldType, its first child's text FieldValue and its last
                                // child's text QuickSearchValue. For example,
                                // <LICENSEID><X>abc</X><Q>1</Q></LICENSEID> gives FieldName
                                // LICENSEID, FieldType X, FieldValue abc and QuickSearchValue 1.
                                IDScannerAttribute objectidscanAttribut = new IDScannerAttribute();
                                objectidscanAttribut.FieldName = xn.Name;
                                objectidscanAttribut.FieldType = xn.FirstChild.Name;
                                objectidscanAttribut.FieldValue = xn.FirstChild.InnerText;
                                objectidscanAttribut.QuickSearchValue = xn.LastChild.InnerText;

                                idscanList.Add(objectidscanAttribut);
                            }
                        }
                    }

                }

            }
            return idscanList;
        }

        /// <summary>
        /// Builds a Visit query from scanned attributes, each contributing at most one Personnel
        /// criterion with the "*" table suffix and CriteriaOperator.None. Only items whose
        /// QuickSearchValue is exactly the string "1" are used. FieldName values not matched by any
        /// branch below are ignored.
        /// </summary>
        public QueryExpression GetIDScanQueryExpression(List<IDScannerAttribute> idscan)
        {
            
            QueryExpression expression = new QueryExpression(typeof(Visit));

            foreach (var ids in idscan)
            {
                if (ids.QuickSearchValue == "1")
                {
                    QueryOperator compareOp; ;
                    // Equals is used for FieldType Date1 to Date4, and Contains for every other
                    // column.
                    if (ids.FieldType == "Date1" || ids.FieldType == "Date2" || ids.FieldType == "Date3" || ids.FieldType == "Date4")
                    {
                        compareOp = LanneDex.CrossFire.Common.Shared.QueryOperator.Equals;
                        if (ids.FieldValue.Length > 0)
                        {
                            // Convert.ToDateTime throws FormatException when non-empty text is not
                            // a date in the current culture. The exception leaves this method and
                            // stops the whole query build.
                            Convert.ToDateTime(ids.FieldValue);
                        }
                    }
                    else
                    {
                        compareOp = LanneDex.CrossFire.Common.Shared.QueryOperator.Contains;
                    }

                    string value = string.Empty;
                    if (ids.FieldName == "FIRSTNAME")
                    {

                        // The three name fields always target the fixed FirstName, MiddleName and
                        // LastName columns; their FieldType is used only to choose the compare
                        // operator.
                        CriteriaExpression firstNameExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), "FirstName", compareOp, ids.FieldValue);
                        firstNameExpression.TableName = firstNameExpression.TableName + "*";
                        expression.AppendCriteria(firstNameExpression);
                    }
                    if (ids.FieldName == "MIDDLENAME")
                    {
                        CriteriaExpression middleNameExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), "MiddleName", compareOp, ids.FieldValue);
                        middleNameExpression.TableName = middleNameExpression.TableName + "*";
                        expression.AppendCriteria(middleNameExpression);
                    }
                    if (ids.FieldName == "LASTNAME")
                    {
                        CriteriaExpression lastNameExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), "LastName", compareOp, ids.FieldValue);
                        lastNameExpression.TableName = lastNameExpression.TableName + "*";
                        expression.AppendCriteria(lastNameExpression);
                    }
                    // From here on, FieldType is also the Personnel column name. LICENSEID,
                    // PASSPORTNUMBER, COUNTRY, SEX, RESTRICTION, CLASS and ADDRESS are appended
                    // even when FieldValue is empty.
                    if (ids.FieldName == "LICENSEID")
                    {
                        value = ids.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = ids.FieldValue;
                        }
                        CriteriaExpression licenseExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, compareOp, ids.FieldValue);
                        licenseExpression.TableName = licenseExpression.TableName + "*";
                        expression.AppendCriteria(licenseExpression);
                    }
                    if (ids.FieldName == "PASSPORTNUMBER")
                    {
                       value = ids.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = ids.FieldValue;
                        }
                     

                        CriteriaExpression passportExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, compareOp, ids.FieldValue);
                        passportExpression.TableName = passportExpression.TableName + "*";
                        expression.AppendCriteria(passportExpression);
                    }
                    // Date-named fields take two routes. A FieldType containing "UDF" is added
                    // only after validateIdScanAttributeType succeeds, and always with Equals. Any
                    // other FieldType is added with compareOp, and only when the value is not
                    // blank.
                    if (ids.FieldName == "DATEOFBIRTH")
                    {
                        if (ids.FieldType.Contains("UDF"))
                        {
                            bool check = validateIdScanAttributeType(ids);
                            if (check)
                            {
                                // When the validation succeeded, the value was already non-empty
                                // and parsed as a date, so the null and blank checks that follow
                                // keep it.
                                Convert.ToDateTime(ids.FieldValue);
                                if (ids.FieldValue.Length == 0)
                                {
                                    ids.FieldValue = null;
                                }
                                else
                                {
                                    ids.FieldValue = ids.FieldValue;
                                }
                                if (!string.IsNullOrWhiteSpace(ids.FieldValue))
                                {
                                    CriteriaExpression dateOfBirthExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, QueryOperator.Equals, ids.FieldValue);
                                    dateOfBirthExpression.TableName = dateOfBirthExpression.TableName + "*";
                                    expression.AppendCriteria(dateOfBirthExpression);
                                }
                            }
                        }
                        else
                        {
                            // For non-UDF columns, whitespace-only or empty values skip the
                            // criterion, so an unread date on the scan does not narrow the search.
                            value = ids.FieldValue;
                            if (value.Length == 0)
                            {
                                value = null;
                            }
                            else
                            {
                                value = ids.FieldValue;
                            }
                            if (!string.IsNullOrWhiteSpace(value))
                            {
                                CriteriaExpression dateOfBirthExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, compareOp, ids.FieldValue);
                                dateOfBirthExpression.TableName = dateOfBirthExpression.TableName + "*";
                                expression.AppendCriteria(dateOfBirthExpression);
                            }
                        }
                    }

                    // Same two routes as the date-of-birth field: UDF columns are validated and
                    // use Equals, other columns use compareOp and skip blank values.
                    if (ids.FieldName == "EXPIRATIONDATE")
                    {
                        if (ids.FieldType.Contains("UDF"))
                        {
                            bool check=validateIdScanAttributeType(ids);
                            if (check)
                            {
                                Convert.ToDateTime(ids.FieldValue);
                                if (ids.FieldValue.Length == 0)
                                {
                                    ids.FieldValue = null;
                                }
                                else
                                {
                                    ids.FieldValue = ids.FieldValue;
                                }
                                if (!string.IsNullOrWhiteSpace(ids.FieldValue))
                                {
                                    CriteriaExpression expirationDateExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, QueryOperator.Equals, ids.FieldValue);
                                    expirationDateExpression.TableName = expirationDateExpression.TableName + "*";
                                    expression.AppendCriteria(expirationDateExpression);
                                }
                            }
                        }
                        else
                        {
                            value = ids.FieldValue;
                            if (value.Length == 0)
                            {
                                value = null;
                            }
                            else
                            {
                                value = ids.FieldValue;
                            }
                            if (!string.IsNullOrWhiteSpace(value))
                            {
                                CriteriaExpression expirationDateExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, compareOp, ids.FieldValue);
                                expirationDateExpression.TableName = expirationDateExpression.TableName + "*";
                                expression.AppendCriteria(expirationDateExpression);
                            }
                        }
                    }
                    // Issue dates follow the same rules as date of birth and expiration date.
                    if (ids.FieldName == "ISSUEDATE")
                    {
                        if (ids.FieldType.Contains("UDF"))
                        {
                            bool check = validateIdScanAttributeType(ids);
                            if (check)
                            {
                                Convert.ToDateTime(ids.FieldValue);
                                if (ids.FieldValue.Length == 0)
                                {
                                    ids.FieldValue = null;
                                }
                                else
                                {
                                    ids.FieldValue = ids.FieldValue;
                                }
                                if (!string.IsNullOrWhiteSpace(ids.FieldValue))
                                {
                                    CriteriaExpression issueDateExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, QueryOperator.Equals, ids.FieldValue);
                                    issueDateExpression.TableName = issueDateExpression.TableName + "*";
                                    expression.AppendCriteria(issueDateExpression);
                                }
                            }
                        }
                        else
                        {
                            value = ids.FieldValue;
                            if (value.Length == 0)
                            {
                                value = null;
                            }
                            else
                            {
                                value = ids.FieldValue;
                            }
                            if (!string.IsNullOrWhiteSpace(value))
                            {
                                CriteriaExpression issueDateExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, compareOp, ids.FieldValue);
                                issueDateExpression.TableName = issueDateExpression.TableName + "*";
                                expression.AppendCriteria(issueDateExpression);
                            }
                        }
                    }
                    // Country, sex, restriction, class and address use compareOp directly. Unless
                    // their FieldType is Date1 to Date4, that means a Contains match on the column
                    // named by FieldType.
                    if (ids.FieldName == "COUNTRY")
                    {
                        value = ids.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = ids.FieldValue;
                        }
                        CriteriaExpression countryExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, compareOp, ids.FieldValue);
                        countryExpression.TableName = countryExpression.TableName + "*";
                        expression.AppendCriteria(countryExpression);
                    }
                    if (ids.FieldName == "SEX")
                    {
                        value = ids.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = ids.FieldValue;
                        }
                        CriteriaExpression sexExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, compareOp, ids.FieldValue);
                        sexExpression.TableName = sexExpression.TableName + "*";
                        expression.AppendCriteria(sexExpression);
                    }
                    if (ids.FieldName == "RESTRICTION")
                    {
                        value = ids.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = ids.FieldValue;
                        }
                        CriteriaExpression restrictionExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, compareOp, ids.FieldValue);
                        restrictionExpression.TableName = restrictionExpression.TableName + "*";
                        expression.AppendCriteria(restrictionExpression);
                    }
                    if (ids.FieldName == "CLASS")
                    {
                        value = ids.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = ids.FieldValue;
                        }
                        CriteriaExpression licenseClassExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, compareOp, ids.FieldValue);
                        licenseClassExpression.TableName = licenseClassExpression.TableName + "*";
                        expression.AppendCriteria(licenseClassExpression);
                    }
                    if (ids.FieldName == "ADDRESS")
                    {
                        value = ids.FieldValue;
                        if (value.Length == 0)
                        {
                            value = null;
                        }
                        else
                        {
                            value = ids.FieldValue;
                        }
                        CriteriaExpression addressExpression = new CriteriaExpression(CriteriaOperator.None, typeof(Personnel), ids.FieldType, compareOp, ids.FieldValue);
                        addressExpression.TableName = addressExpression.TableName + "*";
                        expression.AppendCriteria(addressExpression);
                    }
                }
            }
    
            // The returned expression may hold no criteria when no attribute carries
            // QuickSearchValue "1".
            return expression;
        }

        /// <summary>
        /// Method to validate the data type of the id scan UDF attribute
        /// </summary>
        /// <param name="idscanobject">Id scan attribute</param>
        /// <returns>validated or not</returns>
        private bool validateIdScanAttributeType(IDScannerAttribute idscanobject)
        {
            // The field descriptors for Personnel are fetched on every call. Only UDF descriptors
            // whose FieldName equals the attribute's FieldType, ignoring case, are checked; for
            // example, FieldType "udf5" matches a descriptor named "UDF5". When nothing matches,
            // the result stays false.
            IList<LanneDex.CrossFire.Common.Objects.FieldDescriptor> fieldDescriptorList = DataTypeService.Instance.GetTypeDescription(typeof(Personnel).FullName);
            bool validateUDFObject = false;
            foreach (LanneDex.CrossFire.Common.Objects.FieldDescriptor fieldDescriptor in fieldDescriptorList)
            {
                if (fieldDescriptor.IsUdf)
                {
                    if (String.Compare(fieldDescriptor.FieldName, idscanobject.FieldType, true) == 0)
                    {
                        try
                        {
                            // An empty value gives false without a message, so an unread UDF date
                            // adds no criterion.
                            if (idscanobject.FieldValue.Length > 0)
                            {
                                // A value that Convert.ToDateTime cannot parse throws here. The
                                // catch below shows the exception text together with the UDF
                                // field-mapping resource text and leaves the result false.
                                Convert.ToDateTime(idscanobject.FieldValue);
                                validateUDFObject = true;
                            }
                            else
                            {
                                validateUDFObject = false;                            
                            }
                        }
                        catch (Exception e)
                        {
                            MessageBoxOptions messageBoxOptions = new MessageBoxOptions();
                            if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                            {
                                messageBoxOptions |= MessageBoxOptions.RtlReading;
                            }
                            string strMessage = e.Message;
                            MessageBox.Show(strMessage + Properties.Resources.IDScan_Error_UDFFieldMapping);
                        }
                    }
                }
            }
            return validateUDFObject;
        }

        /// <summary>
        /// The combo box items are added in this same order, and both switch statements branch on
        /// these members. A new member needs an item in the constructor and a case in both
        /// switches.
        /// </summary>
        private enum dateTypes
        {
            None,
            Today,
            Tomorrow,
            ThisWeek,
            NextWeek,
            OnSpecifiedDay,
            BetweenSpecifiedDays
        }
    }

 
}
