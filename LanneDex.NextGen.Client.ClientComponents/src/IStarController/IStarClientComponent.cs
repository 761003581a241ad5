/*
 * Provides the client-side UI behaviour for iStar controllers: status icons, the commands offered
 * on them, the edit screen for each model, and cluster checks used when a controller is added.
 * StateImage(string) turns a journal state name into an icon. StateImage(int, bool) tries the base
 * class first unless defaults is set, then reads the same number as a CommonImageState and then as
 * an IStarControllerMonitorState. ClientComponentEditUI picks an edit control from the controller
 * model, taken from a loaded object, a key tag or a server lookup. CanAddControllerToCluster and
 * SetNewControllerType both act on DataObjects[0] and its parent cluster. SetNewControllerType
 * reads the two protected board-type fields, which start as NotSpecified and are never assigned in
 * this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.ServiceModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;


namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    /// <summary>
    /// The DefaultVerb string is the same key under which RegisterExecutors stores an EditExecutor,
    /// so the default action for a controller resolves to that entry.
    /// </summary>
    [ClientComponent(typeof(iStarController), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "IStar", ImageResourceName = "panelMapsDefault",
         CategoryLevel = @"Hardware|apCAndiStar|iStarCategory",
         OtherRelatedCategories = "LanneDex.CrossFire.Common.Objects.TimeZone,LanneDex.CrossFire.Common.Objects.XFEvent, LanneDex.CrossFire.Common.Objects.TimeSpec,LanneDex.CrossFire.Common.Objects.Group,LanneDex.NextGen.Common.SecurityObjects.CardFormat",
         UseThisComponentImageForCategory=true,
        NodePermissionExplanationResource = "Priv_iStarCategoryPermissionString")]
    public class IStarClientComponent : ProductClientComponent
    {

        #region Component attributes
        /// <summary>
        /// Each holder wraps a delegate that reads one image from the project resources. The
        /// StateImage overloads return these holders directly where an Image is expected.
        /// </summary>
        private static readonly ImageHolder _imageCardReject241 = new ImageHolder(() => Resources.cardReject241);
        private static readonly ImageHolder _imagePanelOffline1 = new ImageHolder(() => Resources.panelOffline1);
        private static readonly ImageHolder _imageiSTARDatabaseBackup = new ImageHolder(() => Resources.iSTARDatabaseBackup);
        private static readonly ImageHolder _imagePanelBatteryTrouble = new ImageHolder(() => Resources.panelBatteryTrouble);
        private static readonly ImageHolder _imagePanelCommFail1 = new ImageHolder(() => Resources.panelCommFail1);
        private static readonly ImageHolder _imagePanelDisabled = new ImageHolder(() => Resources.panelDisabled);
        private static readonly ImageHolder _imagePanelDownloadError = new ImageHolder(() => Resources.panelDownloadError);
        private static readonly ImageHolder _imagePanelDownloadInProgress = new ImageHolder(() => Resources.panelDownloadInProgress);
        private static readonly ImageHolder _imagePanelOnline1 = new ImageHolder(() => Resources.panelOnline1);
        private static readonly ImageHolder _imagePanelPowerfail = new ImageHolder(() => Resources.panelPowerfail);
        private static readonly ImageHolder _imagePanelTamper = new ImageHolder(() => Resources.panelTamper);
        private static readonly ImageHolder _imagePanelFAISupervisionState = new ImageHolder(() => Resources.panelFAISupervisionState);
        private static readonly ImageHolder _imagePanelFAIRelayControl = new ImageHolder(() => Resources.panelFAIRelayControl);
        private static readonly ImageHolder _imagePanelFAIKeySupervisionState = new ImageHolder(() => Resources.panelFAIKeySupervisionState);
        /// <summary>
        /// Used for IStarControllerMonitorState.Unknown, which is separate from the null returned
        /// for numbers that match no listed state.
        /// </summary>
        private static readonly ImageHolder _imagePanelUnknown = new ImageHolder(() => Resources.panelUnknown);

        #endregion

        #region ClientComponentBase

        /// <summary>
        /// Implementation of ClientComponentBase. Used when no imagekey is specified. It seems to be used to construct the GMB icon. If the controller
        /// status changed, this one gets called. 
        /// </summary>
        /// <param name="stateCode">The serialized state enum value according to Controller status and input supervision is encoded into a GMB icon representing the highest monitored state.</param>
        /// <returns>image that shall be used in the UI</returns>
        public override Image StateImage(string stateCode)
        {
            // Enum.Parse accepts a member name or a numeric string and throws for a name
            // JournalLogStateCode does not define. Nothing here catches that exception. The result
            // is converted to its integer value and cast straight back to the enum.
            int encodedState = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode),
                                                    CultureInfo.InvariantCulture);

                                JournalLogStateCode retState = (JournalLogStateCode)encodedState;

                            // Only cpStateCode_MULTIPLE_Binary is handled here. Every other code
                            // goes to the base implementation unchanged.
                            switch (retState)
                                    {
                                    //We have different state codes, iStar does not freqently change it status code if it disabled or enabled. The
                                    //JournalLogStateCode.cpStateCode_MULTIPLE_Binary value is what we currently know we get for the
                                    //actual iStar disabled.
                                    case JournalLogStateCode.cpStateCode_MULTIPLE_Binary:
                                        return _imageCardReject241;
                                default:
                                        break;
                                }
            return base.StateImage(stateCode);
        }

        /// <summary>
        /// Implementation of ClientComponentBase.  Used to construct the right GMB icon to show.
        /// </summary>
        /// <param name="stateEnumValue">The enum value according to Controller status and input supervision is encoded into a GMB icon representing the highest monitored state.</param>
        /// <param name="defaults">if false base functionality is used.</param>
        /// <returns>image that shall be used in the UI</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            // Stays null unless the base lookup in the non-default branch finds an image. A null
            // value is what lets control reach the iStar-specific mappings below.
            Image retImage = null;

            if (!defaults)
            {
                // A negative value means the caller supplied no state. When exactly one object is
                // selected and it is an IiStarController, its live MonitorState is used instead.
                // With several objects selected, the negative value is passed on as given.
                if ((DataObjects.Count == 1) && (stateEnumValue < 0))
                {
                    IiStarController controller = DataObjects[0] as IiStarController;
                    if (controller != null)
                    {
                        stateEnumValue = (int) controller.MonitorState;
                    }
                }

                // An image from the base class wins over every iStar mapping below. The iStar
                // icons therefore appear only when the base has none, or when defaults is true.
                retImage = base.StateImage(stateEnumValue, defaults);

                if (retImage != null)
                {
                    return retImage;
                }
            }

            if (retImage == null || defaults)
            {
                try
                {
                    // The same integer is read first as a CommonImageState. A value matching
                    // Exclamation or FailedMaterialised returns the offline image before the
                    // monitor-state switch is reached, even if the number also names an iStar
                    // monitor state.
                    CommonImageState commonImage = (CommonImageState) stateEnumValue;
                    switch (commonImage)
                    {
                        case CommonImageState.Exclamation:
                            return _imagePanelOffline1;
                        case CommonImageState.FailedMaterialised:
                            return _imagePanelOffline1;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                    return null;
                }

                try
                {
                    // This is the second reading of the same integer, as an iStar monitor state.
                    // Any value matching neither enum's listed cases falls out to the final null.
                    IStarControllerMonitorState state = (IStarControllerMonitorState) stateEnumValue;
                    switch (state)
                    {
                        case IStarControllerMonitorState.DatabaseBackup:
                            return _imageiSTARDatabaseBackup;
                        case IStarControllerMonitorState.FirmwareCorrupted:
                        // FirmwareCorrupted has no icon of its own and shares the battery-trouble
                        // image with BatteryLow.
                        case IStarControllerMonitorState.BatteryLow:
                            return _imagePanelBatteryTrouble;
                        case IStarControllerMonitorState.CommFail:
                            return _imagePanelCommFail1;
                        case IStarControllerMonitorState.Disabled:
                            return _imagePanelDisabled;
                        case IStarControllerMonitorState.DownloadError:
                            return _imagePanelDownloadError;
                        case IStarControllerMonitorState.DownloadInProgress:
                            return _imagePanelDownloadInProgress;
                        case IStarControllerMonitorState.Online:
                            return _imagePanelOnline1;
                        case IStarControllerMonitorState.PowerFail:
                            return _imagePanelPowerfail;
                        case IStarControllerMonitorState.Tamper:
                            return _imagePanelTamper;
                        case IStarControllerMonitorState.FAISupervisionState:
                            return _imagePanelFAISupervisionState;
                        case IStarControllerMonitorState.FAIRelayControl:
                            return _imagePanelFAIRelayControl;
                        case IStarControllerMonitorState.FAIKeySupervisionState:
                            return _imagePanelFAIKeySupervisionState;
                        case IStarControllerMonitorState.Unknown:
                            return _imagePanelUnknown;
                    }
                }
                catch (Exception)
                {
                    return null;
                }

            }

            // Callers get null when no mapping applies, for example a positive value that matches
            // none of the listed cases.
            return null;
        }
        #endregion
        
        /// <summary>
        /// The switch is named "IStarComponent", and its level decides whether the Verbose
        /// constructor message below is written.
        /// </summary>
        static TraceSwitch _traceSwitch = new TraceSwitch("IStarComponent", "IStarComponent Trace Switch");

        public IStarClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose,
                              "In IStarClientComponent constructor");
        }

        /// <summary>
        /// Register the executors associated with this component.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base executors are registered first so that the indexer assignments below
            // replace any entry the base created under the same key. The Add calls expect their
            // keys to be new.
            base.RegisterExecutors();

            Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor"] = new DeleteExecutor();
            Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"] = new EditExecutor();
            // The three view verbs are dropped for controllers, which leaves the edit executor as
            // the way to open one.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            // Most keys are the executor's full type name. The copy, paste, admin-monitor and
            // association executors use their MenuID instead, and the partition executor uses a
            // fixed framework string.
            Executors.Add(typeof(iSTARFullDownloadExecutor).FullName, new iSTARFullDownloadExecutor() { });
            Executors.Add(typeof(FirmwareDownloadExecutor).FullName, new FirmwareDownloadExecutor { });
            Executors.Add(typeof(ApproveCertificateExecutor).FullName, new ApproveCertificateExecutor() { });
            Executors.Add(typeof(DenyCertificateExecutor).FullName, new DenyCertificateExecutor() { });
            Executors.Add(typeof(DiagnosticsExecutor).FullName, new DiagnosticsExecutor());
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
            Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
            Executors.Add(CopyAndPasteExecutor.MenuID, new CopyAndPasteExecutor());
            Executors.Add(CopyExecutor.MenuID, new CopyExecutor());
            Executors.Add(PasteExecutor.MenuID, new PasteExecutor());
            Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
            Executors.Add(typeof(ConnectDialupPanelExecutor).FullName, new ConnectDialupPanelExecutor());
            Executors.Add(typeof(ResetDialupPanelExecutor).FullName, new ResetDialupPanelExecutor());
            Executors.Add(typeof(ResetAllIPACMExecutor).FullName, new ResetAllIPACMExecutor());
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());  
            Executors.Add(typeof(ToggleWebDiagnostics).FullName, new ToggleWebDiagnostics());

        }

        /// <summary>
        /// The framework finds this property through the attribute. Each read builds a new control,
        /// and a null result means no edit screen is available.
        /// </summary>
        [ClientComponentEditUI]
        public virtual System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                try
                {
                    // With loaded objects, the model is read from the IiStarController itself;
                    // otherwise it comes from the object key. The model switch below picks the
                    // edit screen.
                    var controllerType = ControllerTypes.NotSpecified;
                    if (DataObjects.Count > 0)
                    {
                        IiStarController controller = DataObjects[0] as IiStarController;
                        if (controller == null)
                            return null;
                        else
                            controllerType = controller.ControllerType;
                    }
                    else
                    {
                        // Reached only when no objects are loaded, so the first key is used. An
                        // empty key list, or a key that is not an ObjectKey, throws here and is
                        // turned into null by the catch below.
                        var controllerId = DataObjectKeys[0] as ObjectKey;

                        // A ControllerType value tagged on the key avoids a server round trip.
                        // Without that tag, the controller is looked up through
                        // FindObject(controllerId, false), and a failed lookup returns null.
                        if (controllerId.ContainsProperty<ControllerTypes>("ControllerType"))
                        {
                            controllerType = (ControllerTypes)controllerId.Tag["ControllerType"];
                        }
                        else
                        {
                            var iStarCon = ClientServerConnection.Instance.FindObject(controllerId, false) as IiStarController;
                            if (iStarCon != null)
                            {
                                controllerType = iStarCon.ControllerType;
                            }
                            else {
                                return null;
                            }
                        }
                    }
                    // With only a key, NotSpecified and any model not listed fall through to the
                    // null return, so no edit screen is shown.
                    switch (controllerType)
                    {
                        // Each model and its SAS variant share one edit control. For example,
                        // UltraControllerSASType opens iSTARUltraEditControl, the same control as
                        // UltraControllerType.
                        case ControllerTypes.Rex:
                        case ControllerTypes.EdgeControllerType:
                            return new iSTAReXEdgeEditControl();
                        case ControllerTypes.StandardControllerType:
                        case ControllerTypes.StandardSASType:
                            return new iSTARProEditControl();
                        case ControllerTypes.UltraControllerType:
                        case ControllerTypes.UltraControllerSASType:
                            return new iSTARUltraEditControl();
                        case ControllerTypes.VideoType:
                        case ControllerTypes.VideoSASType:
                            return new iSTARVideoEditControl();
                        case ControllerTypes.LiteController:
                        case ControllerTypes.LiteControllerSAS:
                            return new iSTARLiteEditControl();
                    }
                    // A loaded controller of a model not listed, such as a Classic one, keeps the
                    // Pro edit screen.
                    if (DataObjects.Count > 0)
                        return new iSTARProEditControl();
                }
                catch
                {
                    // Any exception while resolving the model gives the caller null instead of an
                    // error, the same result as an unknown model.
                    return null;
                }

                return null;
            }
        }

        /// <summary>
        /// Checks whether the controller may be added to its cluster and warns the user if the cluster is full.
        /// </summary>
        /// <returns>true if the controller is a template or the cluster can take it.</returns>
        protected bool CanAddControllerToCluster()
        {
            // Stays false when the first object is not an IiStarController or has no ICluster
            // parent. In those cases no warning is shown either.
            bool ret = false;

            var iStarCtrl = DataObjects[0] as IiStarController;
            if (iStarCtrl != null)
            {
                // Templates skip the cluster capacity check entirely.
                if (iStarCtrl.Template)
                {
                    return true;
                }

                var cluster = iStarCtrl.Parent as ICluster;

                if (cluster != null)
                {
                    // When the cluster reports it is full, the user gets a warning built from the
                    // MaxNumberOfControllersOnCluster resource, formatted with the cluster's
                    // MaxControllersOnCluster value. The method then returns false.
                    ret = cluster.CanAddControllerToCluster();

                    if (!ret)
                    {
                        MessageBox.Show(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MaxNumberOfControllersOnCluster, cluster.MaxControllersOnCluster), 
                                        Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Sets the type of a newly added controller from its cluster's encryption setting. For
        /// example, a cluster set to Encrypted with encryptedBoardType set to
        /// UltraControllerSASType gives the controller that type. Without a cluster parent the
        /// template rule is used instead. If the matching field is still NotSpecified, the
        /// controller's type is overwritten with NotSpecified.
        /// </summary>
        protected void SetNewControllerType()
        {
            var iStarCtrl = DataObjects[0] as IiStarController;
            if (iStarCtrl == null)
            {
                return;
            }

            var cluster = iStarCtrl.Parent as ICluster;

            //if cluster is a member of NextGen
            if (cluster != null)
            {
                switch (cluster.EncryptionSetting)
                {
                    // Unknown (no setting) leaves the controller's current type unchanged.
                    case EncryptionSettingValue.Unknown:
                        break;
                    case EncryptionSettingValue.Encrypted:
                        iStarCtrl.ControllerType = encryptedBoardType;
                        break;
                    case EncryptionSettingValue.NonEncrypted:
                        iStarCtrl.ControllerType = nonEncryptedBoardType;
                        break;
                }
            }
            else
            {
                // A controller with no ICluster parent is treated as a template, so the type comes
                // from the board-type fields alone.
                SetControllerTypeForTemplate(iStarCtrl);
            }
        }

        private void SetControllerTypeForTemplate(IiStarController controller)
        {
            // The non-encrypted type is preferred. When both fields are NotSpecified, the
            // controller keeps whatever type it already had.
            if (nonEncryptedBoardType != ControllerTypes.NotSpecified)
            {
                controller.ControllerType = nonEncryptedBoardType;
            }
            else if (encryptedBoardType != ControllerTypes.NotSpecified)
            {
                controller.ControllerType = encryptedBoardType;
            }
        }

        /// <summary>
        /// Both board types start as NotSpecified and are read only by SetNewControllerType and
        /// SetControllerTypeForTemplate. They decide which ControllerTypes value a new controller
        /// receives.
        /// </summary>
        protected ControllerTypes encryptedBoardType = ControllerTypes.NotSpecified;
        protected ControllerTypes nonEncryptedBoardType = ControllerTypes.NotSpecified;
    }
}
