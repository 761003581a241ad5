/*
 * Supplies the client-side behavior for one kind of communication port object: the commands it
 * offers, the status picture it shows and the control that edits it. RegisterExecutors starts from
 * the base set of commands, drops three view commands and adds maintenance-mode on and off
 * commands. The two StateImage overloads turn a state into a picture. Journal state names first
 * check one special reject case and then defer to the base. Numeric states try the base image,
 * then comm-port monitor states, then common states, then a fallback unknown image. Most pictures
 * come from static holders shared by every instance.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using LanneDex.NextGen.Client.ClientComponents.Properties;
using System.Globalization;

namespace LanneDex.NextGen.Client.ClientComponents.CommPortApcComponent
{
    [ClientComponentAttribute(typeof(CommPortiSTAR),
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "CommportiStar",
        ImageResourceName = "commportiSTARMapsDefault",
        CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    public sealed class CommPortiSTARClientComponent: ProductClientComponent
    {
        /// <summary>
        /// Shared by all instances; it gates the verbose messages written by the constructor and by
        /// RegisterExecutors.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("iSTARCommPortComponent", "iSTARCommPortComponent Trace Switch");

        /// <summary>
        /// Each holder wraps a resource load in a lambda and is returned directly where an Image is
        /// expected, so ImageHolder must convert to Image.
        /// </summary>
        private static readonly ImageHolder _imageCardReject241 = new ImageHolder(() => Resources.cardReject241);
        private static readonly ImageHolder _imageCommportCommfail = new ImageHolder(() => Resources.commportCommfail);
        private static readonly ImageHolder _imageCommportDisabled = new ImageHolder(() => Resources.commportDisabled);
        private static readonly ImageHolder _imageCommportOnline = new ImageHolder(() => Resources.commportOnline);
        private static readonly ImageHolder _imagePanelOffline1 = new ImageHolder(() => Resources.panelOffline1);

        public CommPortiSTARClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPortiSTARClientComponent constructor");
        }

        #region ClientComponent Methods

        
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In iSTARCommPortClientComponent RegisterExecutors");
            // Runs first so that the removals and additions below edit the set the base has just
            // registered.
            base.RegisterExecutors();

            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            this.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            this.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

        public override Image StateImage(string stateCode)
        {
            // Enum.Parse accepts a member name or a numeric string and throws on input that
            // matches neither, so an unknown code fails here.
            int stateEnumValue = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode), CultureInfo.InvariantCulture);
            JournalLogStateCode eStateCode = (JournalLogStateCode)stateEnumValue;
            IconConverter ic = new IconConverter();

            // Check to see if the state code matches anything in our 'special' list.
            switch(eStateCode)
            {
                // Only Reject is special; for example "Reject" returns the card-reject picture,
                // and every other code goes to the base.
                case JournalLogStateCode.Reject:
                    return _imageCardReject241;
            }

            return base.StateImage(stateCode);
        }

        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image img = null;

            if(!defaults)
            {
                // For a single selection without a state, use the comm port's monitor state ...
                if(DataObjects.Count == 1 && stateEnumValue < 0)
                {
                    ICommPortiSTAR commPortIStar = DataObjects[0] as ICommPortiSTAR;
                    if(commPortIStar != null)
                    {
                        stateEnumValue = (int)commPortIStar.MonitorState;
                    }
                }

                // This call will get the default (based on the ClientComponentAttribute -> ImageResourceName)
                img = base.StateImage(stateEnumValue, defaults);
                // When defaults is false, any image the base finds wins over the comm-port
                // pictures below.
                if(img != null)
                {
                    return img;
                }
            }

            // If we did not get an image or use defaults is true (images that do not matter)...
            if((img == null) || defaults)
            {
                try
                {
                    // The number is first read as a monitor state; a value matching none of these
                    // three cases falls through to the common-state check.
                    CommportMonitorState state = (CommportMonitorState)stateEnumValue;
                    switch(state)
                    {
                        case CommportMonitorState.CommFail:
                            return _imageCommportCommfail;
                        case CommportMonitorState.Disconnected:
                            return _imageCommportDisabled;
                        case CommportMonitorState.Online:
                            return _imageCommportOnline;
                    }

                }
                catch { }
                try
                {
                    // The same number is read again as a common state, so a value already matched
                    // as a monitor state never reaches here.
                    CommonImageState state = (CommonImageState)stateEnumValue;
                    switch(state)
                    {
                        case CommonImageState.Offline:
                            return _imagePanelOffline1;

                        case CommonImageState.Disabled:
                            return _imageCommportDisabled;

                        default:
                            break;
                    }
                }
                catch { }
                // Any value matching neither enum gets the unknown picture, which is taken
                // straight from the resources.
                return Resources.commportUnknown;
            }

            return null;
        }

        #endregion

         #region Editing

        /// <summary>
        /// Each read of this property builds a new edit control, so the caller gets a fresh
        /// instance every time.
        /// </summary>
        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            get
            {
                return new CommPortiSTAREditControl();
            }
        }

        #endregion
    }
}
