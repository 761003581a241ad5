/*
 * Provides the edit surface for a time zone object: a user control with one General tab page, four
 * tool strip panels, and the binding, error, help and tooltip providers that the framework reads
 * through IClientComponentControlBuilder. Assigning DataObject stores the object and hands it to
 * the binding source, which is how controls bound to that source receive its values. Save
 * notifications and invalidation have empty bodies, so the control adds no behaviour around
 * saving. InitializeComponent takes layout and text from the resource file through
 * ComponentResourceManager.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponents.TimeZones
{
	/// <summary>
	/// Summary description for TimeZoneClientComponentEditControl.
	/// </summary>
	public class TimeZoneClientComponentEditControl :
		UserControl,
		IClientComponentControlBuilder
	{
		private IDataServiceObject _dataObject = null;

		// Non-auto-Localized strings
		private static TraceSwitch _traceSwitch = new TraceSwitch("TimeZoneClientComponentComponent", "TimeZoneClientComponentEdit Trace Switch");

		#region Constructors and private functions

		public TimeZoneClientComponentEditControl()
		{
			// Tracing before InitializeComponent works because XFTrace reads only the static
			// switch and no designer-created field.
			XFTrace(TraceLevel.Verbose, "In TimeZoneClientComponentEditControl constructor");
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region Public properties

		public string HelpNameSpace
		{
			get
			{
				return Utility.GetHelpNameSpace("help\\MainHelp.chm");
			}
		}

		public string HelpKeyWord
		{
			get
			{
				// Names a topic page inside a compiled help file, to be used with the namespace
				// that HelpNameSpace returns.
				return "TimeZone.chm::/Time_Zone.htm";
			}
		}

		public IDataServiceObject DataObject
		{
			get
			{
				return _dataObject;
			}
			set
			{
				XFTrace(TraceLevel.Verbose, "New TimeZoneClientComponent DataObject Set");
				_dataObject = value;
				// Assigning the data source rebinds every control bound to it; null is accepted
				// and leaves those controls with no data.
				TimeZoneClientComponentBindingSource.DataSource = value;
			}
		}

		public ErrorProvider ComponentErrorProvider
		{
			get { return TimeZoneClientComponentErrorProvider; }
		}

		public BindingSource ComponentBindingSource
		{
			get { return TimeZoneClientComponentBindingSource; }
		}

		public HelpProvider ComponentHelpProvider
		{
			get { return TimeZoneClientComponentHelpProvider; }
		}

		public ToolTip ComponentToolTip
		{
			get { return TimeZoneClientComponentToolTip; }
		}

		public ClientComponentFormBehavior Behavior
		{
			// A new instance is built on every read, so callers never share it or keep changes
			// made to it.
			get { return new ClientComponentFormBehavior(); }
		}

		#endregion

		#region Public methods

		public void Saved(object sender, SaveObjectEventArgs args)
		{
		}

		public void Saving(object sender, SaveObjectEventArgs args)
		{
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// The base method is not called, so the Invalidated event is not raised for this control's
		/// subscribers.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs args)
		{
		}

		#endregion

		#region Private methods

		#region Trace functions

		/// <summary>
		/// The switch shares its name with the one in the client component class, so a single
		/// configuration entry sets the level for both.
		/// </summary>
		private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
		{
			bool traceLevelOK = false;
			switch(level)
			{
				case TraceLevel.Info:
					traceLevelOK = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					traceLevelOK = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					traceLevelOK = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					traceLevelOK = _traceSwitch.TraceVerbose;
					break;
			}

			if(traceLevelOK)
			{
				string outputString;

				outputString = string.Format(format, args);
				Trace.WriteLine(outputString);
			}
		}

		private void XFTrace(TraceLevel level, params object[] source)
		{
			bool traceLevelOK = false;
			switch(level)
			{
				case TraceLevel.Info:
					traceLevelOK = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					traceLevelOK = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					traceLevelOK = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					traceLevelOK = _traceSwitch.TraceVerbose;
					break;
			}

			if(traceLevelOK)
			{
				StringBuilder builtString = new StringBuilder();

				foreach(object sourcePart in source)
				{
					builtString.Append(sourcePart.ToString());
				}

				Trace.WriteLine(builtString.ToString());
			}
		}

		#endregion

		#region Methods called by designer

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			XFTrace(TraceLevel.Verbose, "In TimeZoneClientComponentEditControl Dispose");
			// components is assigned only in InitializeComponent, hence the null check; disposing
			// it also disposes the binding source and tooltip registered with it.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeZoneClientComponentEditControl));
			this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.TabControl = new System.Windows.Forms.TabControl();
			this.GeneralPage = new System.Windows.Forms.TabPage();
			this.TimeZoneClientComponentBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.TimeZoneClientComponentErrorProvider = new System.Windows.Forms.ErrorProvider();
			this.TimeZoneClientComponentHelpProvider = new System.Windows.Forms.HelpProvider();
			this.TimeZoneClientComponentToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.leftToolStripPanel.BeginInit();
			this.rightToolStripPanel.BeginInit();
			this.topToolStripPanel.BeginInit();
			this.bottomToolStripPanel.BeginInit();
			this.TabControl.SuspendLayout();
			this.GeneralPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TimeZoneClientComponentBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeZoneClientComponentErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// leftToolStripPanel
			// 
			resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
			this.leftToolStripPanel.Name = "leftToolStripPanel";
			// 
			// rightToolStripPanel
			// 
			resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
			this.rightToolStripPanel.Name = "rightToolStripPanel";
			// 
			// topToolStripPanel
			// 
			resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
			this.topToolStripPanel.Name = "topToolStripPanel";
			// 
			// bottomToolStripPanel
			// 
			resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
			this.bottomToolStripPanel.Name = "bottomToolStripPanel";
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.GeneralPage);
			resources.ApplyResources(this.TabControl, "TabControl");
			this.TabControl.Name = "TabControl";
			// 
			// GeneralPage
			// 
			resources.ApplyResources(this.GeneralPage, "GeneralPage");
			this.GeneralPage.Name = "GeneralPage";
			// 
			// TimeZoneClientComponentEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.TabControl);
			this.Controls.Add(this.leftToolStripPanel);
			this.Controls.Add(this.rightToolStripPanel);
			this.Controls.Add(this.topToolStripPanel);
			this.Controls.Add(this.bottomToolStripPanel);
			this.Name = "TimeZoneClientComponentEditControl";
			this.leftToolStripPanel.EndInit();
			this.rightToolStripPanel.EndInit();
			this.topToolStripPanel.EndInit();
			this.bottomToolStripPanel.EndInit();
			this.TabControl.ResumeLayout(false);
			this.GeneralPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TimeZoneClientComponentBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeZoneClientComponentErrorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Instance variables

		/// <summary>
		/// Owns only what was constructed with it, the binding source and the tooltip; the error
		/// and help providers are created without it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ErrorProvider TimeZoneClientComponentErrorProvider;
		private System.Windows.Forms.HelpProvider TimeZoneClientComponentHelpProvider;
		private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
		private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
		private System.Windows.Forms.ToolStripPanel topToolStripPanel;
		private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
		private System.Windows.Forms.ToolTip TimeZoneClientComponentToolTip;
		private System.Windows.Forms.TabControl TabControl;
		private System.Windows.Forms.TabPage GeneralPage;
		private System.Windows.Forms.BindingSource TimeZoneClientComponentBindingSource;

		#endregion

		#endregion

		#endregion
	}
}
