using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
	/// <summary>
	/// The Schedule Client Component
	/// </summary>
	[ClientComponent(typeof(TimeSpec), DefaultVerb = EditExecutor.MenuID, IconResourceName = "Schedule", ImageResourceName = "ScheduleInactive", CategoryLevel = "Configuration")]
	public sealed class ScheduleClientComponent : PlatformClientComponent
	{
		/// <summary>
		/// The images are held in static fields, so every instance of the component shares them.
		/// </summary>
		private static readonly ImageHolder _imageScheduleActive = new ImageHolder(() => Properties.Resources.ScheduleActive);
		private static readonly ImageHolder _imageScheduleInactive = new ImageHolder(() => Properties.Resources.ScheduleInactive);
		[ClientComponentEditUI]
		public Control ClientComponentEditUI
		{
			get
			{
				return new ScheduleEditControl();
			}
		}
		/// <summary>
		/// Builds the menu.
		/// </summary>
		/// <param name="menu">The menu.</param>
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		protected override void BuildMenu(ToolStrip menu)
		{
			// call base class implemetation to set the plug-in details
			base.BuildMenu(menu);
		}
		/// <summary>
		/// Return image state for object view (disabled/enabled)
		/// </summary>
		/// <param name="stateCode"></param>
		/// <returns></returns>
		public override System.Drawing.Image StateImage(string stateCode)
		{
			// Enum.Parse throws ArgumentException when stateCode names no JournalLogStateCode
			// member, and also throws on a null code.
			int intVal = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode), CultureInfo.InvariantCulture);
			JournalLogStateCode state = (JournalLogStateCode)intVal;
			switch (state)
			{
				// Only Active and Inactive have their own image; any other state code gets no
				// image.
				case JournalLogStateCode.Active: return _imageScheduleActive;
				case JournalLogStateCode.Inactive: return _imageScheduleInactive;
				default: return null;
			}
		}
		/// <summary>
		/// Registers the executors.
		/// </summary>
		public override void RegisterExecutors()
		{
			// register the associated executors
			base.RegisterExecutors();
			// The view verbs from the base class are removed, so a schedule offers none of them;
			// it opens through the edit verb instead.
			base.Executors.Remove(ViewExecutor.MenuID);
			base.Executors.Remove(PopupViewExecutor.MenuID);
			base.Executors.Remove(ViewCurrentTabExecutor.MenuID);
			base.Executors.Add(ChangePartitionExecutor.MenuID, new ChangePartitionExecutor());
			base.Executors.Add(PreviewActivationTimesExecutor.Verb, new PreviewActivationTimesExecutor());
			// This executor is keyed by its MenuID and not by a Verb, unlike the two above.
			base.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
		}
	}

	public class PreviewActivationTimesExecutor : IExecutor
	{
		private static TraceSwitch _trace = new TraceSwitch("Preview Activation Times executor", "Preview Activation Times executor Trace switch");

		public const string Verb = "PreviewActivationTimes";

		private IClientComponent _component;

		/// <summary>
		/// Display name of the preview activation times executor
		/// </summary>
        public string DisplayName { get { return Properties.Resources.PreviewActivationTimes; } }

		/// <summary>
		/// Sets or gets the Client Component being targeted by this executor
		/// </summary>
		public IClientComponent ClientComponent
		{
			set { _component = value; }
			get { return _component; }
		}

		/// <summary>
		/// Custom display icon for preview activation times verb
		/// </summary>
	    public Icon DisplayIcon => Properties.Resources.Schedule;

		/// <summary>
		/// Whether to show on context menu.
		/// </summary>
		/// <value><c>true</c> if show on context menu; otherwise, <c>false</c>.</value>
		public bool ShowOnContextMenu
		{
			get
			{
				bool result = false;

				// The item is only shown when exactly one object is selected and the user has an
				// edit interface for it.
				if (_component.DataObjectKeys != null && _component.DataObjectKeys.Count == 1)
				{
					Type tp = (_component.DataObjectKeys[0] as ObjectKey).ClassType;
					// Only direct subclasses of ScheduleBase match; a class two levels down fails
					// this check.
					if (tp.BaseType == typeof(ScheduleBase) && _component.HasEditUserInterface)
					{
						result = true;
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Whether to show a preceding separator on the context menu.
		/// </summary>
		/// <value><c>true</c> if preceding separator; otherwise, <c>false</c>.</value>
		public bool Separator
		{
			get { return false; }
		}

		/// <summary>
		/// Executes this instance.
		/// </summary>
		public object Execute(EventArgs args)
		{
			// The same args object is returned, so a caller can read the UserSettings that were
			// written back after the dialog closed.
			Execute(this, args);
			return args;
		}

		/// <summary>
		/// Executes the verb
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
        public void Execute(object sender, EventArgs args)
        {
            var passedArgumentSet = args as PreviewActivationTimesExecutorEventArgs;

            if (_trace.TraceVerbose)
            {
                Trace.WriteLine("Executing Preview Activation Times.");
            }

            if (passedArgumentSet != null)
            {
                // A caller that passes its own args is always told it has the rights, and
                // ShouldLoad false stops here before any dialog opens.
                passedArgumentSet.HasRightsToExecute = true;
                if (!passedArgumentSet.ShouldLoad)
                {
                    return;
                }
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    SchedulePreviewToolEditControl form = new SchedulePreviewToolEditControl();
                    if (passedArgumentSet != null)
                    {
                        // Passed args take priority over the selection, so a template object can
                        // be previewed even if it is not a saved object.
                        form.DataObject = passedArgumentSet.TemplateDataObject;
                    }
                    else if (_component != null && _component.DataObjectKeys != null && _component.DataObjectKeys.Count == 1)
                    {
                        // With no args, the single selected key is looked up through the server
                        // connection; two or more selected keys leave DataObject null.
                        form.DataObject = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey, true) as IDataServiceObject;
                    }

                    // Returning here still runs the finally block, so the wait cursor is reset.
                    if (form.DataObject == null) return;
                    // when the executor is called from schedule templates we 
                    // will have the passed  arg set with some  user setting that should be passed to the test screen. 
                    // each time we open the Test screen we need to put the user default settings.
                    if (passedArgumentSet == null || passedArgumentSet.UserSettings == null)
                    {
                        // Each open without passed settings starts from fresh default settings, so
                        // nothing carries over between opens.
                        form.UserSelections = new SchedulePreviewToolEditControlUserSettings();
                    }
                    else
                    {
                        // otherwise just use the settings send from the preview screen.
                        form.UserSelections = passedArgumentSet.UserSettings;
                    }

                    CultureInfo currentCulture = CultureInfo.CurrentUICulture;
                    bool isRightToLeft = currentCulture.TextInfo.IsRightToLeft;
                    
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowIcon = false;
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                    form.MaximizeBox = true;   
                    form.MinimizeBox = true;                 
                    form.Text = Properties.Resources.PreviewActivationTimes;
                    form.Size = new Size(1000, 700);
                    // Both RightToLeft and RightToLeftLayout are set from the UI culture, so the
                    // whole layout is mirrored and not just the text.
                    form.RightToLeft = isRightToLeft ? RightToLeft.Yes : RightToLeft.No;
                    form.RightToLeftLayout = isRightToLeft;

                    if (form.DataObject is RecurringSchedule recurringSchedule)
                    {
                        if (recurringSchedule.Occurrence != OccurrenceTypes.Once)
                        {
                            // A recurring schedule that is not a single occurrence is tested over
                            // the next 90 days, so the check box label is changed to match.
                            form.CheckBoxTestEntireWeekText = Properties.Resources.TestNext90Days;
                        }
                    }

                    form.ShowDialog();

                    // User  Setting  were  changed, save them
                    if (passedArgumentSet != null)
                    {
                        // The changed settings are written back into the args, so the caller can
                        // pass them in again on the next open.
                        passedArgumentSet.UserSettings = form.UserSelections;
                    }
                }
                catch (ArgumentException)
                {
                    // Argument and data service errors are only traced and the dialog is not
                    // shown; any other exception goes on to the caller.
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("The" + _component.GetType().ToString() + "is invalid");
                    }
                }
                catch (DataServiceException err)
                {
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine(err.ToString() + (err.InnerException == null ? "" : err.InnerException.ToString()));
                    }
                }
            }
            finally
            {
                // This runs on every exit path, so the wait cursor is never left on.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// TemplateDataObject is used here but not declared in this class, so it must come from
        /// ExecutorEventArgs.
        /// </summary>
        public class PreviewActivationTimesExecutorEventArgs :  ExecutorEventArgs
        {
	        public PreviewActivationTimesExecutorEventArgs(SchedulePreviewToolEditControlUserSettings userSettings, IDataServiceObject dataObject, bool shouldLoadScreen)
	        {
				UserSettings = userSettings;
				TemplateDataObject = dataObject;	 
				ShouldLoad = shouldLoadScreen;					
			}

			public bool HasRightsToExecute
			{
				get;
				set;
			}

			public bool ShouldLoad
			{
				get;
				set;
			}

			// user  preferences saved  between screen  loads 
			public SchedulePreviewToolEditControlUserSettings UserSettings
			{
				get;
				set;
			}
		}
    }
}
