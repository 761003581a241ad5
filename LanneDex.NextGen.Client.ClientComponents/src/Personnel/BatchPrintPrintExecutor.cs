/*
 * Reprints badges for the selected personnel or credentials by queuing ENQ print files, reporting
 * progress and results in a modeless MultipleErrorDialog. Execute walks the component's
 * DataObjectKeys. Each credential key is resolved to its owning person and one card number, while
 * any other key stands for a person whose every card is considered. For each printable card it
 * stamps a reprint time, persists the person and writes the ENQ data. The EventHandler-style
 * Execute runs the batch and then disposes and clears the component, so the component must be set
 * again before the next run.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using IniFileLib;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Batch Print Print executor
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class BatchPrintPrintExecutor : IExecutor, IContextExecutor
    {
        #region Fields
        /// <summary>
        /// Verbose level traces the start of a batch; error level traces lost connections and data
        /// service failures.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("BatchPrint executor", "BatchPrint executor Trace switch");

        /// <summary>
        /// Field corresponding to the executor's client component context
        /// </summary>
        private ISelectedObjectContext _context;
        /// <summary>
        /// Set by the framework before Execute or ShowOnContextMenu is used, since both read its
        /// DataObjectKeys.
        /// </summary>
        private IClientComponent _component;
        /// <summary>
        /// Created anew on every Execute and serves as the progress bar, the cancel control and the
        /// result list for the batch.
        /// </summary>
        private MultipleErrorDialog _errorDialog;
        #endregion Fields

        #region <<       Constructors       >>
        /// <summary>
        /// Default constructor
        /// </summary>
        public BatchPrintPrintExecutor()
        {
            // The active selection context is captured once at construction and later handed out
            // unchanged through CustomContext.
            _context = ContextManager.GetActiveContext<ISelectedObjectContext>();
        }
        #endregion

        #region  <<      Methods		>>

        #region <<      Executor Interface Implenetation     >>

        /// <summary>
        /// Name to be used for the display
        /// </summary>
        public string DisplayName
        {
            get{
                return Properties.Resources.BatchPrintVerbDisplayName;
            }
        }

        /// <summary>
        /// Icon to be displayed with the Name
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return Properties.Resources.BadgingOptionIcon;
            }
        }

        /// <summary>
        /// For the Separator Bar
        /// </summary>
		public bool Separator
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Client component associated with the executor
        /// </summary>
		public IClientComponent ClientComponent
		{
			get
			{
				return _component;
			}
            set
            {
                _component = value;
                // The field is assigned before the check, so assigning null clears the stored
                // component and then throws.
                if(_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
		}

        /// <summary>
        /// Implementation of BatchPrintPrint.
        /// </summary>
        /// <param name="args">Args not used</param>
        /// <returns>Null</returns>
        public object Execute(EventArgs args)
        {
            // Holds the last node added to the dialog, so exception details are attached under the
            // most recent entry, or passed as null if nothing was added yet.
            TreeNode errorMessage = null;
            if (_trace.TraceVerbose)
            {
                Trace.WriteLine("Executing BatchPrint");
            }

            _errorDialog = new MultipleErrorDialog();
            _errorDialog.OverLapCancelAndOKButtons = true;
            _errorDialog.EnableCancelButton = true;
            _errorDialog.EnableOKButton = false;
            _errorDialog.Show(ClientComponent.ViewUserInterface);
            _errorDialog.ItemCount = _component.DataObjectKeys.Count;
            // Needs at least one selected key, because the title is built from the translated
            // class type of the first key.
            _errorDialog.Text = String.Format(Properties.Resources.BatchPrintTitle, CoreUtilities.GetTranslatedNameFromType((_component.DataObjectKeys[0] as ObjectKey).ClassType));
            // The print queue manager is started before any ENQ file is written.
            ClientUtilities.ProcessManager.ActivatePrintQueueManager();
            ObjectKey personKey = null;
            // -1 means every card of the person; any other value limits the run to the credential
            // with that ObjectID.
            int cardNumber = -1;

            foreach (ObjectKey objectKey in _component.DataObjectKeys)
            {
                // Cancel is read only between keys, and the DoEvents calls below let the button
                // click be processed while the loop runs.
                if (_errorDialog.DialogResult == DialogResult.Cancel) break;
                if (objectKey.ClassType == typeof(Credential))
                {
                    try
                    {
                        // A credential key carries its owner's ID in the PersonnelID tag and its
                        // card number in the first key value; any failure here records an error
                        // naming that value and moves to the next key without incrementing
                        // progress.
                        int personID = objectKey.GetTagProperty<int>("PersonnelID");
                        personKey = new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), personID);
                        cardNumber = (int) objectKey.Values[0];
                    }
                    catch
                    {
                        errorMessage = _errorDialog.AddError(string.Format(Properties.Resources.BatchPrintPersonError, (objectKey.Values)[0].ToString()), null);
                        continue;
                    }
                }
                else
                {
                    personKey = objectKey;
                    cardNumber = -1;//print all cards
                }

                try
                {                    
                    Application.DoEvents();

                    // The object for the selected key gives the display name, while personHolder
                    // is always the person, whose Container holds the cards.
                    IDataServiceObject person = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject(objectKey, true));
                    IPersonnel personHolder = DataUtilities.Downcast<IPersonnel>(ClientServerConnection.Instance.FindObject(personKey, true));
                    string name = person.ToString();
                    if (personHolder.Container.Count == 0)
                    {
                        errorMessage = _errorDialog.AddError(String.Format(Properties.Resources.BatchPrintNoCardsFound, name), null);
                    }
                    else
                    {
                        // Images are loaded first so the primary portrait and signature names
                        // below can be looked up.
                        personHolder.LoadContainerImages();
                        int count = 0;
                        int total = personHolder.Container.Count;
                        foreach (object containerItem in personHolder.Container)
                        {
                            Application.DoEvents();
                            ServerResult serverResult = null;
                            bool isSuccessfullWithoutWarning = true;
                            string serverName = string.Empty;

                            Credential credentialPrint = containerItem as Credential;
                            if (credentialPrint == null) continue;
                            // Example: with cardNumber 5 only the credential whose ObjectID is 5
                            // goes on; with -1 every credential goes on.
                            if (credentialPrint.ObjectID != cardNumber && cardNumber != -1) continue;

                            // Cards without a badge layout, or that are lost, stolen or disabled,
                            // are counted and reported but not printed.
                            if (credentialPrint.BadgeLayoutId <= 0)
                            {
                                count++;
                                errorMessage = _errorDialog.AddError(String.Format(Properties.Resources.BatchPrintNoBadge, credentialPrint.CardNumber.ToString(), name), null);
                                continue;
                            }

                            if (credentialPrint.Lost || credentialPrint.Stolen || credentialPrint.Disabled)
                            {
                                count++;
                                errorMessage = _errorDialog.AddError(String.Format(Properties.Resources.BatchPrintLostStolenDisabled, credentialPrint.CardNumber.ToString(), name), null);
                                continue;
                            }

                            // Credentials with any access type other than Manual are skipped
                            // without being counted.
                            if (credentialPrint.AccessType != PersonnelAccessTypes.Manual) continue;

                            //we have something to reprint here!
                            count++;

                            string badgeDefName = credentialPrint.BadgeName;
                            string imageName = personHolder.GetPrimaryImageName(ImageType.Portrait);
                            string signatureName = personHolder.GetPrimaryImageName(ImageType.Signature);
                            // Example: if GenerateENQName returns P and the card number is 1234,
                            // the file is P_1234.ENQ.
                            string enqPath = personHolder.GenerateENQName() + "_" + credentialPrint.CardNumber + ".ENQ";

                            // One timestamp is written to both the credential's print date and the
                            // person's modification time.
                            DateTime reprintTime = LanneDex.NextGen.Common.SecurityObjects.Personnel.UTCNowNoMilliseconds(true);
                            credentialPrint.BadgePrintDate = reprintTime;
                            personHolder.LastModifiedTime = reprintTime;
                            // In a multi-server setup the person's partition becomes the active
                            // selection for this block only, to check whether its responsible
                            // server is connected and to get its name; a false result skips
                            // persistence but still writes the file and adds a warning.
                            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                            {
                                //need to change context to the one of the person here
                                using (new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(personHolder.PartitionID, ObjectSelectionOperation.AddedToContext)))
                                {
                                    isSuccessfullWithoutWarning = RouterUtilities.IsResponsibleServerConnected();
                                    serverName = RouterUtilities.ResponsibleApplicationServer.Name;
                                }
                            }

                            if (isSuccessfullWithoutWarning)
                            {
                                //only persist the badge print field to the one server we selected, since only the change of this
                                //one is relevant for the filer, and it works as an indicator to him that it can start printing
                                if (count >= total)
                                {
                                    serverResult = ClientServerConnection.Instance.PersistObject(personHolder, null);
                                    if (serverResult != null && serverResult.Fault != null)
                                    {
                                        string errorString = String.Format(Properties.Resources.BatchPrintFailed, personHolder.Name, credentialPrint.CardNumber);
                                        errorMessage = _errorDialog.AddError(errorString, null);
                                        string faultText = serverResult.Fault.ToString();
                                        errorMessage.Nodes.Add(faultText);
                                    }
                                }
                                else
                                {
                                    serverResult = null;
                                }
                                ClientServerConnection.Instance.PersistObject(personHolder, null);
                            }

                            //but now we want to process the image on the one server that we are on, so set context to null
                            //again so that "this" server is used
                            if (serverResult == null || (serverResult != null && serverResult.Fault == null))
                            {
                                // Both branches write the same file; they differ only in which
                                // router context is active while writing.
                                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                                {
                                    using (new ContextActivator<IRouterSwitchContext>(null))
                                    {
                                        FileData.writeENQDat(enqPath, credentialPrint, badgeDefName, imageName, signatureName, personHolder);
                                    }
                                }
                                else
                                {
                                    FileData.writeENQDat(enqPath, credentialPrint, badgeDefName, imageName, signatureName, personHolder);
                                }

                                // A successful queueing is listed through AddError too, and a
                                // server warning is hung under that entry.
                                errorMessage = _errorDialog.AddError(String.Format(Properties.Resources.ObjectBatchPrint, name, credentialPrint.CardNumber.ToString()), null); ;
                                if (isSuccessfullWithoutWarning == false)
                                {
                                    string errorString = String.Format(Properties.Resources.BatchPrintWarning, personHolder.Name, serverName);
                                    errorMessage.Nodes.Add(errorString);
                                }
                            }
                        }

                        // Zero means no credential reached counting, such as when all were
                        // non-Manual or none matched the requested card, and it is reported as no
                        // cards found.
                        if (count == 0)
                        {
                            errorMessage = _errorDialog.AddError(String.Format(Properties.Resources.BatchPrintNoCardsFound, name), null);
                        }
                    }

                    // Progress advances only for keys processed without an exception.
                    _errorDialog.Increment();
                    person.Dispose();
                }
                catch (System.Runtime.Remoting.RemotingException remotingException)
                {
                    // Lost connections to the server end the whole batch, leaving the remaining
                    // keys unprocessed.
                    _errorDialog.AddExceptionError(errorMessage, remotingException);
                    if (_trace.TraceError)
                        Trace.WriteLine("Lost connection to the server");
                    break;
                }
                catch(System.Net.Sockets.SocketException socketException)
                {
                    _errorDialog.AddExceptionError(errorMessage, socketException);
                    if (_trace.TraceError)
                        Trace.WriteLine("Lost connection to the server");
                    break;
                }
                catch(ArgumentException argumentException)
                {
                    // Argument, data service and invalid operation errors are recorded and the
                    // loop moves on to the next key without advancing progress.
                    _errorDialog.AddExceptionError(errorMessage, argumentException);
                    if (_trace.TraceError)
                        Trace.WriteLine("The" + ClientComponent.GetType().ToString() + "is invalid");
                }
                catch(LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException dataServiceException)
                {
                    _errorDialog.AddExceptionError(errorMessage, dataServiceException);
                    if (_trace.TraceError)
                        Trace.WriteLine(dataServiceException.ToString() + (dataServiceException.InnerException == null ? "" : dataServiceException.InnerException.ToString()));
                }
                catch(InvalidOperationException invalidOperationException)
                {
                    _errorDialog.AddExceptionError(errorMessage, invalidOperationException);
                }
            }
            // After the loop ends by completion, cancel or lost connection, the dialog switches
            // from Cancel to OK so the user can close it.
            _errorDialog.EnableCancelButton = false;
            _errorDialog.EnableOKButton = true;
            Application.DoEvents();
            return null;
        }

        #endregion <<       Executor Interface Implementation   >>

        #region <<        IExecutor Interface Implementation   >>

        /// <summary>
        /// Standard execute function
        /// </summary>
		public void Execute(object sender, EventArgs args)
		{
            // After the run the component is disposed and cleared.
            Execute(args);
            if (_component != null)
            {
                _component.Dispose();
            }
            _component = null;
        }

        /// <summary>
        /// Method calls default implementation to determine visibility of executor in the context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                // The verb shows only when the multi-version check allows it and the Server
                // section's BatchPrinter value in the badging ini file is non-zero; a missing
                // value defaults to 0 and hides it.
                if (!MultiVersionEnvironmentHelper.ShowOnContextMenu(ClientComponent.DataObjectKeys)) return false;
                IniFile batchPrintValue = new IniFile("Badging\\CCUREIdInfo.ini");
                int enabled = batchPrintValue.ReadInt("Server", "BatchPrinter", 0);
                if (enabled == 0) return false;
                return true;
            }
        }

        #endregion <<       IExecutor Interface Implementation  >>
        #endregion <<       Methods		>>
        #region <<      IContextExecutor Interface Implementation      >>
        /// <summary>
        /// Returns the custom context.
        /// </summary>
        /// <value>The custom context.</value>
        [CLSCompliant(false)]
        public ISelectedObjectContext CustomContext
        {
            get
            {
                return _context; 
            }
        }

        #endregion
    }
}
