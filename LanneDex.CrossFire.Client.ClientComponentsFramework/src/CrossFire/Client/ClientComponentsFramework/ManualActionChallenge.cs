using System;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;


namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// ManualActionChallange class shows a password dialog if a manual action is executed, 
    /// while the completesecurity challange is turned on
    /// </summary>
    public class ManualActionChallenge
    {
        /// <summary>
        /// ManualActionChallengeInstance variable
        /// </summary>
        private static readonly ManualActionChallenge _manualActionChallengeInstance = new ManualActionChallenge();
        /// <summary>
        /// Only one instance exists, so _executor holds the executor of the challenge currently in
        /// progress and EndChallenge clears it.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("ManualActionChallenge", "ManualActionChallenge Trace switch");
        /// <summary>
        /// Upper limit on how many times the dialog may be shown when the operator keeps asking to
        /// retry.
        /// </summary>
        private const int NUM_RETRY_TIMES = 3;

        private IExecutor _executor;

        /// <summary>
        /// default constructor
        /// </summary>
        private ManualActionChallenge()
        {
            
        }
        /// <summary>
        /// Manual action challenge instance Object
        /// </summary>
        public static ManualActionChallenge Instance
        {
            get
            {
                return _manualActionChallengeInstance;
            }
        }
        /// <summary>
        /// Determine when manual action challenge is necessary
        /// </summary>
        /// <returns>True if challenge will be performed</returns>
        public Boolean ChallengeOperator()
        {
            // Callers decide from this operator setting whether PerformChallenge is run at all.
            return ClientComponentsManager.TheCurrentOperator.DataServiceObject.DoManualActionChallenge;
        }
        /// <summary>
        /// Performs the challenge to verify the current operator
        /// </summary>
        /// <param name="executor">current executor</param>
        /// <returns>returns challenge result</returns>
        public Boolean PerformChallenge(IExecutor executor)
        {
            String currentOperatorWindowsPrincipal = String.Empty;
            String windowsPrincipal = String.Empty;
            try
            {
                if (executor == null)
                {
                    // Thrown inside the try block, so the catch below turns a null executor into a
                    // traced false result instead of an exception.
                    throw new ArgumentException("executor");
                }
                
                _executor = executor;
                currentOperatorWindowsPrincipal = ClientComponentsManager.TheCurrentOperator.DataServiceObject.WindowsPrincipal;

                // An operator with no Windows principal can never pass the challenge, so it fails
                // at once and nothing is journaled.
                if ((currentOperatorWindowsPrincipal == null) || (currentOperatorWindowsPrincipal.Length <= 0))
                {
                    return false;
                }

                Int32 attempts = 0;
                ManualActionChallengeForm challengeForm = new ManualActionChallengeForm();
                // Only Retry shows the dialog again; OK, Cancel or any other result ends the loop.
                // The counter is incremented before the compare, so at most three dialogs are
                // shown.
                do
                {
                    if (challengeForm.ShowDialog() != DialogResult.Retry)
                    {
                        break;
                    }
                } while (++attempts < NUM_RETRY_TIMES);

                //Three attempts to log on the system fail:
                if (attempts == NUM_RETRY_TIMES)
                {
                    //Journal records the failed login attempts
                    WriteJournalMessage(JournalLogReasonInfoCode.JournalLogReasonManualActionFailedAuthentication);
                    return false;
                }
                else if (challengeForm.DialogResult == DialogResult.Cancel)
                {
                    //Journal records the case when a operator cancels manual action challenge.
                    WriteJournalMessage(JournalLogReasonInfoCode.JournalLogReasonManualActionCancelled);
                    return false;
                }
                else if (challengeForm.DialogResult == DialogResult.OK)
                {
                    windowsPrincipal = challengeForm.WindowsPrincipal;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(_trace.TraceError, ex.Message);
                return false;
            }

            // Passes if the entered principal matches the current operator, case-insensitively, or
            // if a different operator can be pushed as current; the push is attempted only when
            // the names differ.
            if (!String.IsNullOrEmpty(windowsPrincipal) &&
                (String.Equals(currentOperatorWindowsPrincipal, windowsPrincipal, StringComparison.OrdinalIgnoreCase) || ClientComponentsManager.PushCurrentOperator(windowsPrincipal)))
            {
                return true;
            }
            else
            {
                // On failure any impersonation begun by the dialog is ended here, because callers
                // will not call EndChallenge after a false result.
                ManualActionChallengeForm.EndImpersonation();
                return false;
            }
        }
        /// <summary>
        /// Performs the cleanup after PerformChallenge method
        /// </summary>
        public void EndChallenge()
        {
            ManualActionChallengeForm.EndImpersonation();
            // Pops only when PerformChallenge pushed a second operator, so the logged-on operator
            // at the bottom of the stack is never removed.
            if (ClientComponentsManager.NumberOfOperatorsOnStack > 1)
            {
                ClientComponentsManager.PopCurrentOperator();
            }
            _executor = null;
        }

        /// <summary>
        /// Sends a journal message if something goes wrong with manual action challenge
        /// </summary>
        /// <param name="val">Journal reason info code, see JournalLogReasonInfoCode</param>
        private void WriteJournalMessage(JournalLogReasonInfoCode val)
        {
            IDataServiceObject clientComponentDataObect = null;
            // With no selected keys the journal entry is written without a target object.
            if (_executor.ClientComponent.DataObjectKeys.Count > 0)
            {
                clientComponentDataObect =
                    ClientServerConnection.Instance.FindObject((ObjectKey)_executor.ClientComponent.DataObjectKeys[0]) as IDataServiceObject;
            }
            JournalLogger.LogOperatorActivity(JournalLogOperatorActivityCode.OperatorFailedManualAction,
                ClientComponentsManager.TheCurrentOperator.DataServiceObject,
                clientComponentDataObect,
                null,
                _executor.DisplayName,
                JournalLogInfoTypeCode.JournalInfoTypeReason,
                JournalLogInfoCode.JournalInfoCodeEmpty, val);
        }
    }
}
