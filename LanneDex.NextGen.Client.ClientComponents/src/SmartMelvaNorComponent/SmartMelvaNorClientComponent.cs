using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.SmartMelvaNorComponent
{
	/// <summary>
	/// Sample context menu executor for smart card keys.
	/// </summary>
	public class SmartMelvaNorExecutor : IExecutor
	{
		#region IExecutor Members

		/// <summary>
		/// Component (object on which executor will work).
		/// </summary>
		private IClientComponent _component;

		/// <summary>
		/// Inform if executor is separator on context menu.
		/// </summary>
		public bool Separator
		{
			get { return false; }
		}

		/// <summary>
		/// Display name (on context menu etc.)
		/// </summary>
		public string DisplayName
		{
			get { return "SmartMelvaNor Executor"; }
		}

		/// <summary>
		/// Icon displayed on context menu (if exists).
		/// </summary>
		public Icon DisplayIcon
		{
			get { return null; }
		}

		/// <summary>
		/// Component (object on which executor will work).
		/// </summary>
		public IClientComponent ClientComponent
		{
			get { return _component; }
			set { _component = value; }
		}

		/// <summary>
		///  Executor main function with standard event arguments signature
		///  for use as event handler on menu items.
		/// </summary>
		/// <param name="sender">Caller object.</param>
		/// <param name="args">Event arguments.</param>
		public void Execute(object sender, EventArgs args)
		{
			// Event-handler form for menu items: sender is ignored and the returned object is
			// discarded.
			Execute(args);
		}

		/// <summary>
		/// Execute context menu actions.
		/// </summary>
		/// <param name="args">User defined arguments.</param>        
		/// <returns>
		/// null - for pure GUI executors.
		/// Return object references by this executor otherwise.
		/// </returns>
		public object Execute(EventArgs args)
		{
			MessageBox.Show("SmartMelvaNor Executor!!!");
			return null;
		}

		/// <summary>
		/// Flag indicating if executor should appear within context menu, or not.
		/// </summary>
		public bool ShowOnContextMenu
		{
			get
			{
				// We want executor to be active, when the component has
				// exactly one DBKey (is selected on the list, or is double clicked).
				return (_component.DataObjectKeys != null) && (_component.DataObjectKeys.Count == 1);
			}
		}

		#endregion
	}

	/// <summary>
	/// Represent a SmartMelvaNor instance on the client.
	/// </summary>
	[ClientComponentAttribute(typeof(SmartMelvaNor), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "SmartMelvaNorIcon", CategoryLevel = "FormatsAndKeys")]
    public sealed class SmartMelvaNorClientComponent : ProductClientComponent
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("SmartMelvaNorComponent", "SmartMelvaNorComponent Trace Switch");

	    public SmartMelvaNorClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In SmartMelvaNorClientComponent constructor");
        }

        #region Overloaded ClientComponent methods

        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In SmartMelvaNorClientComponent RegisterExecutors");
            // The base list must be built first, because the removals and additions below act on
            // what it registered.
            base.RegisterExecutors();

            //
            // Executors w/o position in XML 
            //
            Executors.Remove(PopupViewExecutor.MenuID);
            Executors.Remove(ViewCurrentTabExecutor.MenuID);
            Executors.Remove(ViewExecutor.MenuID);
            Executors.Remove(AddToGroupExecutor.MenuID);
            // Unlike the display message set component, smart card keys also drop the journal log
            // search entry.
            Executors.Remove(FindInJournalLogExecutor.MenuID);

            // Position executors by positions inside of "VerbAttributes" tag.
			Executors.Add(ChangePartitionExecutor.MenuID, new ChangePartitionExecutor());
		}

        /// <summary>
        /// Edit control for this component.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each read builds a fresh edit control, so callers own and must dispose the instance
            // they get.
            get { return new SmartMelvaNorEditControl(); }
        }
		#endregion
    }
}
