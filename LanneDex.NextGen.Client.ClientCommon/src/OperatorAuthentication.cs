/*
 * Handles operator sign-in and sign-out for the client through one shared OperatorAuthentication
 * instance. Logon code can ask ShouldShowSingleSignOnDialog whether single sign on applies. It
 * then authenticates either through the modal OperatorAuthenticationForm or by passing a name and
 * password straight to that form's LogUserIn. Logout asks the user to confirm, copies the
 * SysVarUseSingleSignOn system variable into the saved single sign on configuration and reports
 * through a ref flag whether the application should restart. CommandLineArguments holds the
 * startup operator name, password and monitor number strings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Configuration;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.ClientCommon;

using LanneDex.NextGen.Client.ClientCommon.Properties;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientCommon
{
    public class OperatorAuthentication
    {
        /// <summary>
        /// Created when the type is first used; with the private constructor below, Instance is the
        /// only way to reach an object of this class.
        /// </summary>
        private static readonly OperatorAuthentication _operatorAuthenticationInstance = new OperatorAuthentication();

        private OperatorAuthentication()
        {

        }
        
        public static OperatorAuthentication Instance { get { return _operatorAuthenticationInstance; } }

        /// <summary>
        /// Whether the single sign on dialog should be shown, based on the SingleSignOn application
        /// setting and the saved single sign on configuration.
        /// </summary>
        public bool ShouldShowSingleSignOnDialog
        {
            get
            {
                string singleSignOnCommandlineParam = ConfigurationManager.AppSettings["SingleSignOn"];       
                // Convert.ToBoolean accepts only "true" or "false", ignoring case, so any other
                // non-null setting throws FormatException out of this getter. A true setting hides
                // the dialog whatever the saved configuration says.
                if (singleSignOnCommandlineParam != null && Convert.ToBoolean(singleSignOnCommandlineParam) == true) 
                {
                    return false;
                }
                SingleSignOnConfiguration singleSignOnConfig = Utility.GetSingleSignOnConfiguration();
                // When the saved configuration has AlwaysUseSingleSignOnDialog set, this property
                // returns false. Otherwise the negated check in the else branch is already true,
                // so the result is just the saved SingleSignOn flag.
                if (singleSignOnConfig.AlwaysUseSingleSignOnDialog) 
                {
                    return false;
                }
                else 
                    return (!singleSignOnConfig.AlwaysUseSingleSignOnDialog && singleSignOnConfig.SingleSignOn);
            }
        }

        /// <summary>
        /// Log the operator out, and set the sso configuration to not use sso dialog
        /// </summary>
        /// <param name="bRestartApplication">Set to true when the application should restart.</param>
        /// <returns>True if operator logged out</returns>
        public bool LogoutOperator(ref bool bRestartApplication)
        {
            MessageBoxOptions msgOptions = 0;
            if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
            {
                msgOptions |= MessageBoxOptions.RtlReading;
            }
            if (MessageBox.Show(Resource.LOGOUTCONFIRMATION, Resource.LOGOUTCAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, msgOptions) == DialogResult.Yes)
            {
                SingleSignOnConfiguration currentConfig = Utility.GetSingleSignOnConfiguration();
                // Each read of UseSingleSignOn does its own system variable lookup, here and again
                // on the next check.
                currentConfig.SingleSignOn = UseSingleSignOn;

                // A restart is requested only when single sign on is off. For example, a variable
                // value of false saves SingleSignOn as false and sets bRestartApplication to true.
                // The caller's flag is overwritten either way.
                if (UseSingleSignOn)
                    bRestartApplication = false;
                else
                    bRestartApplication = true;                
                // The configuration is written only after a Yes answer; a No leaves both it and
                // bRestartApplication untouched and returns false.
                Utility.WriteSingleSignOnConfiguration(currentConfig);
                return true;
            }
            return false;
        }

        public CrossFire.ClientCommon.OperatorAuthenticationForm.FormReturnValues AuthenticateOperator(string title, bool showConfirmation = true)
        {
            CrossFire.ClientCommon.OperatorAuthenticationForm operatorAuthenticationForm = new CrossFire.ClientCommon.OperatorAuthenticationForm(title);
            if (operatorAuthenticationForm != null)
            {
                // ShowDialog blocks until the form closes. The form's ReturnValue then holds the
                // outcome, and the same value is returned whether or not the success message is
                // shown.
                operatorAuthenticationForm.ShowDialog();
                if (operatorAuthenticationForm.ReturnValue == CrossFire.ClientCommon.OperatorAuthenticationForm.FormReturnValues.LOGIN_OK)
                {
                    if (showConfirmation)
                    {
                        MessageBoxOptions msgOptions = 0;
                        if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            msgOptions |= MessageBoxOptions.RtlReading;
                        }
                        MessageBox.Show(String.Format(Resource.LOGINSUCCESSFUL_MESSAGE, operatorAuthenticationForm.OperatorName), Resource.LOGINSUCCESSFUL_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, msgOptions);
                    }
                }

                return operatorAuthenticationForm.ReturnValue;
            }
            
            return CrossFire.ClientCommon.OperatorAuthenticationForm.FormReturnValues.FORM_EXIT;
        }

        public CrossFire.ClientCommon.OperatorAuthenticationForm.FormReturnValues AuthenticateOperator(string operatorName, string password)
        {
            CrossFire.ClientCommon.OperatorAuthenticationForm operatorAuthenticationForm = new CrossFire.ClientCommon.OperatorAuthenticationForm(operatorName, password);
            if (operatorAuthenticationForm != null)
            {
                // No dialog is shown here: the form runs its logon with the name and password
                // given to its constructor and sets ReturnValue itself.
                operatorAuthenticationForm.LogUserIn();
                return operatorAuthenticationForm.ReturnValue;
            }

            return CrossFire.ClientCommon.OperatorAuthenticationForm.FormReturnValues.FORM_EXIT;
        }

        private bool UseSingleSignOn
        {
            get
            {
                bool useSingleSignOn;
                // A missing variable gives false. A ValueObject that Convert.ToBoolean cannot turn
                // into a bool also gives false instead of throwing.
                IDataServiceObject systemVariableObject = SystemVariables.GetSystemVariable("SystemOperations", "SysVarUseSingleSignOn");
                if (systemVariableObject != null)
                {
                    try
                    {
                        useSingleSignOn = Convert.ToBoolean(systemVariableObject.Property["ValueObject"]);
                    }
                    catch
                    {
                        useSingleSignOn = false;
                    }
                }
                else
                {
                    return false;
                }
                return useSingleSignOn;
            }
        }
    }

    /// <summary>
    /// Arguments from the command line.
    /// </summary>
    public class CommandLineArguments
    {
        // There is no need for the user name keyboard, pin and password to secure string
        // because they are shorter lived because they are only used on startup
        [CommandLine.ArgumentAttribute(CommandLine.ArgumentType.DoNotParse)]
        public string OperatorName = String.Empty;

        [CommandLine.ArgumentAttribute(CommandLine.ArgumentType.DoNotParse)]
        public string Password = String.Empty;

        /// <summary>
        /// All three fields start as String.Empty, so an argument that is never assigned reads as
        /// an empty string rather than null.
        /// </summary>
        [CommandLine.ArgumentAttribute(CommandLine.ArgumentType.DoNotParse)]
        public string MonitorNumber = String.Empty;
    }
}
