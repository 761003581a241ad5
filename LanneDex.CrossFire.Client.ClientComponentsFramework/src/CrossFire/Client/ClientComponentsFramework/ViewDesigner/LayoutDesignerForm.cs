/*
 * A dockable window that serves as the IViewDesigner for one view by passing LoadView, SaveView
 * and Reset to its inner LayoutDesignerControl. The form and the inner designer resolve every
 * service through the same site, so the constructor that takes an ISite is the one that makes them
 * work. The language box sets the culture before broadcasting a change. The tab-order button runs
 * a TabOrderManager over the designer's controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
	/// <summary>
	/// Dockable window wrapping the layout designer and its toolbar. Toolbar actions are routed as
	/// global commands through the menu command service.
	/// </summary>
	internal class LayoutDesignerForm : DockContent, IViewDesigner
	{
		/// <summary>
		/// Set only by the ISite constructor, so a form built with the parameterless constructor
		/// never resizes its first floating window.
		/// </summary>
		private Size? _defaultSize;

		private IContainer components = null;
		private System.Windows.Forms.Panel panelMain;
		private LayoutDesignerControl layoutDesigner;
		private System.Windows.Forms.ToolStripLabel labelLanguage;
		private System.Windows.Forms.ToolStripComboBox toolLanguage;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolRestoreLayout;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton toolRestoreLabels;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolSetTabOrder;

		public LayoutDesignerForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Both the form and the inner designer get the site, because each looks up its services
		/// through its own Site property.
		/// </summary>
		public LayoutDesignerForm(ISite site)
			: this()
		{
			this.Site = site;

			layoutDesigner.Site = site;
            // Size at construction is remembered so the first floating window can be enlarged to
            // at least this size.
            _defaultSize = Size;
		}

		protected override void OnLoad(EventArgs e)
		{
            base.OnLoad(e);
		}

		protected override void OnDockStateChanged(EventArgs e)
		{
			base.OnDockStateChanged(e);

			if(DockState == DockState.Float && _defaultSize.HasValue)
			{
				// Parent.Parent is grown, never shrunk, to the remembered size. Clearing it means
				// this happens only on the first float.
				Parent.Parent.Size = new Size(Math.Max(Parent.Parent.Size.Width, _defaultSize.Value.Width), Math.Max(Parent.Parent.Size.Height, _defaultSize.Value.Height));
				_defaultSize = null;
			}
		}

		private void toolRestoreLayout_Click(object sender, EventArgs e)
		{
			// The form only raises the command ID; whatever handles RestoreDefaultLayout decides
			// what changes in the layout.
			IMenuCommandService menuCommandService = Service<IMenuCommandService>.Get(Site);
			menuCommandService.GlobalInvoke(DesignerCommand.RestoreDefaultLayout);
		}

		private void toolRestoreLabels_Click(object sender, EventArgs e)
		{
			IMenuCommandService menuCommandService = Service<IMenuCommandService>.Get(Site);
			menuCommandService.GlobalInvoke(DesignerCommand.RestoreDefaultLabels);
		}

		private void toolLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An empty selection, or an item whose data is not a CultureInfo, leaves the culture
			// unchanged and sends no command.
			LabeledItem languageItem = toolLanguage.SelectedItem as LabeledItem;

			// Reselecting the current UI culture instance does nothing.
			if (languageItem != null && languageItem.ItemData is CultureInfo && languageItem.ItemData != Thread.CurrentThread.CurrentUICulture)
			{
				// The culture is set before LanguageChanged is invoked, so handlers see the new
				// language.
				Utils.CurrentCulture = languageItem.ItemData as CultureInfo;
				IMenuCommandService menuCommandService = Service<IMenuCommandService>.Get(Site);
				menuCommandService.GlobalInvoke(DesignerCommand.LanguageChanged);
			}
		}

		private void toolSetTabOrder_Click(object sender, EventArgs e)
		{
			TabOrderManager tOManager;

			// The presentation service is taken from the inner designer's site, which the ISite
			// constructor made the same as this form's site.
			tOManager = new TabOrderManager(layoutDesigner, Service<IComponentPresentationService>.Get(layoutDesigner.Site));
			tOManager.SetTabOrder(TabOrderManager.TabScheme.DownFirst);
		}

		#region IViewDesigner Members

		/// <summary>
		/// Destroys every designer component except the root, so the root can be reused by the next
		/// LoadView.
		/// </summary>
		void IViewDesigner.Reset()
		{
			layoutDesigner.Reset();
		}

		/// <summary>
		/// Order matters: the root is created first, then saved info is applied over the defaults,
		/// then the language list is filled. A null rootComponent keeps the default layout.
		/// </summary>
		void IViewDesigner.LoadView(Type controlType, ComponentInfo rootComponent, IComponentPresentationService fieldMap)
		{
			layoutDesigner.SuspendLayout();
			// add root control
			layoutDesigner.AddControl(controlType, "rootComponent", null);

			if (rootComponent != null)
				Utils.ApplyComponentInfo(Service<IDesignerHost>.Get(Site).RootComponent, rootComponent, null);

			Utils.LoadCultureInfo(toolLanguage);

			layoutDesigner.ResumeLayout();
		}

		/// <summary>
		/// Reading the layout also moves the designer root to (0, 0), so saving changes the live
		/// view as well as returning its tree.
		/// </summary>
		ComponentInfo IViewDesigner.SaveView()
		{
			return layoutDesigner.GetComponentInfo();
		}

		/// <summary>
		/// Only toggles visibility; components and selection in the designer are kept, so showing
		/// it again restores the same layout.
		/// </summary>
		void IViewDesigner.HideEditor(bool hide)
		{
			layoutDesigner.Visible = !hide;
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the container of designer-created components before the base DockContent
			// cleans up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutDesignerForm));
			this.panelMain = new System.Windows.Forms.Panel();
			this.labelLanguage = new System.Windows.Forms.ToolStripLabel();
			this.toolLanguage = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolRestoreLayout = new System.Windows.Forms.ToolStripButton();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolRestoreLabels = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolSetTabOrder = new System.Windows.Forms.ToolStripButton();
			this.layoutDesigner = new LayoutDesignerControl();
			this.panelMain.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.layoutDesigner);
			resources.ApplyResources(this.panelMain, "panelMain");
			this.panelMain.Name = "panelMain";
			// 
			// labelLanguage
			// 
			this.labelLanguage.Name = "labelLanguage";
			resources.ApplyResources(this.labelLanguage, "labelLanguage");
			// 
			// toolLanguage
			// 
			this.toolLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolLanguage.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.toolLanguage.Name = "toolLanguage";
			resources.ApplyResources(this.toolLanguage, "toolLanguage");
			this.toolLanguage.SelectedIndexChanged += new System.EventHandler(this.toolLanguage_SelectedIndexChanged);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolRestoreLayout
			// 
			resources.ApplyResources(this.toolRestoreLayout, "toolRestoreLayout");
			this.toolRestoreLayout.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
			this.toolRestoreLayout.Name = "toolRestoreLayout";
			this.toolRestoreLayout.Click += new System.EventHandler(this.toolRestoreLayout_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.labelLanguage,
			this.toolLanguage,
			this.toolStripSeparator1,
			this.toolRestoreLabels,
			this.toolRestoreLayout,
			this.toolStripSeparator2,
			this.toolSetTabOrder});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			// 
			// toolRestoreLabels
			// 
			resources.ApplyResources(this.toolRestoreLabels, "toolRestoreLabels");
			this.toolRestoreLabels.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
			this.toolRestoreLabels.Name = "toolRestoreLabels";
			this.toolRestoreLabels.Click += new System.EventHandler(this.toolRestoreLabels_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// toolSetTabOrder
			// 
			this.toolSetTabOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.toolSetTabOrder, "toolSetTabOrder");
			this.toolSetTabOrder.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
			this.toolSetTabOrder.Name = "toolSetTabOrder";
			this.toolSetTabOrder.Click += new System.EventHandler(this.toolSetTabOrder_Click);
			// 
			// layoutDesigner
			// 
			resources.ApplyResources(this.layoutDesigner, "layoutDesigner");
			this.layoutDesigner.Name = "layoutDesigner";
			this.layoutDesigner.RootComponentType = LayoutDesignerControl.DesignerType.ControlDesigner;
			// 
			// LayoutDesignerForm
			// 
			this.AllowEndUserDocking = false;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CloseButton = false;
			this.CloseButtonVisible = false;
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.toolStrip);
			this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.Document));
			this.Name = "LayoutDesignerForm";
			this.panelMain.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
