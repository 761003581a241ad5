/*
 * A fixed-size dialog that asks for a facility code, parses it when OK is pressed, and exposes the
 * result through code. Control text comes from the form's resources, and the error text comes from
 * the language resource loaded in the constructor. The code stays 0 unless a valid integer was
 * entered.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace BiometricLib
{
    /// <summary>
    /// Dialog that asks for a facility code.
    /// </summary>
    public class frmFacility : System.Windows.Forms.Form
    {
        ResourceManager m_resources;

        private int m_code;

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label facilitylabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.TextBox facilityText;

        public frmFacility()
        {
            MiscRoutines misc = new MiscRoutines();
            string libName = "BiometricLib.Strings";
            // Loaded before InitializeComponent and used only for the error message in
            // okButton_Click.
            m_resources = misc.GetLanguageResource(libName);
            InitializeComponent();
        }   // frmFacility

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }   // Dispose

        /// <summary>
        /// Create and lay out the controls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFacility));
            this.okButton = new System.Windows.Forms.Button();
            this.facilitylabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.facilityText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // facilitylabel
            // 
            resources.ApplyResources(this.facilitylabel, "facilitylabel");
            this.facilitylabel.Name = "facilitylabel";
            // 
            // infoLabel
            // 
            resources.ApplyResources(this.infoLabel, "infoLabel");
            this.infoLabel.Name = "infoLabel";
            // 
            // facilityText
            // 
            resources.ApplyResources(this.facilityText, "facilityText");
            this.facilityText.Name = "facilityText";
            // 
            // frmFacility
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.facilityText);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.facilitylabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFacility";
            this.Load += new System.EventHandler(this.frmFacility_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }   // InitializeComponent

        /// <summary>
        /// Put the focus on the facility text box.
        /// </summary>
        private void frmFacility_Load(object sender, System.EventArgs e)
        {
            facilityText.Select();
        }   // frmFacility_Load

        /// <summary>
        /// Read the entered facility code and close the dialog.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only text that Convert.ToInt32 accepts closes the form. Empty or non-numeric
                // text throws, which resets code to 0, shows the localized error with the
                // exception message, and keeps the dialog open for another try.
                this.m_code = Convert.ToInt32(facilityText.Text);
                this.Close();
            }
            catch (Exception ex)
            {
                this.m_code = 0;
                MessageBox.Show(this.m_resources.GetString("ERROR.Text") + " : " + ex.Message);
                facilityText.Focus();
            }
        }   // okButton_Click

        /// <summary>
        /// The facility code entered by the user.
        /// </summary>
        public int code
        {
            get
            {
                return m_code;
            }
        }
    }   // class
}   // namespace
