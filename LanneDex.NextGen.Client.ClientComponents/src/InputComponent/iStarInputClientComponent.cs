/*
 * Provides the iStar input component that the attribute ties to the iStarInput type. It picks a
 * state icon for a monitor state and offers a CC8x edit control as its edit UI. StateImage first
 * lets the base class answer, then falls back to a table of shared static icons, and finally to
 * the common Offline state.
 */
namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// The client component representation for an iStar Input object.
    /// </summary>
    [ClientComponentAttribute(
        typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput),
        DefaultVerb = @"LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = @"IStarInput",
        ImageResourceName = @"input256",
        CategoryLevel = @"Hardware|apCAndiStar|iStarCategory")]
    public class iStarInputClientComponent : InputClientComponent
    {
        /// <summary>
        /// The Active icon.
        /// </summary>
        private static readonly ImageHolder _imageInputActive = new ImageHolder(() => { return Resources.inputActive; });
        /// <summary>
        /// The Armed icon.
        /// </summary>
        private static readonly ImageHolder _imageInputArmed1 = new ImageHolder(() => { return Resources.inputArmed1; });
        /// <summary>
        /// The Disarmed icon.
        /// </summary>
        private static readonly ImageHolder _imageInputDisarmed1 = new ImageHolder(() => { return Resources.inputDisarmed1; });
        /// <summary>
        /// The Supervision error icon.
        /// </summary>
        private static readonly ImageHolder _imageInputSupervisionError1 = new ImageHolder(() => { return Resources.inputSupervisionError1; });
        /// <summary>
        /// The Offline icon.
        /// </summary>
        private static readonly ImageHolder _imageInputOffline1 = new ImageHolder(() => { return Resources.inputOffline1; });
        /// <summary>
        /// The Update disabled icon.
        /// </summary>
        private static readonly ImageHolder _imageUpdateDisabled1 = new ImageHolder(() => { return Resources.inputUpdateDisabled1; });

        /// <summary>
        /// Initializes a new instance of the <see cref="iStarInputClientComponent"/> class.
        /// </summary>
        public iStarInputClientComponent()
        {
            LanneDex.CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In IStarInputClientComponent constructor");
        }

        /// <inheritdoc />
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;

            // When defaults is false, the state may be replaced and the base class is asked first;
            // when defaults is true, both steps are skipped and only the local icon table below is
            // used.
            if (!defaults)
            {
                // A negative state with exactly one selected object is replaced by that object's
                // MonitorState if it is an ICC8xInput. With several objects, or a non-negative
                // value, the argument is used as given.
                if (DataObjects.Count == 1 && stateEnumValue < 0)
                {
                    LanneDex.NextGen.Common.SecurityObjectDefinitions.ICC8xInput cC8xInput = DataObjects[0] as LanneDex.NextGen.Common.SecurityObjectDefinitions.ICC8xInput;
                    if (cC8xInput != null)
                    {
                        stateEnumValue = (int)cC8xInput.MonitorState;
                    }
                }

                image = base.StateImage(stateEnumValue, defaults);
                // A non-null base image is returned as is, so the local table applies only when
                // the base class has no image for the value.
                if (image != null)
                {
                    return image;
                }
            }

            if ((image == null) || (defaults == true))
            {
                try
                {
                    // The integer is read as an iStar monitor state and matched by equality; a
                    // value with no match falls through to the common state check below.
                    iStarInputMonitorState monitorState = (iStarInputMonitorState)stateEnumValue;

                        if (monitorState == iStarInputMonitorState.Active)
                        {
                            return _imageInputActive;
                        }

                        if (monitorState == iStarInputMonitorState.ArmedEnabled)
                        {
                            return _imageInputArmed1;
                        }

                    // AlarmArmedSysOut uses the same disarmed icon as DisarmedEnabled.
                    if (monitorState == iStarInputMonitorState.AlarmArmedSysOut)
                        {
                            return _imageInputDisarmed1;
                        }

                        if (monitorState == iStarInputMonitorState.DisarmedEnabled)
                        {
                            return _imageInputDisarmed1;
                        }

                        if (monitorState == iStarInputMonitorState.SupervisionError)
                        {
                            return _imageInputSupervisionError1;
                        }

                        // Unknown shows the offline icon, the same one that
                        // CommonImageState.Offline gets below.
                        if (monitorState == iStarInputMonitorState.Unknown)
                        {
                            return _imageInputOffline1;
                        }

                        if (monitorState == iStarInputMonitorState.UpdateDisabled)
                        {
                            return _imageUpdateDisabled1;
                        }
                }
                catch
                {
                }

                try
                {
                    // The same number is then read as a common image state, where only Offline has
                    // an icon; any other value ends at the null return.
                    CommonImageState commonState = (CommonImageState)stateEnumValue;
                    switch (commonState)
                    {
                        case CommonImageState.Offline:
                            return _imageInputOffline1;
                    }
                }
                catch
                {
                }
            }

            return null;
        }

        /// <inheritdoc />
        [ClientComponentEditUIAttribute]
        public new Control ClientComponentEditUI
        {
            get
            {
                // Each read builds a fresh CC8xInputEditControl rather than returning a shared
                // one.
                return new CC8xInputEditControl();
            }
        }
    }
}
