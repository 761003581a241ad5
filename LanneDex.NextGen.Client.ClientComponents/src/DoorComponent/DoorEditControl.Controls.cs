/*
 * Declares, as part of DoorEditControl, the random screening control field that the class's
 * designer setup assigns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using System.Drawing.Design;
using LanneDex.CrossFire.Common.Shared;
using System.ComponentModel.Design;
using System.Collections.Generic;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    // the controls that DoorEditControl's InitializeComponent creates, declared as the designer declares them
    public partial class DoorEditControl
    {
        /// <summary>
        /// Protected, so the door editors that derive from DoorEditControl share this same
        /// instance. It stays null until the designer setup assigns it.
        /// </summary>
        protected LanneDex.NextGen.Client.ClientComponents.RandomScreeningControl randomScreeningControl1;
    }
}
