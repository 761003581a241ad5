using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    /// <summary>
    /// ISC Area client component
    /// </summary>
    [ClientComponent(typeof(ISCArea), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Area")]
    [PrivilegeClientComponent(false)]
    public sealed class ISCAreaClientComponent : AreaClientComponent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ISCAreaClientComponent" /> class.
        /// </summary>
        public ISCAreaClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ISCAreaClientComponent constructor");
        }

        /// <summary>
        /// ISC areas provide no state image for a state code.
        /// </summary>
        /// <param name="stateCode">State code</param>
        /// <returns>Always <c>null</c></returns>
        public override Image StateImage(string stateCode)
        {
            // Returning null means no state image is shown for any state code.
            return null;
        }

        /// <summary>
        /// ISC areas provide no state image for a state enum value.
        /// </summary>
        /// <param name="stateEnumValue">State enum value</param>
        /// <param name="defaults">If set to <c>true</c> default images will be included.</param>
        /// <returns>Always <c>null</c></returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            return null;
        }

        /// <summary>
        /// Registers the executors for the specified client component.
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ISCAreaClientComponent RegisterExecutors");

            // The base class fills the executor table first, so the removals below must come after
            // this call or they would have nothing to remove.
            base.RegisterExecutors();

            //// Following executors are removed for ISC Area component.
            this.Executors.Remove(typeof(NewExecutor).FullName);
            // Removing these keeps the create and group actions out of the menu, matching CanDoNew
            // returning false.
            this.Executors.Remove(typeof(NewFromTemplateExecutor).FullName);
            this.Executors.Remove(typeof(AddToGroupExecutor).FullName);
        }

        /// <summary>
        /// Determines whether a new object can be created.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance can do new; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanDoNew()
        {
            // Areas of this kind cannot be created from this client, so the framework should not
            // offer a new object.
            return false;
        }

        /// <summary>
        /// Gets the edit client component UI.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // A new control is built on every read, so callers own each instance and must not
            // expect the same one back.
            get { return new ISCAreaEditControl(); }
        }
    }
}
