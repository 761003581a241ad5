/*
 * Hosts a client component's edit, rename or view control inside a shared editor window that also
 * carries name, description, enabled, partition, time zone and maintenance-mode fields and a
 * toolbar. The static Display*Form methods first check a per-component-type, per-mode window
 * counter in ClientComponentsManager.MaxUserInterfaces and decrement it. They then pass the
 * control to DisplayForm, which builds the form, attaches a ClientComponentFormImplementation and
 * shows the window modal or modeless as ExecutorEventArgs asks. Many properties forward to the
 * hosted control when it implements IClientComponentControlBuilder. View windows mark their title
 * while the server is unreachable, and Dispose unhooks those static events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.Core
{
	public class FormTemplate : Form, IClientComponentControlBuilder
	{
		public FormTemplate()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Set to true by FormTemplateControlsChanged whenever the name or description text or the
		/// enabled check state changes; nothing in this class sets it back to false.
		/// </summary>
		public bool FormControlsChanged
		{
			get
			{
				return this._formControlsChanged;
			}
			set
			{
				this._formControlsChanged = value;
			}
		}

		public ToolStrip EditorToolBar
		{
			get
			{
				return this.editorToolBar;
			}
		}

		/// <summary>
		/// Filled from ExecutorEventArgs in DisplayForm; it is separate from DataObject, which is
		/// read from the hosted control.
		/// </summary>
		public IDataServiceObject TemplateDataObject
		{
			get
			{
				return this._templateDataObject;
			}
			set
			{
				this._templateDataObject = value;
			}
		}

		public Control Placeholder
		{
			get
			{
				return this.componentGuiPlaceholder;
			}
		}

		public Control PlaceholderAlt
		{
			get
			{
				return this.componentGuiPlaceholderAlt;
			}
		}

		/// <summary>
		/// Starts as true and is overwritten from ExecutorEventArgs when DisplayForm receives them.
		/// </summary>
		public bool SaveObjectOnClose
		{
			get
			{
				return this._saveObjectOnClose;
			}
			set
			{
				this._saveObjectOnClose = value;
			}
		}

		public bool NoSaveNewAndSave
		{
			get
			{
				return this._NoSaveNewAndSave;
			}
			set
			{
				this._NoSaveNewAndSave = value;
			}
		}

		public TextBox NameTextBox
		{
			get
			{
				return this.nameTextBox;
			}
		}

		public TextBox DescriptionTextBox
		{
			get
			{
				return this.descriptionTextBox;
			}
		}

		public CheckBox EnabledCheckBox
		{
			get
			{
				return this.enabledCheckBox;
			}
		}

		public TextBox PartitionNameTextBox
		{
			get
			{
				return this.partitionTextBox;
			}
		}

		public TextBox timeZoneTextBox
		{
			get
			{
				return this.textBoxTimeZone;
			}
		}

		public Label NameTextBoxLabel
		{
			get
			{
				return this.nameLabel;
			}
		}

		/// <summary>
		/// True only for windows opened through DisplayViewForm; it decides both the connectivity
		/// subscription and the cascading placement in DisplayForm.
		/// </summary>
		public bool IsView
		{
			get
			{
				return this._isView;
			}
		}

		public Label DescriptionTextBoxLabel
		{
			get
			{
				return this.descriptionLabel;
			}
		}

		public Label PartitionTextBoxLabel
		{
			get
			{
				return this.labelPartition;
			}
		}

		public Label TimeZoneLabel
		{
			get
			{
				return this.labelTimeZone;
			}
		}

		public CheckBox MaintenanceModeCheckBox
		{
			get
			{
				return this.checkBoxMaintenanceMode;
			}
		}

		public PictureBox MainImageBox
		{
			get
			{
				return this.pictureBoxMainImage;
			}
		}

		public bool ShouldControlsBeDisabled
		{
			get
			{
				return this._shouldControlsBeDisabled;
			}
			set
			{
				this._shouldControlsBeDisabled = value;
			}
		}

		/// <summary>
		/// Returns null when the limit is reached; otherwise it returns whatever DisplayForm
		/// returns. A component type with no "Edit" entry in MaxUserInterfaces has no limit, and no
		/// count is taken for it. With a count of 2 the window opens and the count becomes 1; at 0
		/// the window is refused and the count stays at 0.
		/// </summary>
		public static object DisplayEditForm(IClientComponent clientComponent, EventArgs args)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(clientComponent.GetType(), "Edit");
			if (ClientComponentsManager.MaxUserInterfaces.ContainsKey(key))
			{
				if (ClientComponentsManager.MaxUserInterfaces[key] == 0)
				{
					// MessageBox.Show blocks but keeps processing messages, so another open
					// request can arrive while the box is up; this static flag, shared by every
					// mode and form, suppresses a second box.
					if (!FormTemplate._displayedOverLimit)
					{
						FormTemplate._displayedOverLimit = true;
						MessageBox.Show(Resources.OverLimitText, Resources.OverLimitTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						FormTemplate._displayedOverLimit = false;
					}
					return null;
				}
				ClientComponentsManager.MaxUserInterfaces[key]--;
			}
			return FormTemplate.DisplayForm(clientComponent, clientComponent.EditUserInterface, args, false);
		}

		/// <summary>
		/// Same limit rules as DisplayEditForm, keyed on "Rename".
		/// </summary>
		public static object DisplayRenameForm(IClientComponent clientComponent, EventArgs args)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(clientComponent.GetType(), "Rename");
			if (ClientComponentsManager.MaxUserInterfaces.ContainsKey(key))
			{
				if (ClientComponentsManager.MaxUserInterfaces[key] == 0)
				{
					if (!FormTemplate._displayedOverLimit)
					{
						FormTemplate._displayedOverLimit = true;
						MessageBox.Show(Resources.OverLimitText, Resources.OverLimitTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						FormTemplate._displayedOverLimit = false;
					}
					return null;
				}
				ClientComponentsManager.MaxUserInterfaces[key]--;
			}
			return FormTemplate.DisplayForm(clientComponent, clientComponent.RenameUserInterface, args, false);
		}

		public static object DisplayViewForm(IClientComponent clientComponent, EventArgs args)
		{
			Control viewUserInterface = clientComponent.ViewUserInterface;
			// Returns before the limit check, so a component with no view control consumes no
			// count.
			if (viewUserInterface == null)
			{
				return null;
			}
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(clientComponent.GetType(), "View");
			if (ClientComponentsManager.MaxUserInterfaces.ContainsKey(key))
			{
				// On an embedded OS the count is refused at 7 instead of 0: a count of 9 allows
				// two windows (9 to 8, 8 to 7), and the third request gets null.
				if (Utilities.IsEmbeddedOS())
				{
					if (ClientComponentsManager.MaxUserInterfaces[key] == 7)
					{
						if (!FormTemplate._displayedOverLimit)
						{
							FormTemplate._displayedOverLimit = true;
							MessageBox.Show(Resources.OverLimitText, Resources.OverLimitTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							FormTemplate._displayedOverLimit = false;
						}
						return null;
					}
					ClientComponentsManager.MaxUserInterfaces[key]--;
				}
				else
				{
					if (ClientComponentsManager.MaxUserInterfaces[key] == 0)
					{
						if (!FormTemplate._displayedOverLimit)
						{
							FormTemplate._displayedOverLimit = true;
							MessageBox.Show(Resources.OverLimitText, Resources.OverLimitTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							FormTemplate._displayedOverLimit = false;
						}
						return null;
					}
					ClientComponentsManager.MaxUserInterfaces[key]--;
				}
			}
			viewUserInterface.Dock = DockStyle.Fill;
			return FormTemplate.DisplayForm(clientComponent, viewUserInterface, args, true);
		}

		/// <summary>
		/// Returns null when componentGui is null, a boxed DialogResult for a modal window, and the
		/// FormTemplate itself for a modeless one. The finally restores the cursor after an
		/// exception and also after a modal dialog closes.
		/// </summary>
		private static object DisplayForm(IClientComponent clientComponent, Control componentGui, EventArgs args, bool isView)
		{
			if (componentGui == null)
			{
				return null;
			}
			object result;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				FormTemplate formTemplate = new FormTemplate();
				formTemplate._formImplementation = new ClientComponentFormImplementation(formTemplate, clientComponent);
				formTemplate._formImplementation.ClientComponentGui = componentGui;
				formTemplate._isView = isView;
				try
				{
					Form form = null;
					// The first open form becomes the owner; when no form is open, Show gets null
					// and the window has no owner.
					if (Application.OpenForms.Count > 0)
					{
						form = Application.OpenForms[0];
					}
					if (isView)
					{
						// These static events hold a reference to the form, which keeps it alive
						// until Dispose removes the handlers; only view forms subscribe, and
						// Dispose unsubscribes under the same _isView check.
						ClientServerConnection.LostServerCommunication += formTemplate.ClientServerConnection_LostServerCommunication;
						ClientServerConnection.ServerCommunicationRestored += formTemplate.ClientServerConnection_ServerCommunicationRestored;
					}
					ExecutorEventArgs executorEventArgs = args as ExecutorEventArgs;
					// Args that are not ExecutorEventArgs, including null, keep the field
					// defaults, and the form is shown modeless.
					if (executorEventArgs != null)
					{
						formTemplate.TemplateDataObject = executorEventArgs.TemplateDataObject;
						formTemplate.SaveObjectOnClose = executorEventArgs.SaveObjectOnClose;
						formTemplate.NoSaveNewAndSave = executorEventArgs.NoSaveNewAndSave;
						if (!executorEventArgs.ModelessForm)
						{
							// ShowDialog blocks until the window closes, so the cascading
							// placement below never runs for modal windows.
							return formTemplate.ShowDialog();
						}
					}
					formTemplate.Show(form);
					// Offsets a new view window from the previous one. Show(form) adds it to the
					// owner's OwnedForms, and the next-to-last entry is checked for the same data
					// object type. A previous view at (100, 80) with a CaptionHeight of 23 puts
					// this one at (123, 103).
					if (formTemplate._isView && form != null && form.OwnedForms.Length >= 2)
					{
						// Any exception here is ignored, for example when either form's DataObject
						// is null; the form stays shown at its default location.
						try
						{
							FormTemplate formTemplate2 = form.OwnedForms[form.OwnedForms.Length - 2] as FormTemplate;
							if (formTemplate2 != null && formTemplate2.DataObject.ObjectKey.TypeFullName.Equals(formTemplate.DataObject.ObjectKey.TypeFullName) && formTemplate2._isView && formTemplate2.Location.X > 0 && formTemplate2.Location.Y > 0)
							{
								formTemplate.Location = new Point(formTemplate2.Location.X + SystemInformation.CaptionHeight, formTemplate2.Location.Y + SystemInformation.CaptionHeight);
							}
						}
						catch
						{
						}
					}
					result = formTemplate;
				}
				catch (ArgumentNullException)
				{
					throw;
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			return result;
		}

		/// <summary>
		/// Connectivity events may be raised off the UI thread; BeginInvoke queues the same handler
		/// on the form's thread without waiting for it.
		/// </summary>
		private void ClientServerConnection_ServerCommunicationRestored(object sender, EventArgs e)
		{
			if (base.InvokeRequired)
			{
				base.BeginInvoke(new EventHandler(this.ClientServerConnection_ServerCommunicationRestored), new object[]
				{
					sender,
					e
				});
				return;
			}
			// Replace removes every occurrence, so a title marked several times by repeated
			// lost-communication events is fully cleared.
			this.Text = this.Text.Replace(" " + Resources.Offline, "");
		}

		private void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
		{
			if (base.InvokeRequired)
			{
				base.BeginInvoke(new EventHandler(this.ClientServerConnection_LostServerCommunication), new object[]
				{
					sender,
					e
				});
				return;
			}
			// The title is marked only for the Disconnected state. Each such event appends
			// the suffix again.
			if (ClientServerConnection.Instance.CurrentConnectivityState == ClientConnectivityState.Disconnected)
			{
				this.Text = this.Text + " " + Resources.Offline;
			}
		}

		private void FormTemplateControlsChanged(object sender, EventArgs e)
		{
			this._formControlsChanged = true;
		}

		private void descriptionTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			// Selects all text on Ctrl+A and marks the key as handled.
			if (e.KeyData == (Keys.A | Keys.Control))
			{
				this.descriptionTextBox.SelectAll();
				e.Handled = (e.SuppressKeyPress = true);
			}
		}

		/// <summary>
		/// Appends the server name in brackets and cascades the window by number caption heights;
		/// with number 2 and a CaptionHeight of 23 it moves 46 pixels right and down. A number of
		/// zero or less leaves the location unchanged.
		/// </summary>
		public void AdjustForm(string appserver, int number)
		{
			this.Text = this.Text + "    [" + appserver + "]";
			if (number > 0)
			{
				this.Location = new Point(this.Location.X + SystemInformation.CaptionHeight * number, this.Location.Y + SystemInformation.CaptionHeight * number);
			}
		}

		/// <summary>
		/// This and the following forwarding properties read _formImplementation, which only
		/// DisplayForm sets. They return null when the hosted control does not implement
		/// IClientComponentControlBuilder.
		/// </summary>
		public ErrorProvider ComponentErrorProvider
		{
			get
			{
				IClientComponentControlBuilder clientComponentControlBuilder = this._formImplementation.ClientComponentGui as IClientComponentControlBuilder;
				if (clientComponentControlBuilder == null)
				{
					return null;
				}
				return clientComponentControlBuilder.ComponentErrorProvider;
			}
		}

		public HelpProvider ComponentHelpProvider
		{
			get
			{
				IClientComponentControlBuilder clientComponentControlBuilder = this._formImplementation.ClientComponentGui as IClientComponentControlBuilder;
				if (clientComponentControlBuilder == null)
				{
					return null;
				}
				return clientComponentControlBuilder.ComponentHelpProvider;
			}
		}

		public ToolTip ComponentToolTip
		{
			get
			{
				IClientComponentControlBuilder clientComponentControlBuilder = this._formImplementation.ClientComponentGui as IClientComponentControlBuilder;
				if (clientComponentControlBuilder == null)
				{
					return null;
				}
				return clientComponentControlBuilder.ComponentToolTip;
			}
		}

		/// <summary>
		/// The value always comes from the hosted control; assigning it throws.
		/// </summary>
		public IDataServiceObject DataObject
		{
			get
			{
				IClientComponentControlBuilder clientComponentControlBuilder = this._formImplementation.ClientComponentGui as IClientComponentControlBuilder;
				if (clientComponentControlBuilder == null)
				{
					return null;
				}
				return clientComponentControlBuilder.DataObject;
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public BindingSource ComponentBindingSource
		{
			get
			{
				IClientComponentControlBuilder clientComponentControlBuilder = this._formImplementation.ClientComponentGui as IClientComponentControlBuilder;
				if (clientComponentControlBuilder == null)
				{
					return null;
				}
				return clientComponentControlBuilder.ComponentBindingSource;
			}
		}

		public ClientComponentFormBehavior Behavior
		{
			get
			{
				IClientComponentControlBuilder clientComponentControlBuilder = this._formImplementation.ClientComponentGui as IClientComponentControlBuilder;
				if (clientComponentControlBuilder == null)
				{
					return null;
				}
				return clientComponentControlBuilder.Behavior;
			}
		}

		/// <summary>
		/// Unlike the other forwarders, this one returns an empty string rather than null when
		/// there is no builder, and it passes the builder's value through Utility.GetHelpNameSpace.
		/// </summary>
		public string HelpNameSpace
		{
			get
			{
				IClientComponentControlBuilder clientComponentControlBuilder = this._formImplementation.ClientComponentGui as IClientComponentControlBuilder;
				if (clientComponentControlBuilder == null)
				{
					return string.Empty;
				}
				return Utility.GetHelpNameSpace(clientComponentControlBuilder.HelpNameSpace);
			}
		}

		public string HelpKeyWord
		{
			get
			{
				IClientComponentControlBuilder clientComponentControlBuilder = this._formImplementation.ClientComponentGui as IClientComponentControlBuilder;
				if (clientComponentControlBuilder == null)
				{
					return string.Empty;
				}
				return clientComponentControlBuilder.HelpKeyWord;
			}
		}

		private void FormTemplate_Activated(object sender, EventArgs e)
		{
			// Records whether the window was minimized when activated, so that the next Resize can
			// tell that a restore happened.
			this._wasMinimized = (base.WindowState == FormWindowState.Minimized);
		}

		/// <summary>
		/// After a maximize or a restore from minimized, it repaints every tab page of the hosted
		/// control. Any exception is ignored.
		/// </summary>
		private void FormTemplate_Resize(object sender, EventArgs e)
		{
			try
			{
				if (base.WindowState == FormWindowState.Maximized || this._wasMinimized)
				{
					// Only direct children of the hosted control are checked, so a TabControl
					// nested deeper is not invalidated.
					foreach (object obj in this._formImplementation.ClientComponentGui.Controls)
					{
						Control control = (Control)obj;
						if (control is TabControl)
						{
							foreach (object tabPageObject in ((TabControl)control).TabPages)
							{
								TabPage tabPage = (TabPage)tabPageObject;
								tabPage.Invalidate();
							}
						}
					}
					this._wasMinimized = false;
				}
			}
			catch
			{
			}
		}

		private void checkBoxMaintenanceMode_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Acts only when the box differs from the stored "MaintenanceMode" value, so
				// programmatic changes that already match do nothing.
				if ((bool)this.DataObject.Property["MaintenanceMode"] != this.checkBoxMaintenanceMode.Checked)
				{
					Cursor.Current = Cursors.WaitCursor;
					ExecutorEventArgs executorEventArgs = new ExecutorEventArgs
					{
						ModelessForm = false,
						SaveObjectOnClose = false,
						TemplateDataObject = null
					};
					IClientComponent component = ClientComponentsManager.GetComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_MaintenanceMode");
					if (this.DataObject.ObjectKey != null)
					{
						// Without an ObjectKey no window opens, and the checkbox keeps its new
						// state.
						component.DataObjectKeys.Add(this.DataObject.ObjectKey);
						// The cast works because a modal DisplayEditForm returns a DialogResult.
						// If the edit-window limit is reached it returns null, and the checkbox is
						// reverted as on cancel. When the user cancels, the checkbox is reverted to
						// match the stored value.
						object dialogResult = FormTemplate.DisplayEditForm(component, executorEventArgs);
						if (dialogResult == null || (DialogResult)dialogResult == DialogResult.Cancel)
						{
							// Setting Checked raises CheckedChanged again; the box now matches the
							// stored value, so that second call opens nothing.
							this.checkBoxMaintenanceMode.Checked = !this.checkBoxMaintenanceMode.Checked;
						}
						component = null;
					}
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// A null container is ignored. Each call starts with fresh isSpecial and level state,
		/// which DisableControls shares across its recursion by ref.
		/// </summary>
		public void MakeReadOnly(Control container, params Type[] extraTypes)
		{
			if (container == null)
			{
				return;
			}
			bool isSpecial = false;
			int level = 0;
			this.DisableControls(container, extraTypes, ref isSpecial, ref level);
		}

		/// <summary>
		/// Trades text box width for image space only when visibility actually changes, so repeated
		/// calls do not compound. With an image width of 64 and a left padding of 6, showing the
		/// image narrows both text boxes by 70, and hiding it widens them by 70.
		/// </summary>
		public void ShowImageControl(bool show)
		{
			if (this.MainImageBox.Visible != show)
			{
				int widthShift = this.MainImageBox.Width + this.MainImageBox.Padding.Left;
				if (!show)
				{
					widthShift = -widthShift;
				}
				this.NameTextBox.Width -= widthShift;
				this.DescriptionTextBox.Width -= widthShift;
				this.MainImageBox.Visible = show;
			}
		}

		/// <summary>
		/// Walks the control tree depth first. It disables common input controls and any control
		/// whose exact type is in extraTypes. A TreeView, or a user control that makes itself
		/// read-only, sets isSpecial so that its enclosing GroupBoxes are re-enabled afterwards.
		/// </summary>
		private void DisableControls(Control container, Type[] extraTypes, ref bool isSpecial, ref int level)
		{
			foreach (object obj in container.Controls)
			{
				Control control = (Control)obj;
				// GroupBox is disabled here as well; the code after the recursion may enable it
				// again.
				if (control is TextBox || control is CheckBox || control is Button || control is ToolStrip || control is GroupBox || control is System.Windows.Forms.ComboBox || control is System.Windows.Forms.ListView || control is System.Windows.Forms.DateTimePicker)
				{
					control.Enabled = false;
				}
				else if (control is TreeView)
				{
					isSpecial = true;
				}
				else if (control is ICrossfireUserControl)
				{
					ICrossfireReadOnly crossfireReadOnly = control as ICrossfireReadOnly;
					if (crossfireReadOnly != null)
					{
						crossfireReadOnly.MakeReadOnly();
						isSpecial = true;
					}
				}
				if (extraTypes != null)
				{
					foreach (Type type in extraTypes)
					{
						// Matching uses the exact runtime type, so subclasses of an extra type are
						// not disabled.
						if (control.GetType() == type)
						{
							control.Enabled = false;
						}
					}
				}
				if (control.Controls.Count > 0)
				{
					// level counts GroupBox nesting. It keeps isSpecial set until the outermost
					// GroupBox has been re-enabled.
					if (control is GroupBox)
					{
						level++;
					}
					this.DisableControls(control, extraTypes, ref isSpecial, ref level);
					if (control is GroupBox)
					{
						level--;
						// With GroupBox A holding GroupBox B holding a TreeView: leaving B drops
						// level to 1 and enables B; leaving A drops level to 0, enables A and
						// clears isSpecial. A disabled parent would leave the TreeView unusable.
						if (isSpecial)
						{
							control.Enabled = true;
							if (level == 0)
							{
								isSpecial = false;
							}
						}
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// DataObject is read through _formImplementation, so it must be disposed before
				// _formImplementation is set to null.
				if (this.DataObject != null)
				{
					this.DataObject.Dispose();
				}
				if (this._formImplementation != null)
				{
					this._formImplementation.Dispose();
					this._formImplementation = null;
				}
				if (this._isView)
				{
					ClientServerConnection.LostServerCommunication -= this.ClientServerConnection_LostServerCommunication;
					ClientServerConnection.ServerCommunicationRestored -= this.ClientServerConnection_ServerCommunicationRestored;
				}
				// Removes the handlers that InitializeComponent attached, plus the maintenance and
				// key handlers.
				this.enabledCheckBox.CheckStateChanged -= this.FormTemplateControlsChanged;
				this.descriptionTextBox.TextChanged -= this.FormTemplateControlsChanged;
				this.nameTextBox.TextChanged -= this.FormTemplateControlsChanged;
				base.Activated -= this.FormTemplate_Activated;
				base.Resize -= this.FormTemplate_Resize;
				this.checkBoxMaintenanceMode.CheckedChanged -= this.checkBoxMaintenanceMode_CheckedChanged;
				this.descriptionTextBox.KeyUp -= this.descriptionTextBox_KeyUp;
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
			GC.Collect();
		}

		/// <summary>
		/// Creates the controls, applies resource values through ComponentResourceManager, and
		/// attaches the handlers that Dispose later removes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTemplate));
			this.componentGuiPlaceholder = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.componentGuiPlaceholderAlt = new System.Windows.Forms.Label();
			this.editorToolBar = new System.Windows.Forms.ToolStrip();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.saveAsCloseToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveAndNewToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.createCopyToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.searchAndReplaceToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveAndCheckInToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.labelPartition = new System.Windows.Forms.Label();
			this.partitionTextBox = new System.Windows.Forms.TextBox();
			this.enabledCheckBox = new System.Windows.Forms.CheckBox();
			this.descriptionTextBox = new System.Windows.Forms.TextBox();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.labelTimeZone = new System.Windows.Forms.Label();
			this.textBoxTimeZone = new System.Windows.Forms.TextBox();
			this.checkBoxMaintenanceMode = new System.Windows.Forms.CheckBox();
			this.pictureBoxMainImage = new System.Windows.Forms.PictureBox();
			this.saveAsActiveTemplatetoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.editorToolBar.SuspendLayout();
			((ISupportInitialize)this.pictureBoxMainImage).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.componentGuiPlaceholder, "componentGuiPlaceholder");
			this.componentGuiPlaceholder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.componentGuiPlaceholder.Name = "componentGuiPlaceholder";
			resources.ApplyResources(this.nameLabel, "nameLabel");
			this.nameLabel.Name = "nameLabel";
			resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
			this.descriptionLabel.Name = "descriptionLabel";
			resources.ApplyResources(this.componentGuiPlaceholderAlt, "componentGuiPlaceholderAlt");
			this.componentGuiPlaceholderAlt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.componentGuiPlaceholderAlt.Name = "componentGuiPlaceholderAlt";
			this.editorToolBar.GripStyle = ToolStripGripStyle.Hidden;
			this.editorToolBar.ImageList = this.imageList;
			this.editorToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.saveAsCloseToolStripButton,
				this.saveAndNewToolStripButton,
				this.saveToolStripButton,
				this.createCopyToolStripButton,
				this.saveAsActiveTemplatetoolStripButton,
				this.searchAndReplaceToolStripButton,
				this.saveAndCheckInToolStripButton
			});
			resources.ApplyResources(this.editorToolBar, "editorToolBar");
			this.editorToolBar.Name = "editorToolBar";
			this.editorToolBar.RenderMode = ToolStripRenderMode.Professional;
			this.imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
			this.imageList.TransparentColor = Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			this.imageList.Images.SetKeyName(3, "");
			resources.ApplyResources(this.saveAsCloseToolStripButton, "saveAsCloseToolStripButton");
			this.saveAsCloseToolStripButton.Name = "saveAsCloseToolStripButton";
			resources.ApplyResources(this.saveAndNewToolStripButton, "saveAndNewToolStripButton");
			this.saveAndNewToolStripButton.Name = "saveAndNewToolStripButton";
			resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
			this.saveToolStripButton.Name = "saveToolStripButton";
			resources.ApplyResources(this.createCopyToolStripButton, "createCopyToolStripButton");
			this.createCopyToolStripButton.Name = "createCopyToolStripButton";
			resources.ApplyResources(this.searchAndReplaceToolStripButton, "searchAndReplaceToolStripButton");
			this.searchAndReplaceToolStripButton.Name = "searchAndReplaceToolStripButton";
			resources.ApplyResources(this.saveAndCheckInToolStripButton, "saveAndCheckInToolStripButton");
			this.saveAndCheckInToolStripButton.Name = "saveAndCheckInToolStripButton";
			resources.ApplyResources(this.labelPartition, "labelPartition");
			this.labelPartition.Name = "labelPartition";
			resources.ApplyResources(this.partitionTextBox, "partitionTextBox");
			this.partitionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.partitionTextBox.Name = "partitionTextBox";
			this.partitionTextBox.ReadOnly = true;
			this.partitionTextBox.TabStop = false;
			resources.ApplyResources(this.enabledCheckBox, "enabledCheckBox");
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.CheckStateChanged += this.FormTemplateControlsChanged;
			resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.TextChanged += this.FormTemplateControlsChanged;
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.TextChanged += this.FormTemplateControlsChanged;
			resources.ApplyResources(this.labelTimeZone, "labelTimeZone");
			this.labelTimeZone.Name = "labelTimeZone";
			resources.ApplyResources(this.textBoxTimeZone, "textBoxTimeZone");
			this.textBoxTimeZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxTimeZone.Name = "textBoxTimeZone";
			this.textBoxTimeZone.ReadOnly = true;
			this.textBoxTimeZone.TabStop = false;
			resources.ApplyResources(this.checkBoxMaintenanceMode, "checkBoxMaintenanceMode");
			this.checkBoxMaintenanceMode.Name = "checkBoxMaintenanceMode";
			this.checkBoxMaintenanceMode.CheckedChanged += this.checkBoxMaintenanceMode_CheckedChanged;
			resources.ApplyResources(this.pictureBoxMainImage, "pictureBoxMainImage");
			this.pictureBoxMainImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxMainImage.Name = "pictureBoxMainImage";
			this.pictureBoxMainImage.TabStop = false;
			resources.ApplyResources(this.saveAsActiveTemplatetoolStripButton, "saveAsActiveTemplatetoolStripButton");
			this.saveAsActiveTemplatetoolStripButton.Name = "saveAsActiveTemplatetoolStripButton";
			resources.ApplyResources(this, "$this");
			base.Controls.Add(this.pictureBoxMainImage);
			base.Controls.Add(this.checkBoxMaintenanceMode);
			base.Controls.Add(this.textBoxTimeZone);
			base.Controls.Add(this.labelTimeZone);
			base.Controls.Add(this.labelPartition);
			base.Controls.Add(this.partitionTextBox);
			base.Controls.Add(this.enabledCheckBox);
			base.Controls.Add(this.descriptionTextBox);
			base.Controls.Add(this.nameTextBox);
			base.Controls.Add(this.descriptionLabel);
			base.Controls.Add(this.nameLabel);
			base.Controls.Add(this.componentGuiPlaceholder);
			base.Controls.Add(this.componentGuiPlaceholderAlt);
			base.Controls.Add(this.editorToolBar);
			this.HelpButton = true;
			base.Name = "FormTemplate";
			base.SizeGripStyle = SizeGripStyle.Show;
			base.Activated += this.FormTemplate_Activated;
			base.Resize += this.FormTemplate_Resize;
			this.editorToolBar.ResumeLayout(false);
			this.editorToolBar.PerformLayout();
			((ISupportInitialize)this.pictureBoxMainImage).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Created in DisplayForm and set to null in Dispose; every forwarding property depends on
		/// it.
		/// </summary>
		private ClientComponentFormImplementation _formImplementation = null;

		private bool _isView = false;

		private bool _NoSaveNewAndSave = false;

		private bool _saveObjectOnClose = true;

		private IDataServiceObject _templateDataObject = null;

		private bool _formControlsChanged;

		private bool _shouldControlsBeDisabled;

		/// <summary>
		/// Static, so one over-limit message box at a time is shown across all FormTemplate
		/// instances.
		/// </summary>
		private static bool _displayedOverLimit = false;

		/// <summary>
		/// Set by the Activated handler and cleared by the Resize handler after it repaints the tab
		/// pages.
		/// </summary>
		private bool _wasMinimized;

		private IContainer components;

		private System.Windows.Forms.Label componentGuiPlaceholder;

		private System.Windows.Forms.TextBox nameTextBox;

		private System.Windows.Forms.TextBox descriptionTextBox;

		private System.Windows.Forms.Label nameLabel;

		private System.Windows.Forms.Label descriptionLabel;

		private System.Windows.Forms.Label componentGuiPlaceholderAlt;

		private System.Windows.Forms.ToolStrip editorToolBar;

		private System.Windows.Forms.ToolStripButton saveAsCloseToolStripButton;

		private System.Windows.Forms.ImageList imageList;

		private System.Windows.Forms.ToolStripButton saveAndNewToolStripButton;

		private System.Windows.Forms.CheckBox enabledCheckBox;

		private System.Windows.Forms.TextBox partitionTextBox;

		private System.Windows.Forms.Label labelPartition;

		private System.Windows.Forms.ToolStripButton createCopyToolStripButton;

		private System.Windows.Forms.Label labelTimeZone;

		private System.Windows.Forms.TextBox textBoxTimeZone;

		private System.Windows.Forms.ToolStripButton saveToolStripButton;

		private System.Windows.Forms.ToolStripButton searchAndReplaceToolStripButton;

		private System.Windows.Forms.CheckBox checkBoxMaintenanceMode;

		private System.Windows.Forms.ToolStripButton saveAndCheckInToolStripButton;

		private System.Windows.Forms.PictureBox pictureBoxMainImage;

		private System.Windows.Forms.ToolStripButton saveAsActiveTemplatetoolStripButton;
	}
}
