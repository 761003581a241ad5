/*
 * Finds firmware packages in a Firmware folder under the application's startup directory, and
 * every path comes from the one _firmwareFilesFolder field. GetFirmwareUpgradeFiles lists the
 * loose files at the top of that folder. The two GetFirmwareUpgradeDirectories overloads list its
 * immediate subfolders. The filtered overload keeps controller folders by file-name patterns, or
 * expands a folder named READER into firmware names. IsWebServiceRunning does not use the folder;
 * it checks for a running process unless the deployment is Advanced. No state beyond the folder
 * path is held, so each call reads the disk again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using System.IO;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Windows.Forms;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.All)]
    public class FirmwareUpdateHelper
    {
        #region Fields

        /// <summary>
        /// Set once from Application.StartupPath when the helper is created and never changed, so
        /// every method only sees firmware stored beside the running executable.
        /// </summary>
        private string _firmwareFilesFolder = Application.StartupPath + @"\ServerComponents\IStar\ICU\Firmware";
        #endregion

        #region Methods
        public FileInfo[] GetFirmwareUpgradeFiles()
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(_firmwareFilesFolder);

                // A missing folder is not treated as an error here. Callers get null rather than
                // an empty array and must check for it.
                if (directoryInfo.Exists)
                {

                    return directoryInfo.GetFiles();
                }
                else
                {
                    return null;
                }
            }
            catch (ArgumentException pEx)
            {
                // These catch clauses wrap path-format, length, permission and not-found failures
                // in DataServiceException together with the folder path. Any other exception type
                // passes through unwrapped.
                throw new DataServiceException("Missing folder: " + _firmwareFilesFolder, pEx);
            }
            catch (PathTooLongException pEx)
            {
                throw new DataServiceException(_firmwareFilesFolder, pEx);
            }
            catch (System.Security.SecurityException pEx)
            {
                throw new DataServiceException(_firmwareFilesFolder, pEx);
            }
            catch (DirectoryNotFoundException pEx)
            {
                throw new DataServiceException("Missing folder: " + _firmwareFilesFolder, pEx);
            }

            
        }

        public string[] GetFirmwareUpgradeDirectories()
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(_firmwareFilesFolder);

                // There is no Exists check here, unlike GetFirmwareUpgradeFiles, so a missing
                // folder raises DirectoryNotFoundException instead of returning null. Only
                // immediate subfolders are scanned, and only their bare names are returned, not
                // full paths.
                DirectoryInfo[] directories = directoryInfo.GetDirectories("*", SearchOption.TopDirectoryOnly);

                List<string> dirList = new List<string>();
                foreach (DirectoryInfo dir in directories)
                {
                    dirList.Add(dir.Name);
                }

                return dirList.ToArray();

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public string[] GetFirmwareUpgradeDirectories(iStarTypes controllerType, FirmwareDownloadType downloadType)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(_firmwareFilesFolder);

                DirectoryInfo[] directories = directoryInfo.GetDirectories("*", SearchOption.TopDirectoryOnly);

                List<string> dirList = new List<string>();
                foreach(DirectoryInfo dir in directories)
                {
                    // Controller mode adds a subfolder's own name when that subfolder holds the
                    // expected package files. Reader mode only looks inside a folder named READER,
                    // in any letter case, and adds firmware names rather than folder names. Any
                    // other download type leaves the list empty.
                    if(downloadType == FirmwareDownloadType.Controller)
                    {
                        if(FolderContainsFirmwareForController(controllerType, dir))
                        {
                            dirList.Add(dir.Name);
                        }
                    }
                    else if (downloadType == FirmwareDownloadType.Reader)
                    {
                        if(dir.Name.ToUpper().Equals("READER"))
                        {
                            List<string> readerList = GetReaderFirmwareList(dir);
                            dirList.AddRange(readerList);
                        }
                    }
                }

                return dirList.ToArray();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// A folder qualifies only if it holds a file named Packages.gz and also at least one file
        /// matching the controller family pattern. EJ, DC and XK map to *i5*; EP, DP, XP and Ex map
        /// to *i6*. For a type outside both groups the wildcard stays an empty string.
        /// </summary>
        private bool FolderContainsFirmwareForController(iStarTypes controllerType, DirectoryInfo dir)
        {
            FileInfo[] firmwareFiles = dir.GetFiles("Packages.gz");
            if(firmwareFiles.Length == 0)
            {
                return false;
            }

            string controllerWildcard = string.Empty;
            
            switch (controllerType)
            {
                case iStarTypes.iStarEJ:
                case iStarTypes.iStarDC:
                case iStarTypes.iStarXK:
                    controllerWildcard = "*i5*";
                    break;
                case iStarTypes.iStarEP:
                case iStarTypes.iStarDP:
                case iStarTypes.iStarXP:
                case iStarTypes.iStarEx:
                    controllerWildcard = "*i6*";
                    break;
            }

            firmwareFiles = dir.GetFiles(controllerWildcard);

            if (firmwareFiles.Length == 0)
            {
                return false;
            }

            return true;
        }

        private List<string> GetReaderFirmwareList(DirectoryInfo dir)
        {
            List<string> list = new List<string>();

            //Firmware is in *.t1.* files
            FileInfo[] firmwareFiles = dir.GetFiles("*.t1.*");

            foreach(FileInfo file in firmwareFiles)
            {
                // Each name is cut at its first .t1., so a file named abc.t1.bin yields abc.
                list.Add(file.Name.Remove(file.Name.IndexOf(".t1.")));
            }

            return list;
        }

        public bool IsWebServiceRunning()
        {
            //NOT RUN FOR ADVANCED DEPLOYMENT
            if(CoreEnvironment.CrossfireDeployment == DeploymentType.Advanced)
            {
                return true;
            }

            // This is only reached outside Advanced deployment, which returns true without looking
            // at processes. Here the result is whether at least one process with this name exists.
            System.Diagnostics.Process[] instances = System.Diagnostics.Process.GetProcessesByName("LightTPD");

            if(instances.Length == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
    }

}
