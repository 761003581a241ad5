#pragma warning disable 1591
namespace LanneDex.NextGen.Client.ClientComponents.IPCamera
{
    partial class Axis2400EditControl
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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Axis2400EditControl));
            this.SuspendLayout();
            // 
            // Axis2400EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "Axis2400Camera";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#pragma warning restore 1591
