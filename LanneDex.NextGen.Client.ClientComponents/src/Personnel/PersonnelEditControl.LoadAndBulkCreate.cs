/*
 * Clones the displayed person into many generated personnel records, and also holds the control's
 * load, validation, clearance-grid, tab, cleanup and save code. Bulk creation reads its settings
 * from the template's Int1 to Int3 fields and picks CHUID format IDs from _collectionCHUIDFormats.
 * It then builds, fills and persists one new Personnel for each number in the range. Loading
 * happens in two steps: the Load handler restores the last view and tab labels from user
 * configuration and starts the one-shot _loadTimer, whose Elapsed handler invokes
 * FinishLoadingRoutine to select the tab. Saving walks child controls recursively, and Saved and
 * Canceled update the shared _bSaved flag.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.NextGen.Client.ClientComponents.Personnel;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
   /// <summary>
   /// This class is the top level User Control used as the UI for the new/edit personnel windows.
   /// It is the main container for the Personnel tabs and controls the highest level features
   /// such as saving.
   /// </summary>
   public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
   {
      /// <summary>
      /// Invoked when the user has clicked the bulk button.
      /// </summary>
      private void button1_Click(object sender, EventArgs e)
      {
         // LoadSysVars runs before the confirmation dialog, so it runs even when the user then
         // cancels.
         LoadSysVars();


         //confirm the user has clicked the OK button.
         string informationMessage = "Before proceeding, make sure that you have:" + Environment.NewLine + Environment.NewLine;
         informationMessage        = informationMessage + "1) Created the following CHIUD formats:" + Environment.NewLine;
         informationMessage        = informationMessage + "\t Card Only;"                           + Environment.NewLine;
         informationMessage        = informationMessage + "\t Government Code" + Environment.NewLine;
         informationMessage        = informationMessage + "\t Card Facility Code." + Environment.NewLine + Environment.NewLine;
         informationMessage        = informationMessage + "2) Selected the 'Customer' tab." + Environment.NewLine;

         informationMessage        = informationMessage + "3) Set Int1 to the number of personnel records to create" + Environment.NewLine;

         informationMessage        = informationMessage + "4) Set Int2 to be the starting card number." + Environment.NewLine;
         informationMessage        = informationMessage + "\t The number of cards created for each person will be the" + Environment.NewLine;
         informationMessage        = informationMessage + "\t same as the number of cards for this person" + Environment.NewLine;
         informationMessage        = informationMessage + "5) Set Int3 to 1 for using CardOnly CHUID Format. " + Environment.NewLine + Environment.NewLine;

         informationMessage        = informationMessage + "Also, if you want your new personnel records to have clearances, " + Environment.NewLine;
         informationMessage        = informationMessage + "add clearences to this person. They will be copied, along with" + Environment.NewLine;
         informationMessage        = informationMessage + "any associated images." + Environment.NewLine + Environment.NewLine;
         informationMessage        = informationMessage + "Click the 'Cancel' button below, if you do not wish to proceed." + Environment.NewLine;

         // The run goes on only after OK. The settings the message lists are read below: Int1 is
         // the record count, Int2 is the first person and card number, and Int3 equal to 1 selects
         // CardOnly for every credential.
         DialogResult dialogResult = MessageBox.Show(informationMessage, ClientComponents.Properties.Resources.Warning, MessageBoxButtons.OKCancel,
            MessageBoxIcon.Exclamation);

         if( dialogResult == DialogResult.Cancel )
         {
            return;
         }

         // The CHUID format collection is loaded here when the control has not filled it yet,
         // because the format lookup below iterates it.
         if ( _collectionCHUIDFormats == null )
         {
            InitializeChuids();
         }

         bool   bCardOnly           = false;
         bool   bCardIssueFacility  = false;
         bool   bGovernment         = false;
         int    intCardFormat       = (int) _ourPersonnelObject.Int3;
         bool   hasCredentials      = false;
         int    countOfCredentials  = 0;
         int    cardFormatIDCardOnly;
         int    cardFormatIDCardIssueFacility;
         int    cardFormatIDGovernment;
 
         // Counts the template's credentials. Each new person receives that many generated
         // credentials. A template with none gets none and also skips the format check further
         // down.
         foreach ( DataServiceObject dso in _ourPersonnelObject.Container )
         {
            Credential credential = dso as Credential;
            if ( credential != null )
            {
               hasCredentials       = true;
               countOfCredentials++;
            }
         }

         cardFormatIDCardOnly               = 0;
         cardFormatIDCardIssueFacility      = 0;
         cardFormatIDGovernment             = 0;

         // Maps format types to IDs. A later CardOnly format overwrites an earlier one. The first
         // Government format becomes the card-issue-facility ID, and any later Government format
         // becomes the Government ID. Example: CardOnly 5, Government 7, Government 9 gives IDs 5,
         // 7 and 9. With only one Government format, bGovernment stays false.
         foreach( LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat cformat in _collectionCHUIDFormats )
         {
            if( cformat.CHUIDFormatType == ChuidFormatType.CardOnly )
            {
               bCardOnly               = true;
               cardFormatIDCardOnly    = cformat.ObjectID;
            }
            else if ( cformat.CHUIDFormatType == ChuidFormatType.Government )
            {
               if ( cardFormatIDCardIssueFacility == 0 )
               {
                  bCardIssueFacility             = true;
                  cardFormatIDCardIssueFacility  = cformat.ObjectID;
               }
               else
               {
                  bGovernment                    = true;
                  cardFormatIDGovernment         = cformat.ObjectID;
               }
            }
         }

         // Formats are required only when credentials will be generated. Int3 equal to 1 needs
         // only CardOnly; any other value needs all three IDs found above, otherwise a message is
         // shown and nothing is created.
         if ( hasCredentials )
         {
            if ( intCardFormat == 1 )
            {
               if ( bCardOnly == false )
               {
                  MessageBox.Show("You must enable the CardOnly CHUID Formats to use this button:");
                  return;
               }
            } 
            else if ( (bGovernment == false) || ( bCardIssueFacility == false ) || (bCardOnly == false ) )
            {
               MessageBox.Show("You must enable the following CHUID Formats to use this button: CardOnly, CardFacilityIssue, and Government");
               return;
            }
         }

         // The loop bound is exclusive. Example: Int2 = 1000 and Int1 = 3 create persons 1000,
         // 1001 and 1002, while a zero or negative Int1 creates nothing but still reports Done.
         // Card numbers start at the same value and keep counting across people, so two template
         // credentials give cards 1000 through 1005.
         int cardOnlyStartingNumber    = (int)_ourPersonnelObject.Int2;
         int cardNumberForChuid        = cardOnlyStartingNumber;
         int personnelStartingNumber   = (int)_ourPersonnelObject.Int1 + cardOnlyStartingNumber;
         int personTypeIndex;

         DateTime start = DateTime.Now;       // for counting elapsed time
         try
         {
            int cardFieldValue =  0;

            System.Diagnostics.Trace.WriteLine(string.Format("Start: {0}", start));
            for ( int personNumber = cardOnlyStartingNumber; personNumber < personnelStartingNumber; personNumber++ )
            {
               try
               {
                  // Each record is a fresh server-created Personnel. Names, PIN, text fields and
                  // the cloud, BLE and mobile alert flags come from the template. The last name
                  // gets the person number appended, e.g. _1000, and Int1 stores that number.
                  LanneDex.NextGen.Common.SecurityObjects.Personnel ourPersonnelObject = ClientServerConnection.Instance.CreateObject( typeof (LanneDex.NextGen.Common.SecurityObjects.Personnel) ) as LanneDex.NextGen.Common.SecurityObjects.Personnel;
                  ourPersonnelObject.LastName         = _ourPersonnelObject.LastName + "_" + personNumber.ToString();
                  ourPersonnelObject.FirstName        = _ourPersonnelObject.FirstName;
                  ourPersonnelObject.MiddleName       = _ourPersonnelObject.MiddleName;
                  ourPersonnelObject.DecodedPIN       = _ourPersonnelObject.DecodedPIN;
                  ourPersonnelObject.Int1             = personNumber;
                  ourPersonnelObject.Text1            = _ourPersonnelObject.Text1;                                           
                  ourPersonnelObject.Text2            = _ourPersonnelObject.Text2;                                           
                  ourPersonnelObject.Text3            = _ourPersonnelObject.Text3;
                  ourPersonnelObject.Text4            = _ourPersonnelObject.Text4;
                  ourPersonnelObject.Text5            = _ourPersonnelObject.Text5;
                  // The partition comes from the current operator's active partition, not from the
                  // template.
                  ourPersonnelObject.PartitionID      = ClientComponentsManager.TheCurrentOperator.ActivePartition;
                  // The address is built from the new names, so it already includes the numbered
                  // last name and differs for every record.
                  ourPersonnelObject.EmailAddress     = string.Format ( "{0}_{1}@testemail.com", ourPersonnelObject.FirstName, ourPersonnelObject.LastName );
                  ourPersonnelObject.RegisterWithCloud = _ourPersonnelObject.RegisterWithCloud;
                  // Copying this property to the new personnel
                  ourPersonnelObject.EnableForBLE     = _ourPersonnelObject.EnableForBLE;
                  // Copying this property to the new personnel
                  ourPersonnelObject.EnableMobileAlert  = _ourPersonnelObject.EnableMobileAlert;

                  // Person type cycles by remainder of 4: 0 gives type 1, 1 gives type 2 and 2
                  // gives type 3. Remainder 3 matches no case, so this code assigns no type to
                  // that person.
                  personTypeIndex = ( personNumber % 4);
                  switch (personTypeIndex)
                  {
                     case 0:
                     {
                        cardFieldValue = personNumber;
                        ourPersonnelObject.PersonnelTypeID    = 1;
                        break;
                     }
                     case 1:
                     {
                        ourPersonnelObject.PersonnelTypeID    = 2;
                        break;
                     }
                     case 2:
                     {
                        ourPersonnelObject.PersonnelTypeID    = 3;
                        break;
                     }
                  }

                  if ( hasCredentials == true )
                  {
                     // Each credential takes the next card number, and its coded fields come from
                     // the person number. For person 1000, cardFieldValue is 1000 % 999 = 1,
                     // CardInt1 ends as 1 / 2 = 0 by integer division, SystemCode and AgencyCode
                     // are 1, and issue and series are 1000 % 9 = 1. Activation is now and expiry
                     // is two years from now.
                     for ( int numberOfSavedCredentials = 0; numberOfSavedCredentials < countOfCredentials; numberOfSavedCredentials++)
                     {
                        ICredential credential                 = ourPersonnelObject.NewCredential(default(PersonnelAccessTypes));
                        credential.CardNumber                  = cardNumberForChuid++;
                        credential.ActivationDateTime          = DateTime.Now;

                        cardFieldValue                                   = (personNumber % 999);

                        credential.FacilityCode                = 0;
                        credential.IssueCode                   = 0;
                        credential.CardInt1                    = cardFieldValue;
                        credential.CardInt1                    = (cardFieldValue / 2);
                        credential.SystemCode                  = cardFieldValue;
                        credential.AccessType                  = default(PersonnelAccessTypes);
                        credential.AgencyCode                  = cardFieldValue;
                        credential.CredentialIssue             = (personNumber % 9);
                        credential.CredentialSeries            = (personNumber % 9);
                        credential.ExpirationDateTime          = DateTime.Now.AddYears(2);

                        // With Int3 equal to 1, every credential uses CardOnly. Otherwise the
                        // format rotates by person number % 3: 0 is CardOnly, 1 is card issue
                        // facility, 2 is Government. All credentials of one person therefore share
                        // a format; person 1000 gets card issue facility.
                        if ( intCardFormat == 1 )
                        {
                           credential.CHUIDFormatID            = cardFormatIDCardOnly;                  
                        }
                        else
                        {
                           personTypeIndex                     = ( personNumber % 3);
                           switch (personTypeIndex)
                           {
                              case 0:
                              {
                                 // Card Only
                                 credential.CHUIDFormatID      = cardFormatIDCardOnly;                  
                                 break;
                              }
                              case 1:
                              {
                                 // Card Issue Facility
                                 credential.CHUIDFormatID      = cardFormatIDCardIssueFacility;                  
                                 break;
                              }
                              case 2:
                              {
                                 // Government
                                 credential.CHUIDFormatID      = cardFormatIDGovernment;
                                 break;
                              }
                           }                           
                        }

                        // updateCHUID is called only once every card field and the CHUID format ID
                        // are in place on the credential.
                        this.updateCHUID( (Credential) credential );

                        string whatIsit = credential.CHUID;
                     }
                  }

                  // Copies the template's clearances and primary portrait images. Timed clearance
                  // pairs keep only their ClearanceID, with start and end at
                  // PlatformValues.MinDate, which InitializeClearances shows as empty date cells.
                  foreach ( DataServiceObject ds in _ourPersonnelObject.Container )
                  {
                     // clearances

                     if ( ds is PersonnelClearancePairTimed )
                     {
                        PersonnelClearancePairTimed personnelclearancepair = (PersonnelClearancePairTimed) ds;

                        IPersonnelClearancePairTimed personnelClearancePairTimed = ourPersonnelObject.NewPersonnelClearanceTimed(personnelclearancepair.ClearanceID,
                                  PlatformValues.MinDate, PlatformValues.MinDate);
                     }
                     else if ( ds is PersonnelCustomClearance )
                     {
                        PersonnelCustomClearance personnelcustomclearance = ds as PersonnelCustomClearance;

                        // Custom clearances are rebuilt field by field with a null description and
                        // a random PersonnelID from 1 to int.MaxValue - 1. Each one is then added
                        // to the new person's container.
                        PersonnelCustomClearance newPersonnelCustomClearance = ClientServerConnection.Instance.CreateObject(typeof(PersonnelCustomClearance)) as PersonnelCustomClearance;
                        newPersonnelCustomClearance.Name                   = personnelcustomclearance.Name;
                        newPersonnelCustomClearance.Description            = null;
                        newPersonnelCustomClearance.PersonnelName          = personnelcustomclearance.PersonnelName;
                        Random myRandomObject                              = new Random();
                        newPersonnelCustomClearance.PersonnelID            = myRandomObject.Next(1, int.MaxValue);
                        newPersonnelCustomClearance.ScheduleID             = personnelcustomclearance.ScheduleID; 
                        newPersonnelCustomClearance.ClearanceID            = personnelcustomclearance.ClearanceID;
                        newPersonnelCustomClearance.DoorGroupID            = personnelcustomclearance.DoorGroupID; 
                        newPersonnelCustomClearance.DoorID                 = personnelcustomclearance.DoorID;
                        newPersonnelCustomClearance.ElevatorGroupID        = personnelcustomclearance.ElevatorGroupID;
                        newPersonnelCustomClearance.ElevatorID             = personnelcustomclearance.ElevatorID;
                        newPersonnelCustomClearance.ExpirationDate         = personnelcustomclearance.ExpirationDate;
                        newPersonnelCustomClearance.FloorGroupID           = personnelcustomclearance.FloorGroupID;
                        newPersonnelCustomClearance.FloorID                = personnelcustomclearance.FloorID;
                        newPersonnelCustomClearance.UseActivationDate      = personnelcustomclearance.UseActivationDate;
                        newPersonnelCustomClearance.UseExpirationDate      = personnelcustomclearance.UseExpirationDate;

                        ourPersonnelObject.Container.Add( newPersonnelCustomClearance );
                     }
                     // images
                     if ( (ds as Images) != null &&
                          ((Images) ds).ImageType == ImageType.Portrait &&
                          ((Images) ds).Primary )
                     {
                        // This image check runs separately from the clearance checks. Only a
                        // primary portrait is copied, and it is named after the person number,
                        // e.g. Image_(1000-0).
                        IImages image = ourPersonnelObject.NewImage();

                        image.Name         = string.Format("Image_({0}-0)", personNumber);
                        image.Image        = ((Images) ds).Image;
                        image.ImageType    = ((Images) ds).ImageType;
                        image.Primary      = true;
                     }
                  }

                  // Each person is persisted on its own under the current operator and disposed
                  // before the next number, so a failure affects only that record.
                  ClientServerConnection.Instance.PersistObject( ourPersonnelObject, ClientComponentsManager.TheCurrentOperator.DataServiceObject );
                  ourPersonnelObject.Dispose();

               }
               catch (Exception err )
               {
                  // A failure for one person shows the full exception text. OK continues with the
                  // next number; Cancel stops the loop, and the method still writes the timing
                  // trace and shows Done.
                  if ( MessageBox.Show(err.ToString(), "DEBUGONLY Bang! Animate caught an exception!!!!", MessageBoxButtons.OKCancel ) == DialogResult.Cancel )
                  {
                     break;
                  }
               }

            }

         }
         catch ( System.Runtime.Remoting.RemotingException )
         {
         }

         // The elapsed time covers the whole loop and is written to the trace listeners.
         DateTime stop     = DateTime.Now;     // for counting elapsed time

         System.Diagnostics.Trace.WriteLine(string.Format("Start: {0}", stop));
         TimeSpan diff     = stop - start;
         System.Diagnostics.Trace.WriteLine(string.Format("Diff: {0}", diff));
         MessageBox.Show( "Done" );
      }

      /// <summary>
      /// Validates that the personnel type is not blank
      /// </summary>
      private void selectionControlPersonnelType_Validating(object sender, CancelEventArgs e)
      {
         // Only the error provider and the selected tab change here. The return value is discarded
         // and e.Cancel is left unchanged.
         IsBlankPersonnelType();
      }

      /// <summary>
      /// Returns whether the personnel type is blank
      /// </summary>
      /// <returns>Boolean result</returns>
      private bool IsBlankPersonnelType()
      {
         string value = selectionControlPersonnelType.Text;

         // The previous error is cleared first, so a corrected value removes the error icon.
         PersonnelErrorProvider.SetError(selectionControlPersonnelType, null);

         // Blank text is always an error. The NoPrivilege text is rejected only for a new person,
         // and its value is then cleared; an existing person may keep it. Returns true when an
         // error was set, after switching to the tab that holds the control.
         if (string.IsNullOrEmpty(value))
         {
            string errorMsg = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidPersonnelType);
            PersonnelErrorProvider.SetError(selectionControlPersonnelType, errorMsg);
            SetSelectedTabPage(selectionControlPersonnelType);
            return true;
         }
         else if (value.Equals(Properties.Resources.NoPrivilege))
         {
            if (_ourPersonnelObject.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
            {
               string errorMsg = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidPersonnelType);
               PersonnelErrorProvider.SetError(selectionControlPersonnelType, errorMsg);
               selectionControlPersonnelType.Value = @"";
               SetSelectedTabPage(selectionControlPersonnelType);
               return true;
            }
         }
         
         return false;
      }

      /// <summary>
      /// Check if we are licensed for the GuardTour.
      /// If so, turn on the property we care about.
      /// </summary>
      private void CheckGuardTourLicense()
      {
         // The flag is only ever set to true here. An exception, a fault or a false answer leaves
         // it as it was.
         ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof (IConsentAuthority).FullName, "IsOptionLicensed", LanneDex.NextGen.Common.SecurityObjects.GuardTour.GuardTourLicense);
         if ((result.Exception == null) && (result.Fault == null))
         {
            if ((bool)result.OperationResult)
            {
               _guardTourIsLicensed = true;
            }
         }
      }

      /// <summary>
      /// Writes a message formatted with the current culture, but only when _traceSwitch enables
      /// the given level. TraceLevel.Off or any other value leaves logThis false, so nothing is
      /// written and the format is never applied.
      /// </summary>
      private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
      {
         bool logThis = false;

         switch (level)
         {
            case TraceLevel.Info:
               logThis = _traceSwitch.TraceInfo;
               break;
            case TraceLevel.Warning:
               logThis = _traceSwitch.TraceWarning;
               break;
            case TraceLevel.Error:
               logThis = _traceSwitch.TraceError;
               break;
            case TraceLevel.Verbose:
               logThis = _traceSwitch.TraceVerbose;
               break;
         }

         if (logThis)
         {
            string outputMessage = String.Format(CultureInfo.CurrentCulture, format, args);
            Trace.WriteLine(outputMessage);
         }
      }

      /// <summary>
      /// Works like XFFormattedTrace but joins each argument's ToString result with no separator.
      /// Every element must be non-null, because ToString is called on it directly.
      /// </summary>
      private void XFTrace(TraceLevel level, params Object[] source)
      {
         bool logThis = false;

         switch (level)
         {
            case TraceLevel.Info:
               logThis = _traceSwitch.TraceInfo;
               break;
            case TraceLevel.Warning:
               logThis = _traceSwitch.TraceWarning;
               break;
            case TraceLevel.Error:
               logThis = _traceSwitch.TraceError;
               break;
            case TraceLevel.Verbose:
               logThis = _traceSwitch.TraceVerbose;
               break;
         }

         if (logThis)
         {
            StringBuilder outputMessage = new StringBuilder();

            foreach (Object obj in source)
            {
               outputMessage.Append(obj.ToString());
            }

            Trace.WriteLine(outputMessage.ToString());
         }
      }

      /// <summary>
      /// Hooks the hosting form's FormClosing event. ParentForm is dereferenced directly, so the
      /// control must already sit on a form when it is created.
      /// </summary>
      protected override void OnCreateControl()
      {
         base.OnCreateControl();

         // Register FormClosing
         this.ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
      }

      /// <summary>
      /// Reads the user configuration data for the tabs and starts the timer
      /// that finishes loading the control.
      /// </summary>
      private void PersonnelEditControl_Load(object sender, EventArgs e)
      {
         // The APB and AP event check boxes are hidden when DataUtilities reports that Area is not
         // supported.
         if ( DataUtilities.IsSupportedInVersion(typeof (Area)) == false )
         {
            this.checkBoxAPBExempt.Hide();
            this.checkBoxAPEvent.Hide();
         }

         _configData = new UserConfigurationData( this.ToString() );

         // A new person opens on the first tab with the view label from argumentThree. An existing
         // person restores the view and tab labels saved in argumentOne and argumentTwo.
         if (_ourPersonnelObject.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
         {
            //  Set defaults for the tab controls during creation
            _lastPersonnelViewLabel  = _configData.userData.elementOne.argumentThree;
            _lastPersonnelTabLabel   = this.personnelTabControl.TabPages[0].ToString();
         }
         else
         {
            _lastPersonnelViewLabel  = _configData.userData.elementOne.argumentOne;
            _lastPersonnelTabLabel   = _configData.userData.elementOne.argumentTwo;
         }

         // The saved tab is selected later by the timer rather than here. AutoReset false makes
         // the timer fire once, and the Elapsed handler also stops it.
         _loadTimer.Elapsed       += loadTimer_Elapsed;
         _finishLoading            = FinishLoadingRoutine;

         _loadTimer.Enabled = true;
         _loadTimer.AutoReset = false;
         _loadTimer.Start();
      }

      private void loadTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
      {
         _loadTimer.Stop();
         // Invoke runs FinishLoadingRoutine on the thread that owns the control's handle. The
         // Elapsed event of a System.Timers timer may be raised on another thread.
         this.Invoke(_finishLoading);
      }

      private void FinishLoadingRoutine()
      {         
         PersonnelToolTip.SetToolTip(this.checkBoxBLEEnabled, ClientComponents.Properties.Resources.CredentialBLEEnabledToolTipText);

         // _isStartup is cleared before SetTabIndex selects the stored tab.
         _isStartup = false;

         SetTabIndex(_lastPersonnelTabLabel);
      }

      private void InitializeClearances()
      {
         // The grid is rebuilt from scratch, so the count and rows are reset before the container
         // is scanned again.
         _countClearances = 0;

         dgvClearances.Rows.Clear();

         // The partition column is shown only on a partitioned system.
         if ( Utility.IsPartitionedSystem() )
         {
            ClearancePartition.Visible = true;
         }
         else
         {
            ClearancePartition.Visible = false;
         }

         foreach ( DataServiceObject dserv in _ourPersonnelObject.Container )
         {
            // Pairs marked for deletion are not shown.
            if ( dserv is PersonnelClearancePairTimed && dserv.MarkForDeletion == false )
            {
               PersonnelClearancePairTimed pct = (PersonnelClearancePairTimed) dserv;

               // On a child application server, for a global Personnel object that already exists,
               // keep the Clearance only if it can be found on the server.

               if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && 
                  !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer &&
                  _ourPersonnelObject.IsGlobal() &&
                  _ourPersonnelObject.State != LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
               {
                  // On a child server, for an existing global person, a pair whose clearance
                  // FindObject cannot return is skipped and not counted in _countClearances.
                  object[] parameters = new object[] { pct.ClearanceID };

                  Clearance ourClearance = ClientServerConnection.Instance.FindObject(typeof(Clearance), parameters, false) as Clearance;

                  if (ourClearance == null)
                  {
                     // No valid Clearance found for such a pair. Skip it.
                     continue;
                  }
               }
               
               string sStartDate = "";
               string sEndDate   = "";
               string sNoteText  = "";

               // Dates are shown as the short date pattern, two spaces, then the short time
               // pattern with ':ss' removed. For example, a time pattern of HH:mm:ss becomes
               // HH:mm.
               string sTimeStyle = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

               sTimeStyle        = sTimeStyle.Replace( ":ss", "" );

               string sTimeDate  = string.Concat( Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern,"  ",sTimeStyle);

               // A date at or before PlatformValues.MinDate is shown as an empty cell.
               if ( pct.StartDateTime > PlatformValues.MinDate )
               {
                  sStartDate = pct.StartDateTime.ToString( sTimeDate );
               }

               if ( pct.EndDateTime > PlatformValues.MinDate )
               {
                  sEndDate = pct.EndDateTime.ToString( sTimeDate );
               }

               // A non-empty RequestGUID adds the assigned-by-request note to the row.
               if ( pct.RequestGUID != System.Guid.Empty )
               {
                  sNoteText = ClientComponents.Properties.Resources.ClearNoteAssignedByRequest;
               }

               // The row's Tag keeps a reference to the pair the row was built from.
               int gridIndex = dgvClearances.Rows.Add();
               dgvClearances.Rows[gridIndex].Tag = pct;

               FillGridFromPersonnelClearances(gridIndex, 
                                               pct.ClearanceID, 
                                               pct.ClearanceName, 
                                               pct.ClearancePartition, 
                                               pct.ClearanceDescription, 
                                               sStartDate, 
                                               sEndDate, 
                                               sNoteText, 
                                               true);

               //  Keep track of the loaded clearances
               _countClearances++;
            }
         }

         // The add and remove buttons are refreshed after the grid is filled.
         UpdateAddRemoveClearanceButtons();
      }

      /// <summary>
      /// Tabs are matched by their TabPage ToString text. An unknown name falls back to the first
      /// tab and stores that tab's label in _lastPersonnelTabLabel. A control with no tabs is left
      /// unchanged.
      /// </summary>
      private void SetTabIndex( string tabName)
      {
         int  index     = -1;
         string sName   = "";

         for (int i = 0; i < personnelTabControl.TabCount; i++)
         {
            sName       = personnelTabControl.TabPages[i].ToString();
            if (sName == tabName)
            {
               index    = i;
               break;
            }
         }

         if (personnelTabControl.TabPages.Count>0)
         {
            if (index == -1)
            {
               index                = 0;
               _lastPersonnelTabLabel = personnelTabControl.TabPages[index].ToString();
            }
            personnelTabControl.SelectedIndex = index;
         }
      }

      /// <summary>
      /// Handle cleanup of resources.
      /// </summary>
      /// <param name="e">Event Data.</param>
      protected override void OnHandleDestroyed(EventArgs e) 
      {
         // When the handle is destroyed, each Images object in the container loses its Image, and
         // then the four picture boxes release their bitmaps.
         base.OnHandleDestroyed(e);

         // When the view is disposed remove the bindings of the image to the byte array
         foreach ( DataServiceObject dataServiceObj in _ourPersonnelObject.Container )
         {
            if (dataServiceObj is Images)
            {

               Images image = (Images) dataServiceObj;
               image.Image = null;
            }
         }



         // Each picture box image is disposed before its reference is cleared, and a null check
         // guards each one.
         if (pBoxImageTabPortrait.Image != null)
         {
            pBoxImageTabPortrait.Image.Dispose();
            pBoxImageTabPortrait.Image = null;
         }

         if (pBoxImageTabSignature.Image != null)
         {
            pBoxImageTabSignature.Image.Dispose();
            pBoxImageTabSignature.Image = null;
         }

         if (pBoxBadgeTabPortrait.Image != null)
         {
            pBoxBadgeTabPortrait.Image.Dispose();
            pBoxBadgeTabPortrait.Image = null;
         }

         if (pBoxBadgeTabSignature.Image != null)
         {
            pBoxBadgeTabSignature.Image.Dispose();
            pBoxBadgeTabSignature.Image = null;
         }
      }

      //Called when person record is saved successfully.
      public void Saved(object sender, SaveObjectEventArgs args)
      {
         // Marks the record as saved and no longer saving, and forces a full garbage collection on
         // every second save.
         _bSaved = true;
         _bSaving = false;

         //memory consumption
         _forceGarbageCollectionCounter++;

         // Example: the first save leaves the counter at 1 and does nothing; the second makes it
         // 2, collects, and resets it to 0. The traced values are only the millisecond part of the
         // clock, 0 to 999.
         if (_forceGarbageCollectionCounter > 1)
         {
            if (_traceSwitch.TraceVerbose)
            {
               Trace.WriteLine(string.Format("Before Garbagecollect : {0}", DateTime.Now.Millisecond));
            }

            _forceGarbageCollectionCounter = 0;
            GC.Collect();

            if (_traceSwitch.TraceVerbose)
            {
               Trace.WriteLine(string.Format("After Garbagecollect : {0}", DateTime.Now.Millisecond));
            }
         }
      }

      //Called when person record is canceled.
      public void Canceled (object sender, EventArgs args)
      {
         // Cancel sets only _bSaved; _bSaving is not changed here.
         _bSaved = true;
      }

      /// <summary>
      /// Calls Dispose on the CHUID formats.
      /// Does nothing if the collection is NULL
      /// i.e. the collection hasn't been loaded for this person
      /// record yet.
      /// </summary>
      private void CleanupCHUIDFormats()
      {
         // Only disposes the collection; the field still holds the reference afterwards.
         if ( _collectionCHUIDFormats != null )
         {
            _collectionCHUIDFormats.Dispose();
         }
      }


      /// <summary>
      /// Starts a recursive save of every ICrossfireUserControl under parent, with success as the
      /// initial result.
      /// </summary>
      private bool SaveControls(Control parent)
      {       
         return SaveControls(parent, true);      
      }

      /// <summary>
      /// Walks the control tree depth first, so a container's children are saved before the
      /// container itself. The first failing child, direct or nested, stops the loop at each level
      /// and makes the whole call return false. An exception from Saving is shown on the error
      /// provider but does not change the result, and the walk continues.
      /// </summary>
      private bool SaveControls ( Control parent , bool result )
      {
         foreach ( Control childControl in parent.Controls )
         {
            if ( childControl.Controls.Count > 0 ) //inside a container control
            {
               if ( SaveControls ( childControl , result ) == false )
               {
                  result = false;
                  break;

               }
            }

            if ( childControl is ICrossfireUserControl )
            {
               try
               {
                  //Found UI Control. So give focus and attempt to validate and save the control.
                  if ( typeof (LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker).IsAssignableFrom( childControl.GetType() ) == false )
                  {
                     // Every crossfire control except the library DateTimePicker gets focus before
                     // its Saving call.
                     childControl.Focus();
                  }
                  if ( (childControl as ICrossfireUserControl).Saving() == false )
                  {
                     result = false;
                     break;
                  }
               }
               catch
               {
                  string errorMsg = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ErrorSavingWidget,
                                                   childControl.Text);
                  
                  PersonnelErrorProvider.SetError(childControl, errorMsg);
               }
            }
         }

         return result;
      }

   }
}
