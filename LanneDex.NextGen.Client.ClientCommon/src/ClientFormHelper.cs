using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;

using LanneDex.NextGen.Client.ClientCommon.Properties;

using System.Linq;

namespace LanneDex.NextGen.Client.ClientCommon
{
    // Expose Public static helper methods to Form level functionality that should be available to all project forms.
    public static class ClientFormHelper
    {
        public static void LogoutOperator(Form form)
        {
            MessageBoxOptions msgOptions = 0;
            if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
            {
                msgOptions |= MessageBoxOptions.RtlReading;
            }
            MessageBox.Show(Resource.OPERATOR_DISABLED_LOGOUT, Resource.LOGOUTCAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, msgOptions);
            form.Close();
            Application.Exit();
        }

        /// <summary>
        /// Checks the version of the client and the server.
        /// </summary>
        /// <param name="thisForm">Logon form.</param>
        /// <returns>Return true to continue logon, false to exit.</returns>
        public static bool CheckClientServerVersions(Form thisForm)
        {
            // Multi-version environments skip every version check.
            if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
            {
                return true;
            }

            System.Version clientVersion = new System.Version(AssemblyFileVersionInfo.FileVersion());
            string serverVersionString = null;

            try
            {
                ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(ICrossFireService).FullName, "Version", null);
                // A faulted Version request ends the logon quietly, with no message shown.
                if (serverResult.Fault != null)
		        {
                    return false;
                }

                serverVersionString = serverResult.OperationResult as string;
                // A server that reports no version gets a Yes/No prompt, and Yes lets logon go on
                // unchecked.
                if (string.IsNullOrEmpty(serverVersionString))
                {
                    MessageBoxOptions versionOptions = 0;
                    if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        versionOptions |= MessageBoxOptions.RtlReading;
                    }
                    thisForm.Focus();
                    if (MessageBox.Show(Resource.VERSION_NOT_SET, Resource.CLIENT_VERSION_CHECK_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, versionOptions) == DialogResult.Yes)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                System.Version serverVersion = new System.Version(serverVersionString);

                // Check the registry to see if the server's version number and the registry version
                // (in case of failed upgrade) match

                string softwareRegKeyUpdate = "Software\\Example Vendor\\LORMEZASystem\\Setup";
                System.Version registryVersion = null;
                string strError = string.Empty;
                try
                {
                    // If the key or value is missing, or the value does not parse, the exception
                    // lands below and the client's own file version stands in, so a failed read
                    // compares the server against the installed client instead.
                    registryVersion = new System.Version(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(softwareRegKeyUpdate).GetValue("Client_Version") as string);
                }
                catch (Exception ex)
                {
                    strError = ex.ToString();
                    registryVersion = clientVersion;
                }

                // Only the registry or fallback version is compared with the server. The client
                // file version counts only when the registry read failed.
                if (serverVersion.CompareTo(registryVersion) == 0)
                {
                    return true;
                }
               
                if (!string.IsNullOrEmpty(strError))
                {
                    thisForm.Focus();
                    MessageBox.Show(string.Format(Resource.CLIENT_VERSION_REGISTRY_ERROR, strError));
                }

                // Unlike the other prompts here, this one adds DefaultDesktopOnly, so the mismatch
                // question is shown on the active desktop rather than tied to this form.
                MessageBoxOptions checkOptions = MessageBoxOptions.DefaultDesktopOnly;
                if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    checkOptions |= MessageBoxOptions.RtlReading;
                }
                thisForm.Focus();
                if (MessageBox.Show(string.Format(Resource.CLIENT_SERVER_CHECK_FAILURE, registryVersion, serverVersion),
                    Resource.CLIENT_VERSION_CHECK_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, checkOptions) == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                thisForm.Focus();
                MessageBox.Show(string.Format(Resource.CLIENT_VERSION_EXCEPTION, serverVersionString, clientVersion, ex));
                return false;
            }            
        }
	/// <summary>
        /// Check the client license to see if the client can log in.
        /// </summary>
        /// <param name="thisForm">Parent form.</param>
        /// <returns>True if the client is allowed to log in.</returns>
        public static bool CheckClientLicense(Form thisForm)
        {
            CurrentProductLicense currentLicense = ClientComponentsManager.TheCurrentLicense as CurrentProductLicense;
            if (currentLicense != null)
            {
                ClientStartUpResult clientStartUpResult = ((CurrentPlatformLicense)currentLicense).ClientStartupCheck();
                int clientLicenseCheck = clientStartUpResult.returnVal;
                IList<string> clientLicenseCheckStringList = clientStartUpResult.stringList;
                MessageBoxIcon clientLicenseCheckIcon = MessageBoxIcon.Warning;
                
                MessageBoxOptions rtl = ((MessageBoxOptions)0);
                if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    rtl |= MessageBoxOptions.RtlReading;
                }

                foreach (string licenseMessage in clientLicenseCheckStringList)
                {                    
                    thisForm.Focus();
                    MessageBox.Show(licenseMessage, Resource.LICENSE_CHECK_CAPTION, MessageBoxButtons.OK, clientLicenseCheckIcon, MessageBoxDefaultButton.Button1, rtl);
                }

                // Check to see if return -1 (resituation occured)
                if (clientLicenseCheck == -1)
                    return false;
                else
                    return true;
            }

