using System.Collections;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// It host the Customer Field control
    /// </summary>
    public class PersonnelViewForm : Form 
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every public property reads this editor, so it reports what the editor recorded during
        /// the dialog; the form keeps no state of its own.
        /// </summary>
        private PersonnelCustomerFieldEditor personnelCustomerFieldEditor1;

        /// <summary>
        /// c-tor
        /// </summary>
        public PersonnelViewForm()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Hases some issue while saving or not
		/// </summary>
		public bool HasIssueSaving
		{
			get
			{
				return personnelCustomerFieldEditor1.HasIssueSaving;
			}
		}

		/// <summary>
		/// if it performeed Save action
		/// </summary>
		public bool HasSaved
        {
            get
            {
                // Saving and publishing are tracked apart, so both flags can be true at once.
                return personnelCustomerFieldEditor1.PerformedSave;
            }
        }

        /// <summary>
        /// if it performed publishd action
        /// </summary>
        public bool HasPublished
        {
            get
            {
                return personnelCustomerFieldEditor1.PerformedPublish;
            }
        }
       
        /// <summary>
        /// Gets the Publish photo files
        /// </summary>
        public ArrayList FilesToPublish
        {
            get
            {
                return personnelCustomerFieldEditor1.FilesToPublish;
            }
        }

	    #region cleanup
        /// <summary>
        /// cleanup
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelViewForm));
            this.personnelCustomerFieldEditor1 = new PersonnelCustomerFieldEditor();
            this.SuspendLayout();
            // 
            // personnelCustomerFieldEditor1
            // 
            resources.ApplyResources(this.personnelCustomerFieldEditor1, "personnelCustomerFieldEditor1");
            this.personnelCustomerFieldEditor1.Name = "personnelCustomerFieldEditor1";
            // 
            // PersonnelViewForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.personnelCustomerFieldEditor1);
            this.Name = "PersonnelViewForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
