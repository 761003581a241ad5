/*
 * Moves a card to the smart-card encoder station of a printer through the ZMOTIFPRINTERLib COM
 * library, then either confirms it arrived or ends the job. Both move methods list printers, open
 * the device the flag selects, set platen feeding, a temporary destination and the smart-card
 * setup, start a data-only smart-card action, and poll it with AtSmartCardStation. If polling
 * fails, they throw InvalidOperationException carrying the polling status. The job lives in a
 * shared field; RejectCard resumes, closes and clears it.
 */
using System;
using System.Runtime.InteropServices;
using ZMOTIFPRINTERLib;
using System.Threading;

namespace SDKsHelpS78Class
{
    public class ZeBraS78Printer
    {
        /// <summary>
        /// Shared by every method; null after RejectCard, so VerifyCardToEncoder then builds a new
        /// one.
        /// </summary>
        public Job job;
        /// <summary>
        /// GetPrinters fills this with an array whose entries are cast to device name strings.
        /// </summary>
        public object _deviceList = null;
        #region CALMERIX ID Methods

        public void MoveCardToEncoder(bool isZXP8)
        {
            // Always replaces whatever job the field held before.
            job = new JobClass();
            
            // move card to encoder
            if (job != null)
            {
                job.GetPrinters(ConnectionTypeEnum.PT_ALLCONNECTION, out _deviceList);
                string deviceName;
                // The device is chosen by position: the first listed for ZXP8, else the second. A
                // shorter list makes GetValue throw IndexOutOfRangeException.
                if (isZXP8)
                    deviceName = (string)((Array)_deviceList).GetValue(0);
                else
                    deviceName = (string)((Array)_deviceList).GetValue(1);
                if (!job.IsOpen)
                {
                    job.Open(deviceName);
                }

                // The card is fed from the platen and sent to a temporary destination, so it stays
                // inside for encoding.
                job.JobControl.FeederSource = FeederSourceEnum.FEEDER_PLATEN;
                job.JobControl.Destination = DestinationTypeEnum.DT_TEMPORAY;
                // Only the ZXP8 path sets a card type.
                if (isZXP8)
                    job.JobControl.CardType = "Custom 1";
                job.JobControl.SmartCardConfiguration(SideEnum.BOTH, SmartCardTypeEnum.Smart_Card_HST_Wiper, true);
                int iRet = 0;
                // The action ID returned in iRet is what AtSmartCardStation polls and, on an
                // exception, cancels.
                job.SmartCardDataOnly(1, out iRet);
                short iAlarm = 0;
                string status = string.Empty;
                // On a false result, the status text from polling becomes the exception message.
                if(AtSmartCardStation(ref job, iRet, out status, out iAlarm))
                {

                    if (!String.IsNullOrEmpty(status)) { }
                }
                else
                    throw new InvalidOperationException(status);
            }
        }

        public void VerifyCardToEncoder(bool isZXP8)
        {
            if (job == null)
                job = new JobClass();
            // All setup runs only when the job is not yet open; on an already open job the method
            // does nothing.
            if (job != null && !job.IsOpen)
            {
                job.GetPrinters(ConnectionTypeEnum.PT_ALLCONNECTION, out _deviceList);
                string deviceName;
                if (isZXP8)
                    deviceName = (string)((Array)_deviceList).GetValue(0);
                else
                    deviceName = (string)((Array)_deviceList).GetValue(1);
                job.Open(deviceName);

                job.JobControl.FeederSource = FeederSourceEnum.FEEDER_PLATEN;
                job.JobControl.Destination = DestinationTypeEnum.DT_TEMPORAY;
                if (isZXP8)
                    job.JobControl.CardType = "Custom 1";
                job.JobControl.SmartCardConfiguration(SideEnum.BOTH, SmartCardTypeEnum.Smart_Card_HST_Wiper, true);
                int iRet = 0;
                job.SmartCardDataOnly(1, out iRet);
                short iAlarm = 0;
                var status = string.Empty;
                if (AtSmartCardStation(ref job, iRet, out status, out iAlarm))
                {
                    // card ready to go
                    if (!String.IsNullOrEmpty(status)) { }
                }
                else
                    throw new InvalidOperationException(status);
            }
        }

        public void RejectCard()
        {

            // Does nothing unless a job exists and is open; afterwards the field is null.
            if (job != null)
            {
                if (job.IsOpen)
                {
                    job.JobResume();
                    job.Close();
                    job = null;
                }
            }
        }

        /// <summary>
        /// Polls GetJobStatus once a second for up to 30 tries, about 30 seconds. Returns true only
        /// when the message or either side's action status equals "at_station"; otherwise status
        /// holds error, alarm or timeout text.
        /// </summary>
        public bool AtSmartCardStation(ref Job job, int actionID, out string status, out short alarm)
        {
            status = string.Empty;
            alarm = 0;
            bool succeeded = false;

            try {
                int printingStatus = 0;
                int printingPercentage = 0;
                int tagNO = 0;
                string Front_Action_Status = string.Empty;
                string Rear_Action_Status = string.Empty;
                string message = string.Empty;
                string lock_Cover = string.Empty;
                string Door_Control = string.Empty;
                string Printer_Status = string.Empty;
                string lock_Status = string.Empty;

                // Stays true unless one of the checks below leaves the loop.
                bool timeOut = true;
                for (int i = 0; i < 30; i++) {

                    alarm = job.GetJobStatus(actionID, out lock_Status, out message, out Printer_Status, out tagNO, out printingStatus, out printingPercentage, out Door_Control, out Front_Action_Status, out Rear_Action_Status);

                    // Checked first, so an error message wins even if a side reports at_station in
                    // the same poll.
                    if (message.Contains("error")) {
                        status = message;
                        timeOut = false;
                        break;
                    }
                    else if (message == "at_station" || Front_Action_Status == "at_station" || Rear_Action_Status == "at_station") {
                        succeeded = true;
                        timeOut = false;
                        break;
                    }
                    else if (alarm == 4014) {
                        status = "Card not detected error";
                        timeOut = false;
                        break;
                    }
                    else if (alarm != 0) {
                        status = "Error code = " + alarm;
                        timeOut = false;
                        break;
                    }
                    else {
                        // A zero alarm with no station yet means wait and poll again.
                        System.Threading.Thread.Sleep(1000);
                    }
                }

                if (timeOut) {
                    status = "At Station Timed Out";
                }
            }
            catch (Exception ex) {
                // Any exception cancels the action and appends its message to status, so the
                // caller gets false.
                succeeded = false;
                job.JobCancel(actionID);
                status += ex.Message;
            }

            return succeeded;

        }
        #endregion
    }
}
