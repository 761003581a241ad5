/*
 * Hosts a view designer that lays out the personnel edit form and stores that layout as XML on the
 * bound personnel view object. Setting DataObject binds the object and decodes any stored layout.
 * After load, a deferred call loads the designer with that layout and a field map built from a
 * PersonnelEditControl instance, then disables inputs if the parent form asks for it. On save, a
 * new object always takes the designer's current layout, while an existing one takes it only when
 * a decoded layout exists and its component tree passes validation; otherwise the save is
 * cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Client.ClientComponents.Personnel;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using Object = LanneDex.NextGen.Client.ClientComponents.ObjectDataSource;
using Panel = System.Windows.Forms.Panel;
namespace LanneDex.NextGen.Client.ClientComponents.PersonnelView
{
	[ObjectDataSourceClientComponentType(Object.Table.SecurityPersonnelView)]
	[ClientComponentControl(HasValidators = true)]
	public partial class PersonnelViewEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
		/// <summary>
		/// Both option checkboxes bind Checked to the UseForEdit and UseForNew properties through
		/// bindingSource, so they follow whatever object DataObject supplies.
		/// </summary>
		private CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkboxUseForEdit = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
		private CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkboxUseForNew = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
		public PersonnelViewEditControl()
		{
			InitializeComponent();

			// Initialize data fields
			_designer = this.viewDesigner;
			// The field map is built once, before any data object is bound, and is reused by every
			// LoadView call.
			_fieldMap = CreateCustomFieldMap();

			_checkboxUseForNew.Text = Properties.Resources.PersonnelViewUseForNew;
			_checkboxUseForNew.DataBindings.Add("Checked", this.bindingSource, "UseForNew");

			viewDesigner.AddOptionControl("", _checkboxUseForNew);

			_checkboxUseForEdit.Text = Properties.Resources.PersonnelViewUseForEdit;
			_checkboxUseForEdit.DataBindings.Add("Checked", this.bindingSource, "UseForEdit");

			viewDesigner.AddOptionControl("", _checkboxUseForEdit);
        }

		public string HelpNameSpace
		{
			get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
		}
		public string HelpKeyWord
		{
			get { return "Personnel.chm::/PersonnelView.htm"; }
		}
		/// <summary>
		/// The getter returns the IPersonnelView cast, so it yields null for objects not
		/// implementing it even though _dataObject keeps the raw value; an empty stored layout
		/// leaves the previous _layoutInfo in place.
		/// </summary>
		public IDataServiceObject DataObject
		{
			get { return _personnelView; }
			set
			{
				_dataObject = value;
				this.bindingSource.DataSource = value;
				_personnelView = value as IPersonnelView;
				if (_personnelView != null && !string.IsNullOrEmpty(_personnelView.XmlEncodedLayout))
				{
					_layoutInfo = ComponentInfo.XmlDecode(_personnelView.XmlEncodedLayout);
				}
			}
		}
		/// <summary>
		/// An existing object with no decoded layout cannot be saved, because _layoutInfo stays
		/// null and the cancel branch is reached; validation walks that earlier decoded tree before
		/// SaveView replaces it.
		/// </summary>
		public void Saving(object sender, SaveObjectEventArgs args)
		{
			if (this.DataObject.State == ObjectState.New)
			{
				_layoutInfo = this._designer.Designer.SaveView();
				_personnelView.XmlEncodedLayout = ComponentInfo.XmlEncode(_layoutInfo);
				return;
			}
			if (_layoutInfo != null && ValidateControls(_layoutInfo))
			{
				_layoutInfo = this._designer.Designer.SaveView();
				_personnelView.XmlEncodedLayout = ComponentInfo.XmlEncode(_layoutInfo);
				return;
			}
			args.CancelArgs.Cancel = true;
		}
		public void Saved(object sender, SaveObjectEventArgs args)
		{
		}
		public void Canceled(object sender, EventArgs args)
		{
		}

		public ErrorProvider ComponentErrorProvider
		{
			get { return this.errorProvider; }
		}
		public BindingSource ComponentBindingSource
		{
			get { return this.bindingSource; }
		}
		public HelpProvider ComponentHelpProvider
		{
			get { return this.helpProvider; }
		}
		public ToolTip ComponentToolTip
		{
			get { return null; }
		}
		public ClientComponentFormBehavior Behavior
		{
			get
			{
				var behavior = new ClientComponentFormBehavior()
				{
					PartitionEnabled = true,
					Sizable = true,
					EnabledCheckBoxEnabled = true,
					ShowCreateCopy = true,
					ShowSaveAndNew = false,
					IgnoreMakeReadOnly = true
				};

				return behavior;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Deferred through the message queue because OnSetDataObject does nothing until the
			// window handle exists.
			this.BeginInvoke(new Func<bool>(DoInitialize), null);
		}

		bool DoInitialize()
		{
			OnSetDataObject();
			FormTemplate form = this.ParentForm as FormTemplate;
			if(form != null && form.ShouldControlsBeDisabled)
			{
				DisableControls(this.ParentForm);
			}
			return true;
		}

		void OnSetDataObject()
		{
			if(this.IsHandleCreated && _personnelView != null)
			{
				_designer.Designer.LoadView(typeof(PersonnelEditControl), _layoutInfo, _fieldMap);
			}
		}
		/// <summary>
		/// Only direct children are checked, so matching controls nested inside other containers
		/// keep their enabled state unless their container is a Panel.
		/// </summary>
		void DisableControls(Control container)
		{
			foreach(Control childControl in container.Controls)
			{
				if(childControl is System.Windows.Forms.TextBox ||
					childControl is System.Windows.Forms.CheckBox ||
			    	(childControl is Panel) ||
				   	(childControl is ToolStrip))
					childControl.Enabled = false;
			}
		}
		
        /// <summary>
        /// Controls reported as no-access are flagged in the map, and names with no matching field
        /// are skipped.
        /// </summary>
        FieldMap CreateCustomFieldMap()
		{
			PersonnelEditControl control = (PersonnelEditControl)System.Activator.CreateInstance(typeof(PersonnelEditControl));
            FieldMap fieldMap = FieldMap.CreateFieldMap(control);
            foreach (string noAccessControl in control.GetNoAccessControls())
            {
                FieldDefinition field = fieldMap.FindFieldByControl(noAccessControl);
                if (field != null)
                    field.IsNoAccess = true;
            }

			return fieldMap;
		}

		bool ValidateControls(ComponentInfo parentComponentInfo)
		{
			return ValidateControls(parentComponentInfo, true);
		}
		/// <summary>
		/// Recursion is depth first, and the first child whose subtree fails ends the loop with
		/// false. Example: children A and udfUDF__x, where x's tag contains CustomErrorControl; A
		/// passes, x's own subtree passes, then x gets an error, its tab is shown and false is
		/// returned.
		/// </summary>
		bool ValidateControls(ComponentInfo parentComponentInfo, bool result)
		{
			foreach (ComponentInfo info in parentComponentInfo.ChildComponents)
			{
				if (ValidateControls(info, result))
				{
					// if form has UDF (Tag has "CustomErrorControl" in it) set Focus on the CustomErrorTextBox
					if (info.Name.Contains("udfUDF__"))
					{
						Control control = info.AttachedComponent as Control;
						if (control != null && control.Tag != null && control.Tag.ToString().Contains("CustomErrorControl"))
						{
							SetTabControlFocus(control);
							this.ComponentErrorProvider.SetError(control, Properties.Resources.UDFValidationError_CustomControlMissing);
							result = false;
							break;
						}
						else
							continue;
					}
				}
				else
				{
					result = false;
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Climbs the parent chain, making each enclosing TabPage the selected tab of its
		/// TabControl so nested tabs all open; the climb stops at a parent named autoUserControl1
		/// or at the top.
		/// </summary>
		void SetTabControlFocus(Control control)
		{
			if (control.Parent != null)
			{
				if (control.Parent.Name == "autoUserControl1")
					return;
				
				if (control.Parent is TabPage)
				{
					if (control.Parent.Parent != null)
					{
						if (control.Parent.Parent is TabControl)
						{
							(control.Parent.Parent as TabControl).SelectedTab = control.Parent as TabPage;
						}
					}
				}
				SetTabControlFocus(control.Parent);
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// bindingSource starts typed to IPersonnelView so bindings resolve before a real object is
		/// assigned through DataObject.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelViewEditControl));
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.viewDesigner = new LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner.ViewDesignerControl();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// bindingSource
			// 
			this.bindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnelView);
			// 
			// viewDesigner
			// 
            resources.ApplyResources(this.viewDesigner, "viewDesigner");
			this.viewDesigner.Name = "viewDesigner";
			// 
			// PersonnelViewEditControl
			// 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.viewDesigner);
			this.Name = "PersonnelViewEditControl";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);

		}
    }
}
