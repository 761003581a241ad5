/*
 * Generates batches of test access requests for the clearance being edited, and handles a few of
 * the edit control's input events. CreateAccessRequests reads the partition and the
 * expiration-interval spinner and asks for confirmation. It then finds or creates each access site
 * and five personnel records, and saves each request with its clearance and personnel pairs
 * through ClientServerConnection, collecting failed saves instead of stopping. The checkbox
 * handler hides and zeros that same spinner, which decides how many sites and requests are
 * produced. The review-date handlers recompute the due-by date from the selected recurring
 * schedule, and Dispose releases the designer components.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ResourceUtility;


namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
   public partial class ClearanceEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
   {
      /// <summary>
      /// Returns -1 when the user cancels, otherwise the number of failed server saves, so 0 means
      /// every site, personnel record and request was stored. Sites and personnel are looked up by
      /// name first, so repeated runs on the same partition reuse them and only add new requests.
      /// </summary>
      private int CreateAccessRequests()
      {
         IList<ServerResult> exceptions = new List<ServerResult>();

         Clearance cle = _dataObject as Clearance;

         ApprovalRule ar = cle.Container.Where(o => o.GetType().Equals(typeof(ApprovalRule))).Cast<ApprovalRule>().FirstOrDefault();

         // Every site, personnel record and request created below is stamped with the clearance's
         // partition, and the partition also appears in the site names and personnel middle names
         // used for lookup.
         int partitionId = (int)cle.Property["PartitionID"];

         // The spinner doubles as the per-site request count; when the expiring checkbox is
         // cleared its handler forces it to 0, which becomes a single request here.
         int numberOfRequests = (int)numericUpDownMaxExpirationInterval.Value;
         if (numberOfRequests == 0)
           numberOfRequests = 1;

         // Even counts spread over six sites, odd counts use one: 4 gives 6 sites and 24 requests,
         // 3 gives 1 site and 3 requests, and 0 becomes 1 and so gives 1 site and 1 request.
         int numberOfSites = 6;
         if (numberOfRequests % 2 == 1)
           numberOfSites = 1;

         // Placeholders are {0} newline, {1} total requests (sites times requests per site), {2}
         // partition and {3} requests per site.
         DialogResult dr = MessageBox.Show(string.Format("Choosing to continue will generate {1} Access Requests ({3} requests per site){0}{0}" +
                                                                          "for 6 Access Sites and 5 Personnel on the current Partition {2}.{0}{0}" +
                                                                          "The Access Sites and Personnel won't be created if they already exist.{0}{0}" +
                                                                          "This is based on MaxExpirationInterval; if it is Even generate N requests * 6 sites, if Odd or 0, generate only requests for first site{0}{0}" +
                                                                          "Do you want to proceed?",
                                                                          Environment.NewLine, numberOfSites*numberOfRequests, partitionId, numberOfRequests), "Create Access Requests", MessageBoxButtons.OKCancel);
         if (dr == DialogResult.Cancel)
            return -1;

         string[] accessSiteNames;

         // The single-site case keeps an array so the loop below handles both cases the same way.
         if (numberOfSites == 1)
         {
            // Create an array with 1 item to make following code work
            accessSiteNames = new[]{ string.Format("Access Site Area 50_{0}", partitionId) };
         }
         else
         {
            accessSiteNames = new[]
                                    {
                                          string.Format("Access Site Area 50_{0}", partitionId),
                                          string.Format("Access Site Area 51_{0}", partitionId),
                                          string.Format("Access Site Area 52_{0}", partitionId),
                                          string.Format("Access Site Area 53_{0}", partitionId),
                                          string.Format("Access Site Area 54_{0}", partitionId),
                                          string.Format("Access Site Area 55_{0}", partitionId)
                                    };
         }

         int accessSiteId = 0;

         foreach (var siteName in accessSiteNames)
         {
            // Finding by exact name makes the site creation idempotent per partition, because the
            // partition id is part of each name.
            var ear = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.AccessRequestSite), "Name = ?", new object[] { siteName }, false) as LanneDex.NextGen.Common.SecurityObjects.AccessRequestSite;
            if (ear != null)
            {
               accessSiteId = ear.ObjectID;
            }
            else
            {
               ear = ClientServerConnection.Instance.CreateObject(typeof(LanneDex.NextGen.Common.SecurityObjects.AccessRequestSite)) as LanneDex.NextGen.Common.SecurityObjects.AccessRequestSite;
               ear.Name = siteName;
               ear.PartitionID = partitionId;

               ServerResult sr = ClientServerConnection.Instance.PersistObject(ear, Operator.GetCurrentOperator());
               // A failed site save is recorded and the whole site is skipped, so none of its
               // requests are created.
               if (sr.Exception != null || sr.Fault != null)
               {
                  exceptions.Add(sr);
                  continue;
               }
               ObjectKey ok = sr.OperationResult as ObjectKey;
               // The new site's id comes from the first value of the returned key.
               accessSiteId = (int)ok.Values[0];
            }

            // Each request gets a fresh object and its own timestamp, so the display names below
            // differ by creation time.
            for (int i = 0; i < numberOfRequests; i++)
            {
               AccessRequestInfo accessRequestInfo = ClientServerConnection.Instance.CreateObject(typeof(AccessRequestInfo)) as AccessRequestInfo;

               accessRequestInfo.AccessRequestSiteID = accessSiteId;
               // A new GUID keeps request names unique across runs, matching IsNameAutoGenerated
               // being false.
               accessRequestInfo.Name = Guid.NewGuid().ToString();
               accessRequestInfo.CreatedTime = DateTime.Now;
               accessRequestInfo.WebName = "Alpha Whiskey on " + accessRequestInfo.CreatedTime.ToString("MM/dd/yy HH:mm:ss");


               accessRequestInfo.Justification = "This is the justification.";

               // With per-person expiry the window runs from creation for the spinner's number of
               // days, e.g. a value of 4 ends four days after CreatedTime; otherwise both dates
               // use the platform minimum date.
               if (checkBoxExpiringPerPerson.Checked)
               {
                  accessRequestInfo.StartDate = accessRequestInfo.CreatedTime;
                  accessRequestInfo.EndDate = accessRequestInfo.StartDate.AddDays((int)numericUpDownMaxExpirationInterval.Value);
               }
               else
               {
                  accessRequestInfo.StartDate = accessRequestInfo.EndDate = PlatformValues.MinDate;
               }

               accessRequestInfo.XMLUDFs = "<UDFs><UDF>Field1</UDF>Field2</UDFs>";

               accessRequestInfo.RequestState = AccessRequestStates.New;
               accessRequestInfo.LastStateChangedDate = accessRequestInfo.CreatedTime;

               // Read again from the edited object rather than reusing partitionId; both come from
               // the same PartitionID property.
               accessRequestInfo.PartitionID = (int)_dataObject.Property["PartitionID"];

               accessRequestInfo.IsNameAutoGenerated = false;

               var ptcl = ClientServerConnection.Instance.CreateObject(typeof(AccessRequestInfoClearancePair)) as AccessRequestInfoClearancePair;

               // The clearance pair ties the request to the clearance being edited through the
               // first value of its key.
               ptcl.ClearanceID = (int)DataObject.ObjectKey.Values[0];
               accessRequestInfo.Container.Add(ptcl);

               // x is the 1-based position within the five personnel numbers 5000 to 5004 and
               // picks each person's role and how it is attached to the request.
               int x = 1;
               for (int p = 5000; p < 5005; p++)
               {
                  int personnelId = p;

                  var pairer = ClientServerConnection.Instance.CreateObject(typeof(AccessRequestInfoPersonnelPair)) as AccessRequestInfoPersonnelPair;

                  AccessRequestApproverActions pApprover = ClientServerConnection.Instance.CreateObject(typeof(AccessRequestApproverActions)) as AccessRequestApproverActions;

                  // A person is matched with the number as first and last name and the partition
                  // as middle name, e.g. 5000, 7, 5000 on partition 7.
                  Personnel pln = ClientServerConnection.Instance.FindObject(typeof(Personnel), "FirstName = ? and MiddleName = ? and LastName = ?", new object[] { string.Format("{0}", personnelId), string.Format("{0}", partitionId), string.Format("{0}", personnelId) }, false) as Personnel;
                  if (pln != null)
                  {
                     personnelId = pln.ObjectID;
                  }
                  else
                  {
                     pln = ClientServerConnection.Instance.CreateObject(typeof(Personnel)) as Personnel;
                     pln.FirstName = string.Format("{0}", personnelId);
                     pln.MiddleName = string.Format("{0}", partitionId);
                     pln.LastName = string.Format("{0}", personnelId);

                     // Set 1st Personnel Record to be New Requestor
                     if (x == 1)
                     {
                        // The first person created can submit requests and host.
                        pln.EmailAddress = "qauser1@testdomain.example";
                        pln.WindowsPrincipal = "TESTDOMAIN\\QAUSER1";
                        pln.CanSubmitRequests = true;
                        pln.CanHost = true;
                     }
                        // Set 2nd Personnel Record to be New Approver
                     else if (x == 2)
                     {
                        // The second person created can approve requests and host.
                        pln.EmailAddress = "qauser2@testdomain.example";
                        pln.WindowsPrincipal = "TESTDOMAIN\\QAUSER2";
                        pln.CanApproveRequests = true;
                        pln.CanHost = true;
                     }
                     else
                     {
                        // The remaining people get all three capabilities and an address numbered
                        // by position.
                        pln.EmailAddress = string.Format("qauser{0}@testdomain.example", x);
                        pln.CanApproveRequests = true;
                        pln.CanSubmitRequests = true;
                        pln.CanHost = true;
                     }

                     pln.PartitionID = partitionId;

                     ServerResult sr = ClientServerConnection.Instance.PersistObject(pln, Operator.GetCurrentOperator());
                     // A failed personnel save is recorded and this person is not attached to the
                     // request.
                     if (sr.Exception != null || sr.Fault != null)
                     {
                        exceptions.Add(sr);
                        continue;
                     }
                     ObjectKey ok = sr.OperationResult as ObjectKey;
                     personnelId = (int)ok.Values[0];
                  }

                  // Only people from the third position on become personnel pairs; the first
                  // becomes the request's creator and the second is not attached to the request.
                  if (x > 2)
                  {
                     pairer.PersonnelID = personnelId;
                     pairer.PartitionID = (int)_dataObject.Property["PartitionID"];
                     accessRequestInfo.Container.Add(pairer);
                  }
                        // Set 1st Personnel Record to be New Requestor
                  else if (x == 1)
                     accessRequestInfo.CreatedByID = personnelId;

                  ++x;
               }

               // Saving the request also carries the pairs added to its Container; a failure is
               // recorded and the loop moves on to the next request.
               ServerResult requestResult = ClientServerConnection.Instance.PersistObject(accessRequestInfo, Operator.GetCurrentOperator());
               if (requestResult.Exception != null || requestResult.Fault != null)
               {
                  exceptions.Add(requestResult);
               }
               else
               {
                  // After a successful save the stored request and its clearance pair are read
                  // back from the server by key.
                  AccessRequestInfo efind = ClientServerConnection.Instance.FindObject((ObjectKey)requestResult.OperationResult) as AccessRequestInfo;
                  if(efind is AccessRequestInfo)
                  {
                    var p1cInfo = efind;
                    var pcKey = p1cInfo.Container.OfType<AccessRequestInfoClearancePair>().FirstOrDefault();
                    var aKey = ClientServerConnection.Instance.FindObject(pcKey.ObjectKey, false) as AccessRequestInfoClearancePair;
                    if (aKey is AccessRequestInfoClearancePair)
                    {
                      var pair = aKey;
                    }
                  }

               }
            }
         }
         // Counts failures from sites, personnel and requests together.
         return exceptions.Count;
      }

      /// <summary>
      /// Clamps a typed value into the spinner's configured range.
      /// </summary>
      private void numericUpDownMaxExpirationInterval_ValueChanged(object sender, EventArgs e)
      {
         if (numericUpDownMaxExpirationInterval.Value < numericUpDownMaxExpirationInterval.Minimum)
         {
            numericUpDownMaxExpirationInterval.Value = numericUpDownMaxExpirationInterval.Minimum;
            return;
         }
         if (numericUpDownMaxExpirationInterval.Value > numericUpDownMaxExpirationInterval.Maximum)
         {
            numericUpDownMaxExpirationInterval.Value = numericUpDownMaxExpirationInterval.Maximum;
         }
      }

      private void checkBoxExpiringPerPerson_CheckedChanged(object sender, EventArgs e)
      {
         ApprovalRuleMap rule = (ApprovalRuleMap)comboBoxApprovalRules.SelectedItem;
         // The interval is offered only for per-person expiry under a rule that is not
         // SimpleApprove; otherwise it is hidden, disabled and reset to 0.
         if (checkBoxExpiringPerPerson.Checked && rule.ApprovalRuleMethod != ApprovalRuleMethod.SimpleApprove)
         {
            numericUpDownMaxExpirationInterval.Visible = true;
            numericUpDownMaxExpirationInterval.Enabled = true;
            labelMaxExpirationInterval.Enabled = true;
            labelMaxExpirationInterval.Visible = true;
         }
         else
         {
            numericUpDownMaxExpirationInterval.Visible = false;
            numericUpDownMaxExpirationInterval.Enabled = false;
            // The reset to 0 also sets the request count used by CreateAccessRequests to 1.
            numericUpDownMaxExpirationInterval.Value = 0;
            labelMaxExpirationInterval.Enabled = false;
            labelMaxExpirationInterval.Visible = false;
         }
      }

      /// <summary>
      /// Both the value change and leaving the picker recompute the due date so typed edits are
      /// applied as well.
      /// </summary>
      private void dateTimePickerNextReviewDate_ValueChanged(object sender, EventArgs e)
      {
         UpdateNextReviewDate();
      }

      private void dateTimePickerNextReviewDate_Leave(object sender, EventArgs e)
      {
         UpdateNextReviewDate();
      }

      /// <summary>
      /// Does nothing unless a review schedule is selected and can be loaded; the loaded schedule
      /// is disposed by the using block.
      /// </summary>
      private void UpdateNextReviewDate()
      {
         ObjectKey objectKey = selectionControlReviewSchedule.Value as ObjectKey;
         if (objectKey != null)
         {
            using (RecurringSchedule recurringSchedule = ClientServerConnection.Instance.FindObject(objectKey, false) as RecurringSchedule)
            {
               if (recurringSchedule != null)
               {
                  DateTime lastDateTime = dateTimePickerNextReviewDate.Value;
                  // A next review date already in the past is not used as the base; the next
                  // occurrence is computed from the default DateTime instead.
                  if (lastDateTime.Date < DateTime.Today)
                  {
                     // scheduleId will always be an int! 
                     int scheduleId = (int)objectKey.Values[0];
                     lastDateTime = default(DateTime);
                     DateTime nextDueDate = Utility.GetNextRecurringScheduleDate(scheduleId, lastDateTime);
                     // DateTime.MinValue from the utility means no next date, and the due-by
                     // picker is then left unchanged.
                     if (nextDueDate != DateTime.MinValue)
                     {
                        dateTimePickerScheduleDueByDate.Value = nextDueDate;
                        // Clearing ControlChanged marks the computed date as set by code rather
                        // than by the user.
                        dateTimePickerScheduleDueByDate.ControlChanged = false;
                     }
                  }
                  else
                  {
                     // A current or future review date is used as the base for the next
                     // occurrence.
                     DateTime nextDueDate = Utility.GetNextRecurringScheduleDate((int)objectKey.Values[0], dateTimePickerNextReviewDate.Value);
                     if (nextDueDate != DateTime.MinValue)
                     {
                        dateTimePickerScheduleDueByDate.Value = nextDueDate;
                        dateTimePickerScheduleDueByDate.ControlChanged = false;
                     }
                  }

                  // Runs whenever the schedule was loaded, even if no new due date was found.
                  UpdateReviewStart();
               }
            }
         }
      }

      #region IDisposable Members

      /// <summary>
      /// Traces entry at verbose level, then disposes the designer's component container only on
      /// explicit disposal, before the base class cleans up.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ClearanceEditControl Dispose");
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #endregion
   }
}
