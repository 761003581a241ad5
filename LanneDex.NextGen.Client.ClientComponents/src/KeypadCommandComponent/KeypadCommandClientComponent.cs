using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Shared;
using System.Data.SqlClient;
using LanneDex.CrossFire.Client.Core;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using System.Diagnostics;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.KeypadCommandComponent
{
    /// <summary>
    /// Keypad Command client component
    /// </summary>
    [ClientComponent(typeof(KeypadCommand), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"
            ,IconResourceName = "KeypadCommandIcon"
            ,CategoryLevel = "AreasAndZones" )]

    public class KeypadCommandClientComponent : ProductClientComponent
    {
        /// <summary>
        /// The image is created lazily through the delegate and shared by every instance, since the
        /// field is static.
        /// </summary>
        private static readonly ImageHolder _imageKepypadCommand = new ImageHolder(() => Properties.Resources.KepypadCommand);

        /// <summary>
        /// Trace switch for KeypadCommandClientComponent
        /// </summary>
        protected static TraceSwitch _traceSwitch = new TraceSwitch("KeypadCommandComponent", "KeypadCommandComponent Trace Switch");

        /// <summary>
        /// Initializes a new instance of the KeypadCommandClientComponent class
        /// </summary>
        public KeypadCommandClientComponent() 
            : base()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In KeypadCommandClientComponent constructor");
            }

        /// <summary>
        /// Gets the image shown for the given service state on the tool strip.
        /// </summary>
        /// <param name="stateCode">State NON-Translatable state code</param>
        /// <returns>Image reflecting state</returns>
        public override Image StateImage(string stateCode)
        {
            // State is ignored; every state code gets the same icon.
            return _imageKepypadCommand;
        }

        /// <summary>
        /// Gets the image shown for the given service state on the tool strip.
        /// </summary>
        /// <param name="stateEnumValue">StateEnumValue result of casting a StateEnum value to an int</param>
        /// <param name="defaults">Defaults Returning default Image</param>
        /// <returns>Image reflecting state</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            // stateEnumValue and defaults are ignored, giving the same icon as the string
            // overload.
            return _imageKepypadCommand;
        }

        /// <summary>
        /// Gets the KeypadCommand Executors
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In KeypadCommandClientComponent RegisterExecutors");
            // The base registers the default executors first; Add would throw on a duplicate key,
            // so these two must be keys the base did not already add.
            base.RegisterExecutors();
            // we just need to provide the executors we need to override
            this.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            this.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

        /// <summary>
        /// Skips base.LoadComponent entirely and always reports success, unlike
        /// LicenseClientComponent, which calls the base first.
        /// </summary>
        public override bool LoadComponent()
        {
            return true;
        }

        /// <summary>
        /// Gets client Components edit UI
        /// </summary>
        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new edit control is built on every get, so callers should read the property
                // once and keep the result.
                return new KeypadCommandEditControl();
            }
        }
    }
}
