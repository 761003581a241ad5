using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.RMReaderLCDMessageSetComponent
{
	/// <summary>
	/// Represent a RMReaderLCDMessageSet instance on the client.
	/// </summary>
    [ClientComponentAttribute(typeof(RMReaderLCDMessageSet), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "RMReaderLCDMessageSet", CategoryLevel = "Hardware|HardwareRelated")]
    public sealed class RMReaderLCDMessageSetClientComponent : ProductClientComponent
	{
        private static TraceSwitch _traceSwitch = new TraceSwitch("RMReaderLCDMessageSetComponent", "RMReaderLCDMessageSetComponent Trace Switch");

		/// <summary>
		/// Default constructor.
		/// </summary>
        public RMReaderLCDMessageSetClientComponent()
		{
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In RMReaderLCDMessageSetClientComponent constructor");
		}

		#region Overloaded ClientComponent methods

		/// <summary>
		/// Registers the default executors for this control.
		/// </summary>
		public override void RegisterExecutors()
		{
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In RMReaderLCDMessageSetClientComponent RegisterExecutors");
			// Runs before the removals and additions below, which assume the base set is already
			// present.
			base.RegisterExecutors();

			//
			// Executors w/o position in XML 
			//
			Executors.Remove(PopupViewExecutor.MenuID);
			Executors.Remove(ViewCurrentTabExecutor.MenuID);
			Executors.Remove(ViewExecutor.MenuID);
			Executors.Remove(AddToGroupExecutor.MenuID);

			// Position executors by positions inside of "VerbAttributes" tag.
			Executors.Add(ChangePartitionExecutor.MenuID, new ChangePartitionExecutor());

			// Keyed by full type name rather than a MenuID, so these keys cannot clash with the
			// MenuID-keyed entries; adding the same type twice would collide.
			Executors.Add(typeof (MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
			Executors.Add(typeof (MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());

		}

		/// <summary>
		/// Edit control for this component.
		/// </summary>
		[ClientComponentEditUI]
		public Control ClientComponentEditUI
		{
			// A new control is made on every read; the caller owns and disposes it.
			get { return new RMReaderLCDMessageSetEditControl(); }
		}

		#endregion
	}

    /// <summary>
    /// Struct for containing values for a combo box.
    /// </summary>
    struct ComboBoxEnum
    {
        /// <summary>
        /// Value and display text are kept apart so the combo box can show text while the selection
        /// maps back to the value.
        /// </summary>
        public ComboBoxEnum(object val, string display)
        {
            _displayObject = display;
            _valueObject = val;
        }
        /// <summary>
        /// To be displayed on the combo box.
        /// </summary>
        private string _displayObject;
        /// <summary>
        /// To be referred to when determining the selected item from combo box.
        /// </summary>
        private object _valueObject;

        /// <summary>
        /// display string e.g "fits, red, green, yellow"
        /// </summary>
        public string DisplayObject
        {
            // As a struct, copies taken from a combo box item are independent; setting a property
            // on a copy does not change the stored item.
            get { return _displayObject; }
            set { _displayObject = value; }
        }
        /// <summary>
        /// value object e.g 1,2,3,4
        /// </summary>
        public object ValueObject
        {
            get { return _valueObject; }
            set { _valueObject = value; }
        }
    }
}
