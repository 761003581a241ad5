/*
 * Edits five related system variables that together describe an expiration time span: the amount,
 * a time of day, the unit, the date property it is based on and whether the year is ignored. The
 * constructor takes the amount variable from the caller and loads the other four by name. It
 * decodes them and passes their values to the embedded timespan control after filling that
 * control's list of base properties. On save, each variable is compared with the control's current
 * value and persisted only if it differs, and then the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using Utilities = LanneDex.CrossFire.Common.Shared.Utilities;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public class TimeSpanOfExpirationSpecialEdit : Form
    {
        /// <summary>
        /// Supplied by the caller. Its IntValue is shown and saved as the control's
        /// ExpirationAmount.
        /// </summary>
        private LanneDex.CrossFire.Common.Objects.SystemVariables TimespanOfExpiration { get; set; }
        private LanneDex.CrossFire.Common.Objects.SystemVariables TimespanOfExpirationTime { get; set; }
        private LanneDex.CrossFire.Common.Objects.SystemVariables TimeSpanOfExpirationFormat { get; set; }
        private LanneDex.CrossFire.Common.Objects.SystemVariables TimeSpanOfExpirationBaseProperty { get; set; }
        private LanneDex.CrossFire.Common.Objects.SystemVariables TimeSpanOfExpirationIgnoreYear { get; set; }

        /// <summary>
        /// If can edit is enabled.
        /// </summary>
        public bool CanEdit { set; get; }
        [System.CLSCompliant(false)]
        public TimeSpanOfExpirationSpecialEdit(LanneDex.CrossFire.Common.Objects.SystemVariables variable)
        {
            this.TimespanOfExpiration = variable;
            // The other four variables are fetched by name from the Personnel group instead of
            // being passed in.
            this.TimespanOfExpirationTime = CCureSystemVariables.GetSystemVariable("Personnel", "TimeSpanOfExpirationTime", "SystemVariableReserved");
            this.TimeSpanOfExpirationFormat = CCureSystemVariables.GetSystemVariable("Personnel", "TimeSpanOfExpirationFormat", "SystemVariableReserved");
            this.TimeSpanOfExpirationBaseProperty = CCureSystemVariables.GetSystemVariable("Personnel", "TimeSpanOfExpirationBaseProperty", "SystemVariableReserved");
            this.TimeSpanOfExpirationIgnoreYear = CCureSystemVariables.GetSystemVariable("Personnel", "TimeSpanOfExpirationIgnoreYear", "SystemVariableReserved");

            // Days is the default unit. A stored format of int.MinValue counts as unset and keeps
            // Days.
            var expirationFormat = LanneDex.NextGen.Common.SecurityObjectDefinitions.ExpirationType.Days;
            if (TimeSpanOfExpirationFormat.IntValue != int.MinValue)
            {
                expirationFormat = (LanneDex.NextGen.Common.SecurityObjectDefinitions.ExpirationType)this.TimeSpanOfExpirationFormat.IntValue;
            }

            string expirationBaseProperty = string.Empty;
            string expirationClassName = string.Empty;
            // The base property is stored as "property|class". For example "Date1|X" splits into
            // property "Date1" and class "X". Any value without exactly one '|' leaves both parts
            // empty.
            if (this.TimeSpanOfExpirationBaseProperty != null && !string.IsNullOrWhiteSpace(this.TimeSpanOfExpirationBaseProperty.StringValue))
            {
                var splitArray = this.TimeSpanOfExpirationBaseProperty.StringValue.Split('|');
                if (splitArray.Length == 2)
                {
                    expirationBaseProperty = splitArray[0];
                    expirationClassName = splitArray[1];
                }
            }

            // This creates timespanOfExpiration and HelpProvider, so it must run before any of the
            // calls below.
            InitializeComponent();
            
            HelpProvider.HelpNamespace = Utility.GetHelpNameSpace("help\\MainHelp.chm");
            Utilities.SetupHelpProvider(this, "Options.chm::/Options/Personnel_Settings.htm", ref this.HelpProvider);

            // The stored time is converted to local time for display. The save handler converts
            // the control's value to universal time before comparing.
            timespanOfExpiration.InitializeTimespanValues(expirationFormat, this.TimespanOfExpiration.IntValue, TimespanOfExpirationTime.DateTimeValue.ToLocalTime());
            BuildTimespanOfExpirationPropertiesList();
            
            // The stored selection and the ignore-year flag are passed in only after
            // BuildTimespanOfExpirationPropertiesList has filled the list.
            timespanOfExpiration.InitializeExpirationPropertyValues(expirationBaseProperty, expirationClassName, this.TimeSpanOfExpirationIgnoreYear.BoolValue);
        }

        /// <summary>
        /// Setting CanEdit alone changes nothing on screen; this method applies it to the save
        /// button and to the whole timespan control.
        /// </summary>
        public void SetFormAccess()
        {
            this.btnSaveAndClose.Enabled = CanEdit;
            this.timespanOfExpiration.Enabled = CanEdit;
        }
        /// <summary>
        /// Offers five base dates: the credential activation date and four personnel date fields.
        /// Each item carries a translated caption, the owning class's full name, two flags and the
        /// raw property name used when saving.
        /// </summary>
        private void BuildTimespanOfExpirationPropertiesList()
        {
            timespanOfExpiration.ComboBoxExpirationPropertyClear();

            timespanOfExpiration.ComboBoxExpirationPropertyAddItem(CoreUtilities.GetTranslatedStringFromResourceId(typeof(Credential), "ActivationDateTime"), typeof(Credential).FullName, true, true, "ActivationDateTime");
            timespanOfExpiration.ComboBoxExpirationPropertyAddItem(CoreUtilities.GetTranslatedStringFromResourceId(typeof(Personnel), "Date1"), typeof(Personnel).FullName, false, false, "Date1");
            timespanOfExpiration.ComboBoxExpirationPropertyAddItem(CoreUtilities.GetTranslatedStringFromResourceId(typeof(Personnel), "Date2"), typeof(Personnel).FullName, false, false, "Date2");
            timespanOfExpiration.ComboBoxExpirationPropertyAddItem(CoreUtilities.GetTranslatedStringFromResourceId(typeof(Personnel), "Date3"), typeof(Personnel).FullName, false, false, "Date3");
            timespanOfExpiration.ComboBoxExpirationPropertyAddItem(CoreUtilities.GetTranslatedStringFromResourceId(typeof(Personnel), "Date4"), typeof(Personnel).FullName, false, false, "Date4");

        }

        /// <summary>
        /// Each variable is persisted separately and only when it differs from the control, so
        /// closing an unchanged form sends nothing to the server.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            if (this.TimespanOfExpiration.IntValue != this.timespanOfExpiration.ExpirationAmount)
            {
                this.TimespanOfExpiration.IntValue = this.timespanOfExpiration.ExpirationAmount;
                ClientServerConnection.Instance.PersistObject(this.TimespanOfExpiration, null);
            }

            if (this.timespanOfExpiration.ExpirationTime.HasValue)
            {
                if (this.TimespanOfExpirationTime.DateTimeValue != this.timespanOfExpiration.ExpirationTime.Value.ToUniversalTime())
                {
                    this.TimespanOfExpirationTime.DateTimeValue = this.timespanOfExpiration.ExpirationTime.Value;
                    ClientServerConnection.Instance.PersistObject(this.TimespanOfExpirationTime, null);
                }
            }
            else if (TimespanOfExpirationTime["DateTimeValue"] != null)
            {
                // When no time is chosen, a stored time is cleared by setting the column to null
                // rather than to a default date.
                TimespanOfExpirationTime.SetNull("DateTimeValue");
                ClientServerConnection.Instance.PersistObject(this.TimespanOfExpirationTime, null);
            }

            if (TimeSpanOfExpirationFormat.IntValue != (int)this.timespanOfExpiration.TimespanExpirationType)
            {
                TimeSpanOfExpirationFormat.IntValue = (int)this.timespanOfExpiration.TimespanExpirationType;
                ClientServerConnection.Instance.PersistObject(this.TimeSpanOfExpirationFormat, null);
            }

            // This rebuilds the "property|class" form that the constructor splits. With nothing
            // chosen, both nulls format as empty text, giving "|", which the constructor reads
            // back as two empty parts.
            string expirationProperty = string.Format("{0}|{1}", this.timespanOfExpiration.ExpirationBasedOnProperty, this.timespanOfExpiration.ExpirationPropertyClassType);
            if (this.TimeSpanOfExpirationBaseProperty.StringValue != expirationProperty)
            {
                this.TimeSpanOfExpirationBaseProperty.StringValue = expirationProperty;
                ClientServerConnection.Instance.PersistObject(this.TimeSpanOfExpirationBaseProperty, null);
            }

            if (TimeSpanOfExpirationIgnoreYear.BoolValue != this.timespanOfExpiration.ExpirationIgnoreYear)
            {
                TimeSpanOfExpirationIgnoreYear.BoolValue = this.timespanOfExpiration.ExpirationIgnoreYear;
                ClientServerConnection.Instance.PersistObject(this.TimeSpanOfExpirationIgnoreYear, null);
            }
            this.Close();
        }

        /// <summary>
        /// Disposing the container also disposes the error provider and the tooltip, which were
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            this.toolStripSaveAndClose = new System.Windows.Forms.ToolStrip();
            this.btnSaveAndClose = new System.Windows.Forms.ToolStripButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.TimeSpanOfExpirationVariablesToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timespanOfExpiration = new TimespanOfExpiration();
            this.toolStripSaveAndClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSaveAndClose
            // 
            this.toolStripSaveAndClose.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSaveAndClose.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveAndClose});
            this.toolStripSaveAndClose.Location = new System.Drawing.Point(0, 0);
            this.toolStripSaveAndClose.Name = "toolStripSaveAndClose";
            this.HelpProvider.SetShowHelp(this.toolStripSaveAndClose, true);
            this.toolStripSaveAndClose.Size = new System.Drawing.Size(687, 25);
            this.toolStripSaveAndClose.TabIndex = 4;
            this.toolStripSaveAndClose.Text = "toolStrip1";
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSaveAndClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(85, 22);
            this.btnSaveAndClose.Text = "&Save and Close";
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // timespanOfExpiration
            // 
            this.timespanOfExpiration.ExpirationAmount = 5;
            this.timespanOfExpiration.ExpirationBasedOnProperty = null;
            this.timespanOfExpiration.ExpirationIgnoreYear = false;
            this.timespanOfExpiration.ExpirationPropertyClassType = null;
            this.timespanOfExpiration.ExpirationTime = null;
            this.timespanOfExpiration.Location = new System.Drawing.Point(42, 39);
            this.timespanOfExpiration.Name = "timespanOfExpiration";
            this.timespanOfExpiration.Size = new System.Drawing.Size(611, 332);
            this.timespanOfExpiration.TabIndex = 5;
            this.timespanOfExpiration.TimespanExpirationType = LanneDex.NextGen.Common.SecurityObjectDefinitions.ExpirationType.Days;
            // 
            // TimeSpanOfExpirationSpecialEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 385);
            this.Controls.Add(this.timespanOfExpiration);
            this.Controls.Add(this.toolStripSaveAndClose);
            this.Name = "TimeSpanOfExpirationSpecialEdit";
            this.Text = "System Variables";
            this.toolStripSaveAndClose.ResumeLayout(false);
            this.toolStripSaveAndClose.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        protected HelpProvider HelpProvider;
        private ToolStrip toolStripSaveAndClose;
        private ToolStripButton btnSaveAndClose;
        private ErrorProvider errorProvider1;
        private ToolTip TimeSpanOfExpirationVariablesToolTip;
        /// <summary>
        /// Holds every value being edited. The constructor loads it from the variables, and the
        /// save handler reads it back.
        /// </summary>
        private TimespanOfExpiration timespanOfExpiration;
    }
}