            // With no current licence, or one of another type, login is refused without a message.
            return false;
        }

        /// <summary>
        /// Size the client form to what is saved in configuration data.
        /// </summary>
        /// <param name="configData"></param>
        /// <param name="thisForm"></param>
        public static void SizeForm(UserConfigurationData configData, Form thisForm)
        {
            if (configData != null)
            {
                int left = 0;
                int top = 0;
                try
                {
                    // If parsing fails, the catch leaves whichever of left and top were not yet
                    // parsed at 0. If left fails, top is never read.
                    left = int.Parse(configData.userData.elementOne.leftPosition);
                    top = int.Parse(configData.userData.elementOne.topPosition);
                }
                catch (Exception)
                {
                }

                // When the form is already at the saved spot, its window state is left alone.
                if (thisForm.Top == top && thisForm.Left == left)
                    return;

                // A saved -8,-8 pair means nothing is moved. That pair is skipped only when both
                // values are -8.
                if (top != -8 || left != -8)
                {
                    thisForm.WindowState = FormWindowState.Normal;
                                        
                    thisForm.Top = top;
                    thisForm.Left = left;

                    var activeScreen = Screen.FromControl(thisForm);

                    // The form moves 60 px below the screen top when it starts above the screen or
                    // its bottom runs past the screen.
                    if(thisForm.Top <  activeScreen.Bounds.Top 
                        || thisForm.Top + thisForm.Height > activeScreen.Bounds.Top + activeScreen.Bounds.Height)
                    {
                        thisForm.Top = activeScreen.Bounds.Top + 60;
                    }
                    // Horizontally the form may sit up to 60 px off either edge. Beyond that it is
                    // pulled to 60 px from the left edge.
                    if (thisForm.Left + thisForm.Width - 60 <  activeScreen.Bounds.Left 
                        || thisForm.Left  + 60 > activeScreen.Bounds.Left + activeScreen.Bounds.Width)
                    {
                        thisForm.Left = activeScreen.Bounds.Left + 60;
                    }

                    // The form is placed first and maximized last, so maximizing happens on the
                    // screen that contains the restored position.
                    thisForm.WindowState = FormWindowState.Maximized;
                }
            }
        }

        /// <summary>
        /// Return the start location for the splash screen depending on the last maximised window screen bounds
        /// </summary>
        /// <param name="sectionName">Configuration section holding the saved main form position</param>
        /// <param name="bmap">Splash background image</param>
        /// <returns>The top/left location to use for the splash screen</returns>
        public static System.Drawing.Point GetSplashStartupLocation(string sectionName, Bitmap bmap)
        {
            UserConfigurationData clientDefaults = new UserConfigurationData(sectionName);
            int top = 0;
            int left = 0;

            try
            {
                // Get the values stored from the registry
                // Note that these are the left and top of the main form startup so there is
                // an 8 pixel diffence between the main form and this dialog
                left = int.Parse(clientDefaults.userData.elementOne.leftPosition) + 8;
            }
            catch
            {
            }

            // calculate bounds of screen current form is on
            Rectangle bounds = Screen.GetBounds(new Point(left, top));

            int width = bmap.Width;
            int height = bmap.Height;

            // The splash is centred on that screen. For example, with bounds 1920x1080 at X 1920
            // and a 600x400 image, the location is 2580,340.
            left = bounds.X + (bounds.Width - width) / 2;
            top = bounds.Y + (bounds.Height - height) / 2;
            return new Point(left, top);
        }
    }
}
