/*
 * Supplies an options-and-tools entry that opens the log volume management window, taking its
 * label and icon from resources and naming ACVSULogManagementComponent as its client component
 * type.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.LogVolumeQuery;
using LanneDex.CrossFire.Client.NavigationFramework.Properties;

namespace LanneDex.CrossFire.Client.NavigationFramework.Options_Tools
{
    internal class ACVSULogManagementTool: IOptionsAndToolsItem
    {
        public System.Drawing.Image DisplayIcon
        {
            get
            {
                // A new converter is made on each read; the "as" cast gives null if the conversion
                // does not produce an Image.
                System.Drawing.IconConverter ic = new System.Drawing.IconConverter();
                return ic.ConvertTo(Resources.LogMessageBackupIcon, typeof(System.Drawing.Image)) as System.Drawing.Image;
            }
        }

        public void OptionClicked()
        {
            // Each click creates and shows a separate modeless window.
            FormACVSULogVolumeManagement window = new FormACVSULogVolumeManagement();
            Form owner = null;
            // With no open forms, owner stays null and the window is shown unowned.
            if (Application.OpenForms.Count > 0)
            {
                owner = Application.OpenForms[0];
            }
            window.Show(owner);
        }

        public string DisplayName
        {
            get { 
                return Resources.UnifiedJournalVolumeManager; 
            }
        }

        public Type ClientComponentType
        {
            get { return typeof(ACVSULogManagementComponent); }
        }

        public bool Show
        {
            get { return true; }
        }
    }
}
