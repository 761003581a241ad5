/*
 * Hosts a Windows Forms design surface inside a user control and fills it from a control type. The
 * surface's root is a UserControl or a Form, and the surface and designer services are looked up
 * through this control's Site on every use. The designer is set up on the first OnLoad outside
 * design mode, or when the root control is first needed. AddControl creates the control and
 * re-adds it, or just its children, into the root as designer components, recursing into
 * containers. GetComponentInfo turns the root's control tree into ComponentInfo records, and Reset
 * destroys every component except the one at index 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
	internal class LayoutDesignerControl : UserControl
	{
		/// <summary>
		/// Chooses the root type given to BeginLoad: ControlDesigner loads a UserControl root,
		/// FormDesigner loads a Form root.
		/// </summary>
		public enum DesignerType
		{
			ControlDesigner,
			FormDesigner
		}

		/// <summary>
		/// Stays null until InitializeDesigner runs, so OnLoad can tell whether the surface has
		/// already been set up.
		/// </summary>
		private DesignSurface _surface;
		private DesignerType _designerType;

		private IContainer components = null;

		public LayoutDesignerControl()
		{
			InitializeComponent();
		}

		private void InitializeDesigner(DesignerType designerType)
		{
			// The surface is taken from the Site's services, not created here, so this control
			// must be sited before it is initialized.
			_surface = Service<DesignSurface>.Get(Site);
			_surface.BeginLoad(designerType == DesignerType.ControlDesigner ? typeof(UserControl) : typeof(Form));

			Control designerView = (_surface.View as Control);

			Controls.Add(_surface.View as Control);
			designerView.Parent = this;
			designerView.Visible = true;
			designerView.Dock = DockStyle.Fill;
			designerView.BackColor = SystemColors.Window;

			// The root starts at this control's size; AddControl later resizes it to fit the
			// loaded control.
			DesignerRootControl.Size = Size;

			// Once this is registered with the menu command service, invoking
			// DesignerCommand.ScrollToSelectedControl calls OnScrollToSelectedControl.
			MenuCommand scrollToSelectedControlCommand = new MenuCommand(new EventHandler(OnScrollToSelectedControl), DesignerCommand.ScrollToSelectedControl);
			IMenuCommandService menuCommandService = Service<IMenuCommandService>.Get(Site);

			menuCommandService.AddCommand(scrollToSelectedControlCommand);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// This has to be done in OnLoad because accessing the Design surface (via Service) throws an exception
			// when initialized while designing using the Visual Studio Form Editor
            if (!DesignMode && _surface == null)
                InitializeDesigner(RootComponentType);
		}

		public DesignerType RootComponentType
		{
			get { return _designerType; }
			set { _designerType = value; }
		}
		
		[Browsable(false)]
		public IEnumerable SelectedObjects
		{
			get
			{
				// Stays null when the Site offers no selection service.
				IEnumerable selectedComponents = null;

				if (SelectionService != null)
				{
					selectedComponents = SelectionService.GetSelectedComponents();
				}

				return selectedComponents;
			}
		}

		[Browsable(false)]
		public IEnumerable<ComponentInfo> CurrentSelection
		{
			get 
			{
				// A new list is built on every read, so callers get a snapshot of the selection
				// rather than a live view.
				List<ComponentInfo> selectedComponents = new List<ComponentInfo>();

				foreach (IComponent component in SelectedObjects)
				{
					selectedComponents.Add(Utils.GetComponentInfo(component, true));
				}

				return selectedComponents;
			}
		}

		public ComponentInfo GetComponentInfo()
		{
			((Control)(DesignerHost.RootComponent)).Location = new Point(0, 0);
			return GetComponentInfo(DesignerHost.RootComponent);
		}

		/// <summary>
		/// Walks depth-first: a container's Controls are converted in collection order and appended
		/// to its ChildComponents, and a non-container becomes a leaf.
		/// </summary>
		private ComponentInfo GetComponentInfo(IComponent component)
		{
			Control control = component as Control;
			ComponentInfo containerInfo = Utils.BuildComponentInfo(component);

			if (Utils.IsContainer(component))
			{
				foreach (IComponent childComponent in control.Controls)
				{
					ComponentInfo childInfo = GetComponentInfo(childComponent);
					containerInfo.ChildComponents.Add(childInfo);
				}
			}

			return containerInfo;
		}

		public void Reset()
		{
			// Remove child controls
			if (DesignerRootControl != null && DesignerRootControl.Parent is ScrollableControl)
				((ScrollableControl)DesignerRootControl.Parent).AutoScrollPosition = new Point(0, 0);

			// Destroying through the host takes the component out of the container and shifts the
			// later ones down, so removing index 1 repeatedly leaves only the component at index
			// 0.
			while (DesignerHost.Container.Components.Count > 1)
			{
				DesignerHost.DestroyComponent(DesignerHost.Container.Components[1]);
			}
		}

		public void AddControl(Type controlType, string controlName, string parentControlName)
		{
			Cursor.Current = Cursors.WaitCursor;
			// Needs a parameterless constructor. If the result is not a Control, nothing is added,
			// but the root is still moved to the origin and selected.
			Control rootControl = Activator.CreateInstance(controlType) as Control;

			if (rootControl != null)
			{
				// So the layout of the child control is correct
				Utils.AdjustControlLayoutRTL(rootControl, false, true);
				Utils.AdjustControlLayoutRTL(DesignerRootControl, false, false);
				// The root grows to the control's far edge, e.g. a 300x200 control at Left 10, Top
				// 5 gives a root of 310x205.
				DesignerRootControl.Size = new Size(rootControl.Size.Width + rootControl.Left, rootControl.Size.Height + rootControl.Top);

				// For a UserControl only its children are moved into the root, so the UserControl
				// itself never becomes a designer component; any other control is added whole.
				if (rootControl is UserControl)
				{
					rootControl.SuspendLayout();
					AddChildControls(DesignerRootControl, rootControl.Controls);
					rootControl.ResumeLayout();
				}
				else
				{
					rootControl.SuspendLayout();
					AddControl(DesignerRootControl, rootControl);
					rootControl.ResumeLayout();
				}
			}

			Control component = Service<IDesignerHost>.Get(Site).RootComponent as Control;
			component.BackColor = Color.Transparent;
			component.Location = new Point(0, 0);
			SelectionService.SetSelectedComponents(new object[] { }.ToList());
			SelectionService.SetSelectedComponents(new object[] { DesignerRootControl }.ToList());

			// Each TabControl in the container is switched to its first page.
			foreach (IComponent designerComponent in DesignerHost.Container.Components)
			{
				if (designerComponent is TabControl)
				{
					(designerComponent as TabControl).SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Returns the control on success. If any step throws, it shows the message and returns
		/// null, and callers skip that child.
		/// </summary>
		private Control AddControl(Control parentControl, Control control)
		{
			Control addedControl = control;

			try
			{
				if (control is ToolStrip || control is DataGridView)
				{
					// This attaches ControlDesigner to this single instance through
					// TypeDescriptor; other instances of the type keep their own designer.
					TypeDescriptor.AddAttributes(control, new DesignerAttribute(typeof(ControlDesigner)));
				}

				// The component is registered under its current Name, and an exception from this
				// call is reported and yields null.
				DesignerHost.Container.Add(control, control.Name);

				if (parentControl != control.Parent)
				{
					control.Parent = null;
					parentControl.Controls.Add(control);
					MemberDescriptor parentProperty = TypeDescriptor.GetProperties(control).Find("Parent", false);

					// Reports the Parent change so component-change listeners see the move.
					Service<IComponentChangeService>.Get(Site).OnComponentChanged(control, parentProperty, null, parentControl);

					// A control the presentation service reports as not accessible by name is
					// taken off its parent but stays in the container.
					if (!Service<IComponentPresentationService>.Get(Site).IsComponentAccessable(control.Name))
						parentControl.Controls.Remove(control);
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				addedControl = null;
			}

			return addedControl;
		}
		private string MakeControlName(Control control)
		{
			// A non-empty Name is kept; otherwise the name creation service makes a name for the
			// control's type in the Site's container.
			string controlName = control.Name;

			if (string.IsNullOrEmpty(controlName))
			{
				controlName = Service<INameCreationService>.Get(Site).CreateName(
					Service<IContainer>.Get(Site),
					control.GetType());
			}

			return controlName;
		}

		private void AddChildControls(Control parentControl, Control.ControlCollection childControls)
		{
			Cursor.Current = Cursors.WaitCursor;
			// Now go through the child controls
			ArrayList controlList = new ArrayList(childControls);
			parentControl.Controls.Clear();

			foreach (Control childControl in controlList)
			{
				Control newChildControl = AddControl(parentControl, childControl);
				if (newChildControl == null)
					continue;

				newChildControl.SuspendLayout();
				// AddControl returns the same instance it was given, so this checks and recurses
				// into the control just added.
				if (Utils.IsContainer(childControl))
				{
					childControl.SuspendLayout();

					AddChildControls(newChildControl, childControl.Controls);
					childControl.ResumeLayout();
				}

				newChildControl.ResumeLayout();
			}
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			IKeyboardService keyboardService = Service<IKeyboardService>.Get(Site);

			// The keyboard service gets the key first; the base handling runs when there is no
			// service or it does not handle the key.
			bool result = keyboardService != null ? 
				keyboardService.ProcessKeyboardCommand(keyData) : 
				false;
			if (!result)
				result = base.ProcessCmdKey(ref msg, keyData);

			return result;
		}

		void OnScrollToSelectedControl(object sender, EventArgs e)
		{
			// If the primary selection is not a Control, null is passed.
			this.ScrollControlIntoView(SelectionService.PrimarySelection as Control);
		}

		private IDesignerHost DesignerHost
		{
			get {return Service<IDesignerHost>.Get(Site); }
		}

		private Control DesignerRootControl
		{
			get
			{
				// Sets up the designer on demand, so callers such as Reset and AddControl get a
				// root even before OnLoad.
				if (DesignerHost.RootComponent == null)
					InitializeDesigner(RootComponentType);
				
				return DesignerHost.RootComponent as Control;
			}
		}

		private ISelectionService SelectionService
		{
			get { return Service<ISelectionService>.Get(Site); }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on the disposing path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutDesignerControl));
			this.SuspendLayout();
			// 
			// LayoutDesignerControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "LayoutDesignerControl";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
