namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.Interfaces;

    /// <summary>
    ///  Represents the ProgressiveTypingComboBox class.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
    public sealed class ProgressiveTypingComboBox : ComboBox, ICrossfireUserControl, IPropertyEditorControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressiveTypingComboBox"/> class.
        /// </summary>
        public ProgressiveTypingComboBox()
        {
            // Type-ahead is on by default for every instance.
            this.ProgressiveType = true;                
        }                
                
        /// <summary>
        /// Disposes of the resources (other than memory) used by the <see cref="T:System.Windows.Forms.Control"/>.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only when components was created, which is also where
            // Validating is attached. SelectedValueChanged and TextChanged are removed as well.
            // Removing a handler that was never added does nothing.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
                this.Validating -= new System.ComponentModel.CancelEventHandler(this.ComboBox_Validating);
                this.SelectedValueChanged -= new System.EventHandler(this.ComboBox_SelectedValueChanged);
                this.TextChanged -= new System.EventHandler(this.ComboBox_TextChanged);
            }
            
            // The base class is disposed last, after this control's own cleanup.
            base.Dispose(disposing);
        }        

        #region Component Designer generated code

        /// <summary>
        /// InitializeComponent method
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ComboBox_Validating);
        }
        #endregion
    }
}
