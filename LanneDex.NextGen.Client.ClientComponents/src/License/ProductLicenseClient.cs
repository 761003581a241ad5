using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.License
{
    // Class for notifying the server of opening and closing the respective features,
    // and clearing the licensed features after session ends.
    public class ProductLicenseClient
    {
        private static ProductLicenseClient _instance;

        /// <summary>
        /// Created on first access; ClosingTime discards it, so the next access starts with an
        /// empty feature list.
        /// </summary>
        public static ProductLicenseClient Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ProductLicenseClient();
                }
                return _instance;
            }
        }

        private List<string> _licenseFeatureList = new List<string>();       // Stores all licensed counters not closed before ProductLicenseClient closed

        #region Interface 

        /// <summary>
        /// Increments the license counter in the server and checks license has below max counter,
        /// if it is, gets the translated error message and shows the information message.
        /// </summary>
        /// <param name="featureName">Feature name, e.g. VisitorsAtKiosk</param>
        /// <param name="errorMessageString">Error string with customized message</param>
        /// <param name="errorCaptionString">Caption for the message</param>
        /// <returns>Returns true if license is maxed out</returns>
        public bool IncrementLicenseFeature(string featureName, string errorMessageString, string errorCaptionString)
        {
            bool returnValue = false;

            // A feature this client already counted returns true with no server call, so each
            // feature is counted at most once per instance.
            if (_licenseFeatureList != null && _licenseFeatureList.Contains(featureName))
            {
                // This operator (app.) already opened the specific feature, it doesn't need to count again.
                returnValue = true;
            }
            else 
            {
                // On a fault or exception nothing is recorded and false is returned.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IncrementLicenseItem", featureName);
                
                // Fault and Exception are checked before OperationResult is cast. False means the
                // limit is reached: the feature is not recorded and the method returns false.
                if (result.Fault == null && result.Exception == null && (bool)result.OperationResult == false)
                {
                    result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "GetLicenseItem", featureName);

                    if (result.Fault == null && result.Exception == null)
                    {
                        ILicenseItem licenseItem = (ILicenseItem)result.OperationResult;
                        // errorMessageString takes the limit as {0}; for example "Limit of {0}
                        // reached" with LicenseValue 5 gives "Limit of 5 reached".
                        string showMessagestring = string.Format(errorMessageString, licenseItem.LicenseValue.ToString());

                        // TheCurrentLicense must be a CurrentProductLicense here; otherwise the
                        // as-cast yields null and the next line throws.
                        CurrentProductLicense currentProductLicense = ClientComponentsManager.TheCurrentLicense as CurrentProductLicense;

                        // The journal entry is written before the message box, which blocks until
                        // the operator dismisses it.
                        WriteJournalMessage(currentProductLicense.LicenseDataServiceObject, showMessagestring);
                        MessageBoxOptions options = new MessageBoxOptions();

                        // Right-to-left cultures need RtlReading for the text to read in the right
                        // direction.
                        if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            options |= MessageBoxOptions.RtlReading;
                        }
                        
                        MessageBox.Show(
                            showMessagestring,
                            errorCaptionString,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1,
                            options);
                    }
                }
                else if (result.Fault == null && result.Exception == null && _licenseFeatureList != null)
                {
                    // This operator (app.) just opened the specific feature. Add it into the list.
                    _licenseFeatureList.Add(featureName);
                    // True means this client holds the count until DecrementLicenseFeature or
                    // ClosingTime releases it.
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Decrement the license counter in the server.
        /// </summary>
        /// <param name="featureName">Feature name, e.g. VisitorsAtKiosk</param>
        /// <returns>Returns true</returns>
        public bool DecrementLicenseFeature(string featureName)
        {
            // Names not in the list make no server call, so closing a feature twice decrements
            // only once.
            if (_licenseFeatureList.Contains(featureName)) // If this operator (app.) opened the specific feature, do the decrement and remove it from the list.
            {
                ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "DecrementLicenseItem", featureName);
                // Removed whatever the server result.
                _licenseFeatureList.Remove(featureName);
            }
            return true;
        }

        /// <summary>
        /// Closing time, close all licensed features if not closed.
        /// </summary>
        public void ClosingTime()
        {
            if (_licenseFeatureList.Count > 0)
            {
                foreach (string item in _licenseFeatureList)
                {
                    ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "DecrementLicenseItem", item);
                }
            }
            // The list is not cleared; dropping the instance gives the next Instance call a new,
            // empty list, so these counts are not released again.
            if (_instance != null)
            {
                _instance = null;
            }

        }

        #endregion

        #region Private members

        /// <summary>
        /// Write license journal information
        /// </summary>
        /// <param name="thisLicense">ILicense</param>
        /// <param name="message">string containing the message to be passed in the journal</param>
        private void WriteJournalMessage(ILicense thisLicense, string message)
        {
            // If the created object is not an IJournalLog, no entry is written and no error is
            // raised.
            IJournalLog journalLog = ClientServerConnection.Instance.CreateObject(typeof(JournalLog)) as IJournalLog; ;
            if (journalLog != null)
            {
                journalLog.AppName = Thread.CurrentThread.Name;
                journalLog.MessageType = JournalLogMessageTypes.SystemInfo.ToString();
                journalLog.MessageTypeId = (int)JournalLogMessageTypes.SystemInfo;
                journalLog.MessageUTC = DateTime.UtcNow; // the message is history
                journalLog.MessageDateTime = DateTime.Now; // the date and time the message was written in local/client time
                journalLog.PrimaryObjectName = thisLicense.Name;
                journalLog.PrimaryObjectKey = thisLicense.ObjectKey;
                journalLog.Culture = CultureInfo.CurrentCulture;
                journalLog.AddMessageItem(JournalXmlTagSystemActivity.SourceGUI.ToString(), Environment.MachineName);
                journalLog.AddMessageItem(JournalXmlTagSystemError.StringParameter.ToString(), message);
                journalLog.SetMessageCode(JournalXmlTagObjectChangedState.ChangedStateNew.ToString(), JournalLogSystemErrorCode.InfoSoftwareGeneric.ToString(), (int)JournalLogSystemErrorCode.InfoSoftwareGeneric);
                ObjectCreatedEventArgs args = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), "");

                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", journalLog, args, true);
            }
        }

        #endregion
    }
}
