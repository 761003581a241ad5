using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.Partition
{
	using System.Diagnostics;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.Misc;
	using LanneDex.CrossFire.Common.Objects;
	using LanneDex.CrossFire.Client.Core;

	/// <summary>
	/// Component to view a partition.
	/// </summary>
	public class PartitionViewControl : UserControl, IClientComponentControlBuilder
	{
		/// <summary>
		/// One switch is shared by every instance; its level comes from the "PartitionComponent"
		/// entry in the application configuration, and when that entry is absent, no trace level is
		/// enabled.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("PartitionComponent", "PartitionView Trace Switch");

		/// <summary>
		/// Constructor
		/// </summary>
		public PartitionViewControl()
		{
			XFTrace(TraceLevel.Verbose, "In PartitionViewControl constructor");

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Releases the components and the owned data object.
		/// </summary>
		/// <param name="disposing">True when called from Dispose.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				if (_dataObject != null)
				{
					_dataObject.Dispose();
					_dataObject = null;
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Helper function for writing well formatted conditional debug output.  Allows for different
		/// trace levels.
		/// </summary>
		/// <param name="level">The level at which to write the output.</param>
		/// <param name="format">The format to write the output.</param>
		/// <param name="args">Arguments to format the output.</param>
		private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
		{
			// Any level not listed below, such as TraceLevel.Off, leaves this false, so nothing is
			// written.
			bool temp = false;

			switch (level)
			{
				case TraceLevel.Info:
					temp = _traceSwitch.TraceInfo;
					break;

				case TraceLevel.Warning:
					temp = _traceSwitch.TraceWarning;
					break;

				case TraceLevel.Error:
					temp = _traceSwitch.TraceError;
					break;

				case TraceLevel.Verbose:
					temp = _traceSwitch.TraceVerbose;
					break;
			}

			if (temp == true)
			{
				// Formatting happens only when the level is enabled, so a disabled switch costs no
				// string work.
				string output = string.Format(format, args);
				Trace.WriteLine(output);
			}
		}

		/// <summary>
		/// Helper function for writing well formatted conditional debug output.  Allows for different
		/// trace levels.  Takes an arbitrary number of arguments for output.
		/// </summary>
		/// <param name="level">The level at which to write the trace output.</param>
		/// <param name="source">An arbitrary array of arguments to write to the trace.</param>
		private void XFTrace(TraceLevel level, params object[] source)
		{
			bool temp = false;

			switch (level)
			{
				case TraceLevel.Info:
					temp = _traceSwitch.TraceInfo;
					break;

				case TraceLevel.Warning:
					temp = _traceSwitch.TraceWarning;
					break;

				case TraceLevel.Error:
					temp = _traceSwitch.TraceError;
					break;

				case TraceLevel.Verbose:
					temp = _traceSwitch.TraceVerbose;
					break;
			}

			if (temp == true)
			{
				System.Text.StringBuilder output = new System.Text.StringBuilder();

				foreach (object name in source)
				{
					// A null element in source throws here, and only when the level is enabled, so
					// the fault shows up only under tracing.
					output.Append(name.ToString());
				}

				Trace.WriteLine(output.ToString());
			}
		}

		/// <summary>
		/// Gets the help namespace.
		/// </summary>
		public string HelpNameSpace
		{
			get
			{
				return Utility.GetHelpNameSpace("help\\MainHelp.chm");
			}
		}

		/// <summary>
		/// Gets the help keyword
		/// </summary>
		public string HelpKeyWord
		{
			get
			{
				return "Partition.chm::/Partition.htm";
			}
		}

		/// <summary>
		/// Gets or sets the data object. Disposes any previous data object.
		/// </summary>
		public IDataServiceObject DataObject
		{
			get
			{
				return _dataObject;
			}
			set
			{
				// The wait cursor is set but never restored here; Cursor.Current reverts on the
				// next mouse message.
				Cursor.Current = Cursors.WaitCursor;

				if (_dataObject != null)
				{
					// The control owns the object it is given; the previous one is disposed before
					// the replacement is bound, so callers must not keep using an object they have
					// replaced.
					_dataObject.Dispose();
				}

				_dataObject = value;
				// Rebinding to the new object refreshes every control bound through this source;
				// assigning null disposes the old object and clears the binding.
				_PartitionBindingSource.DataSource = value;
			}
		}

		/// <summary>
		/// Gets the error provider object for the dialogue.
		/// </summary>
		public ErrorProvider ComponentErrorProvider
		{
			get
			{
				return _PartitionErrorProvider;
			}
		}

		/// <summary>
		/// Gets the binding source object for the dialogue.
		/// </summary>
		public BindingSource ComponentBindingSource
		{
			get
			{
				return _PartitionBindingSource;
			}
		}

		/// <summary>
		/// Gets the help provider object for the dialogue.
		/// </summary>
		public HelpProvider ComponentHelpProvider
		{
			get
			{
				return _PartitionHelpProvider;
			}
		}

		/// <summary>
		/// Gets the tool tip provider object for the dialogue.
		/// </summary>
		public ToolTip ComponentToolTip
		{
			get
			{
				return _PartitionToolTip;
			}
		}

		/// <summary>
		/// Gets the dialogue's behavior.
		/// </summary>
		public ClientComponentFormBehavior Behavior
		{
			get
			{
				// A fresh behavior object is built on each read, so changes made to a returned
				// instance are not kept.
				ClientComponentFormBehavior behav = new ClientComponentFormBehavior();

				// The panel hides the shared toolbar and default controls and lets the hosting
				// form resize.
				behav.ShowToolBar = false;
				behav.ShowDefaultControls = false;
				behav.Sizable = true;

				return behav;
			}
		}

		/// <summary>
		/// Required method for the designer.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._PartitionErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._PartitionHelpProvider = new System.Windows.Forms.HelpProvider();
			this._PartitionToolTip = new System.Windows.Forms.ToolTip(this.components);
			this._PartitionBindingSource = new System.Windows.Forms.BindingSource(this.components);

			((System.ComponentModel.ISupportInitialize)(this._PartitionErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._PartitionBindingSource)).BeginInit();

			this.SuspendLayout();

			//
			// ErrorProvider
			//
			this._PartitionErrorProvider.ContainerControl = this;

			//
			// End initial setup
			//
			((System.ComponentModel.ISupportInitialize)(this._PartitionErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._PartitionBindingSource)).EndInit();

			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IDataServiceObject _dataObject;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ErrorProvider _PartitionErrorProvider;
		private System.Windows.Forms.HelpProvider _PartitionHelpProvider;
		private System.Windows.Forms.ToolTip _PartitionToolTip;
		private System.Windows.Forms.BindingSource _PartitionBindingSource;
	}
}
