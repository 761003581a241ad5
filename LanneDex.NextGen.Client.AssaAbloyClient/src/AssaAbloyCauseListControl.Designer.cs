namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    partial class AssaAbloyCauseListControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(typeof(LanneDex.CrossFire.Common.EventServer.CauseListChangedEventArgs), new System.EventHandler(causeListChangedProxy_CauseListChanged));
            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(typeof(LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs), new System.EventHandler(state_ObjectChanged));
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssaAbloyCauseListControl));
            this.causeListView = new System.Windows.Forms.ListView();
            this.Cause = new System.Windows.Forms.ColumnHeader();
            this.Action = new System.Windows.Forms.ColumnHeader();
            this.DateTime = new System.Windows.Forms.ColumnHeader();
            this.Priority = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.stateLabel = new System.Windows.Forms.Label();
            this.stateBox = new System.Windows.Forms.TextBox();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // causeListView
            //
            this.causeListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            resources.ApplyResources(this.causeListView, "causeListView");
            this.causeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Cause,
            this.Action,
            this.DateTime,
            this.Priority});
            this.causeListView.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.causeListView.FullRowSelect = true;
            this.causeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.causeListView.MultiSelect = false;
            this.causeListView.Name = "causeListView";
            this.causeListView.ShowGroups = false;
            this.helpProvider.SetShowHelp(this.causeListView, ((bool)(resources.GetObject("causeListView.ShowHelp"))));
            this.causeListView.UseCompatibleStateImageBehavior = false;
            this.causeListView.View = System.Windows.Forms.View.Details;
            //
            // Cause
            //
            resources.ApplyResources(this.Cause, "Cause");
            //
            // Action
            //
            resources.ApplyResources(this.Action, "Action");
            //
            // DateTime
            //
            resources.ApplyResources(this.DateTime, "DateTime");
            //
            // Priority
            //
            resources.ApplyResources(this.Priority, "Priority");
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.stateBox);
            this.groupBox1.Controls.Add(this.stateLabel);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.helpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            //
            // stateLabel
            //
            resources.ApplyResources(this.stateLabel, "stateLabel");
            this.stateLabel.Name = "stateLabel";
            this.helpProvider.SetShowHelp(this.stateLabel, ((bool)(resources.GetObject("stateLabel.ShowHelp"))));
            //
            // stateBox
            //
            this.stateBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.stateBox, "stateBox");
            this.stateBox.Name = "stateBox";
            this.stateBox.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.stateBox, ((bool)(resources.GetObject("stateBox.ShowHelp"))));
            //
            // panelButtons
            //
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.tableLayoutPanelButtons);
            this.panelButtons.Name = "panelButtons";
            this.helpProvider.SetShowHelp(this.panelButtons, ((bool)(resources.GetObject("panelButtons.ShowHelp"))));
            //
            // tableLayoutPanelButtons
            //
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.helpProvider.SetShowHelp(this.tableLayoutPanelButtons, ((bool)(resources.GetObject("tableLayoutPanelButtons.ShowHelp"))));
            //
            // AssaAbloyCauseListControl
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.causeListView);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panelButtons);
            this.Name = "AssaAbloyCauseListControl";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.ListView causeListView;
        private System.Windows.Forms.ColumnHeader Cause;
        private System.Windows.Forms.ColumnHeader Action;
        private System.Windows.Forms.ColumnHeader DateTime;
        private System.Windows.Forms.ColumnHeader Priority;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox stateBox;
        private System.Windows.Forms.Label stateLabel;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
    }
}
