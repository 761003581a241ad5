/*
 * Picks the state icon for an input in the client: when one input is selected and no state is
 * given, it reads that input's monitor state, lets the base component try first, and then falls
 * back to its own table of shared images. The same integer is checked against the iStar monitor
 * states first and then against the common image states, so a value found in both gets the iStar
 * image. The component also supplies a new edit control each time its edit UI is requested.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    [ClientComponent(typeof(ApcInput), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ApcInput", ImageResourceName = "input256", CategoryLevel = "Hardware|apCAndiStar|apC")]
    public class ApcInputClientComponent : InputClientComponent
    {
        #region public

        public ApcInputClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In InputClientComponent constructor");
        }

        /// <summary>
        /// A negative stateEnumValue with exactly one selected object means "use the object's own
        /// state"; with defaults set, the base lookup is skipped and only the local table is used.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;
            if (!defaults)
            {
                // With zero or several selected objects, or an object that is not an ICC8xInput,
                // the negative value is kept and passed on unchanged.
                if (this.DataObjects.Count == 1 && stateEnumValue < 0)
                {
                    ICC8xInput input = this.DataObjects[0] as ICC8xInput;
                    if (input != null)
                    {
                        stateEnumValue = (int)input.MonitorState;
                    }
                }
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null)
                {
                    return image;
                }
            }

            // Reaching here means the base gave no image or defaults were requested.
            if (image == null || defaults)
            {
                try
                {
                    iStarInputMonitorState state = (iStarInputMonitorState)stateEnumValue;

                    if (state == iStarInputMonitorState.Active)
                        return _imageInputActive;
                    else if (state == iStarInputMonitorState.ArmedEnabled)
                        return _imageInputArmed1;
                    else if (state == iStarInputMonitorState.DisarmedEnabled)
                        return _imageInputDisarmed1;
                    else if (state == iStarInputMonitorState.Inactive)
                        return _imageInputDisarmed1;
                    else if (state == iStarInputMonitorState.Masked)
                        return _imageInputSupervisionError1;
                    else if (state == iStarInputMonitorState.Unknown)
                        return _imageInputOffline1;
                    else if (state == iStarInputMonitorState.Shorted)
                        return _imageUpdateDisabled1;
                }
                catch { }

                try
                {
                    // Runs only if no iStar state matched: Offline gets the offline image and
                    // SupervisedNotPresent the disarmed one. Any other value ends in null.
                    CommonImageState commonState = (CommonImageState)stateEnumValue;

                    if (commonState == CommonImageState.Offline)
                        return _imageInputOffline1;
                    else if (commonState == CommonImageState.SupervisedNotPresent)
                        return _imageInputDisarmed1;
                }
                catch { }
            }

            return null;
        }
        #endregion

        #region ImageHolders
        /// <summary>
        /// Static, so every instance shares these holders; each is built from a lambda that reads
        /// its resource rather than from the image itself.
        /// </summary>
        private static readonly ImageHolder _imageInputActive = new ImageHolder(() => { return Resources.inputActive; });
        private static readonly ImageHolder _imageInputArmed1 = new ImageHolder(() => { return Resources.inputArmed1; });
        private static readonly ImageHolder _imageInputDisarmed1 = new ImageHolder(() => { return Resources.inputDisarmed1; });
        private static readonly ImageHolder _imageInputSupervisionError1 = new ImageHolder(() => { return Resources.inputSupervisionError1; });
        private static readonly ImageHolder _imageInputOffline1 = new ImageHolder(() => { return Resources.inputOffline1; });
        private static readonly ImageHolder _imageUpdateDisabled1 = new ImageHolder(() => { return Resources.inputUpdateDisabled1; });
        #endregion

        #region Override properties

        /// <summary>
        /// Hides the base member with new, and every read of the getter builds a fresh
        /// CC8xInputEditControl, so callers own the control they get.
        /// </summary>
        [ClientComponentEditUI]
        public new Control ClientComponentEditUI
        {
            get
            {
                return new CC8xInputEditControl();
            }
        }
        #endregion
    }
}
