namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
	partial class PropertyValueSelector
	{
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyValueSelector));
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.ValueSelector = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.errorProviderPropertyValueSelector = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTipPropertyValueSelector = new System.Windows.Forms.ToolTip(this.components);
			this.helpProviderPropertyValueSelector = new System.Windows.Forms.HelpProvider();
			this.bindingSourcePropertyValueSelector = new System.Windows.Forms.BindingSource(this.components);
			this.PropertySelector = new SelectionControl();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderPropertyValueSelector)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourcePropertyValueSelector)).BeginInit();
			this.SuspendLayout();
			// 
			// OK
			// 
			resources.ApplyResources(this.OK, "OK");
			this.OK.Name = "OK";
			this.helpProviderPropertyValueSelector.SetShowHelp(this.OK, ((bool)(resources.GetObject("OK.ShowHelp"))));
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Name = "Cancel";
			this.helpProviderPropertyValueSelector.SetShowHelp(this.Cancel, ((bool)(resources.GetObject("Cancel.ShowHelp"))));
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// ValueSelector
			// 
			resources.ApplyResources(this.ValueSelector, "ValueSelector");
			this.ValueSelector.Name = "ValueSelector";
			this.helpProviderPropertyValueSelector.SetShowHelp(this.ValueSelector, ((bool)(resources.GetObject("ValueSelector.ShowHelp"))));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.helpProviderPropertyValueSelector.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.helpProviderPropertyValueSelector.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
			// 
			// errorProviderPropertyValueSelector
			// 
			this.errorProviderPropertyValueSelector.ContainerControl = this;
			// 
			// PropertySelector
			// 
			resources.ApplyResources(this.PropertySelector, "PropertySelector");
			this.PropertySelector.DialogType = SelectionControlType.PropertySelection;
			this.PropertySelector.DontDisplayReadOnlyProperties = true;
			this.PropertySelector.GroupWhereClause = null;
			this.PropertySelector.Name = "PropertySelector";
			this.PropertySelector.PropPickerSettable = true;
			this.PropertySelector.ReadOnly = false;
			this.PropertySelector.SelectionColumns = null;
			this.helpProviderPropertyValueSelector.SetShowHelp(this.PropertySelector, ((bool)(resources.GetObject("PropertySelector.ShowHelp"))));
			this.PropertySelector.ValidPropertyList = new string[0];
			// 
			// PropertyValueSelector
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ValueSelector);
			this.Controls.Add(this.PropertySelector);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "PropertyValueSelector";
			this.helpProviderPropertyValueSelector.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.PropertyValueSelector_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderPropertyValueSelector)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourcePropertyValueSelector)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.TextBox ValueSelector;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private SelectionControl PropertySelector;
		private System.Windows.Forms.ErrorProvider errorProviderPropertyValueSelector;
		private System.Windows.Forms.ToolTip toolTipPropertyValueSelector;
		private System.Windows.Forms.HelpProvider helpProviderPropertyValueSelector;
		private System.Windows.Forms.BindingSource bindingSourcePropertyValueSelector;
	}
}
