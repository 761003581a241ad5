/*
 * Presents APC controllers in the client component framework. It replaces the framework's view
 * executors with firmware-update and maintenance-mode executors, supplies the edit control, and
 * maps state values to panel images. State lookups defer to the base component first. This class's
 * own image tables are used only when the base returns nothing or when defaults are requested.
 * Every image comes from a static holder shared by all instances.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.ApcComponent
{
    /// <summary>
    /// The attribute binds the component to ApcController objects, makes the edit executor the
    /// default verb, and places the component under the given category path with its icon, image
    /// and permission text.
    /// </summary>
    [ClientComponent(typeof(ApcController), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
       IconResourceName = "Apc16", ImageResourceName = "panelMapsDefault",
       CategoryLevel = @"Hardware|apCAndiStar|apC",
       NodePermissionExplanationResource = "Priv_apCPermissionString")]
    public sealed class ApcClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Static and shared by all instances; decides whether the constructor and
        /// RegisterExecutors write their verbose trace lines.
        /// </summary>
        static TraceSwitch _traceSwitch = new TraceSwitch("ApcComponent", "ApcComponent Trace Switch");
        #region Constructors and destructors
        public ApcClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ApcClientComponent constructor");
        }
        #endregion

        /// <summary>
        /// The three view executors are removed after the base registration, so this component
        /// offers no view commands. The APC-specific executors are then added, each keyed by its
        /// own full type name.
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ApcClientComponent RegisterExecutors");
            base.RegisterExecutors();
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Add(typeof(FirmwareDownloadExecutorApc).FullName, new FirmwareDownloadExecutorApc());
            Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

        /// <summary>
        /// Gets the image associated with a monitor state code.
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns>The image</returns>
        public override Image StateImage(string stateCode)
        {
            // stateCode must be a JournalLogStateCode member name or a numeric string. Enum.Parse
            // throws for anything else, so a bad code raises an exception here and never reaches
            // the base lookup.
            int tempInt = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode), CultureInfo.InvariantCulture);
            JournalLogStateCode code = (JournalLogStateCode)tempInt;
            IconConverter iconConverter = new IconConverter();

            // Only the single listed numeric code gets the card-reject image here; every other
            // code falls through to the base lookup.
            switch ((int)code)
            {
                case 1900546:
                    return _imageCardReject241;
            }
            return base.StateImage(stateCode);
        }
        /// <summary>
        /// Resolves an image for a monitor state value. The base lookup is tried first unless
        /// defaults is true, then the APC table, then the common table. Returns null when nothing
        /// matches.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image stateImage = null;
            if (defaults == false)
            {
                // A negative value with exactly one selected object means "use that object's
                // current state": if the object is an IApcController, its MonitorState replaces
                // the value. With several selections or a non-APC object, the negative value is
                // passed on unchanged.
                if (this.DataObjects.Count == 1 && stateEnumValue < 0)
                {
                    IApcController apc = this.DataObjects[0] as IApcController;
                    if (apc != null)
                    {
                        stateEnumValue = (int)apc.MonitorState;
                    }
                }
                // A non-null base image is returned at once; the local tables below are reached
                // only when the base returns null or defaults is true.
                stateImage = base.StateImage(stateEnumValue, defaults);
                if (stateImage != null)
                    return stateImage;
            }

            if (stateImage == null || defaults == true)
            {
                try
                {
                    // ApcMonitorState is checked before CommonImageState, so a value defined in
                    // both gets the APC image. Disabled maps to the same image in both tables.
                    ApcMonitorState state = (ApcMonitorState)stateEnumValue;
                    switch (state)
                    {
                        case ApcMonitorState.CommFail:
                            return _imagePanelCommFail1;
                        case ApcMonitorState.Disabled:
                            return _imagePanelDisabled;
                        case ApcMonitorState.DownloadError:
                            return _imagePanelDownloadError;
                        case ApcMonitorState.DownloadInProgress:
                            return _imagePanelDownloadInProgress;
                        case ApcMonitorState.Online:
                            return _imagePanelOnline1;
                        case ApcMonitorState.PowerFail:
                            return _imagePanelPowerfail;
                        case ApcMonitorState.Tamper:
                            return _imagePanelTamper;
                        case ApcMonitorState.Unknown:
                            return _imagePanelUnknown;
                        default:
                            break;
                    }
                }
                catch { }

                try
                {
                    // Values not matched as ApcMonitorState are tried as CommonImageState; only
                    // Offline and Disabled have images here.
                    CommonImageState state = (CommonImageState)stateEnumValue;
                    switch (state)
                    {
                        case CommonImageState.Offline:
                            return _imagePanelOffline1;
                        case CommonImageState.Disabled:
                            return _imagePanelDisabled;
                        default:
                            break;
                    }
                }
                catch { }
            }

            // Any other value yields null rather than a placeholder image.
            return null;
        }

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each read constructs a new edit control; nothing is cached between reads.
            get { return new ApcEditControl(); }
        }

        /// <summary>
        /// Static holders shared by every component instance, each built from a delegate that
        /// returns the matching resource image. StateImage returns them where an Image is expected.
        /// </summary>
        private static readonly ImageHolder _imageCardReject241 = new ImageHolder(() => Properties.Resources.cardReject241);
        private static readonly ImageHolder _imagePanelCommFail1 = new ImageHolder(() => Properties.Resources.panelCommFail1);
        private static readonly ImageHolder _imagePanelDisabled = new ImageHolder(() => Properties.Resources.panelDisabled);
        private static readonly ImageHolder _imagePanelDownloadError = new ImageHolder(() => Properties.Resources.panelDownloadError);
        private static readonly ImageHolder _imagePanelDownloadInProgress = new ImageHolder(() => Properties.Resources.panelDownloadInProgress);
        private static readonly ImageHolder _imagePanelOnline1 = new ImageHolder(() => Properties.Resources.panelOnline1);
        private static readonly ImageHolder _imagePanelPowerfail = new ImageHolder(() => Properties.Resources.panelPowerfail);
        private static readonly ImageHolder _imagePanelTamper = new ImageHolder(() => Properties.Resources.panelTamper);
        private static readonly ImageHolder _imagePanelUnknown = new ImageHolder(() => Properties.Resources.panelUnknown);
        private static readonly ImageHolder _imagePanelOffline1 = new ImageHolder(() => Properties.Resources.panelOffline1);
    }

}
