/*
 * Provides a WinForms user control for editing an expiration rule. The rule has an amount in
 * years, days or hours, an optional time of day, and an optional property that the expiration is
 * counted from, with an ignore-year option. Callers set the public properties, either directly or
 * through the two Initialize methods, and fill the combo box before the control loads. The Load
 * handler then copies those values into the child controls. After that, the change handlers write
 * each edit back into the same properties, so callers read the result from them.
 * TimespanExpirationType is treated as bit flags, so a unit flag and TimeOfDay can be set
 * together.
 */
using System;
using System.Linq;
using System.Text;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.ClientComponents
{
    /// <summary>
    /// The public properties are the shared state: the Load handler and the control event handlers
    /// read and write them, and they hold the edited values once the user has made changes.
    /// </summary>
    public class TimespanOfExpiration : UserControl
    {
        private const int MAX_YEAR_AMOUNT = 99;
        /// <summary>
        /// The day limit is the year limit times 365 (99 × 365 = 36135), so the days unit covers
        /// about the same span as the years unit. Each limit becomes the amount box's Maximum when
        /// its unit is chosen.
        /// </summary>
        private const int MAX_DAY_AMOUNT = 36135;
        private const int MAX_HOUR_AMOUNT = 24;
        private const int MIN_AMOUNT = 1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip TimeSpanOfExpirationVariablesToolTip;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolStrip toolStripSaveAndClose;
        protected System.Windows.Forms.HelpProvider HelpProvider;
        public System.Windows.Forms.Label instructionLabel;
        private System.Windows.Forms.Label labelExpirationProperty;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown amountNumericUpDown;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton hoursRadioButton;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton yearsRadioButton;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox expirationPatternGroupBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton daysRadioButton;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox timeSpanExpirationGroupBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox expiresAtGroupBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePicker;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxIgnoreYear;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxExpirationProperty;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button btnViewSample;

        /// <summary>
        /// Entry shown in the property combo box. Selecting it copies its property name and class
        /// type into ExpirationBasedOnProperty and ExpirationPropertyClassType. Its flags decide
        /// which item is the default and whether hours stay available.
        /// </summary>
        private class ExpirationPropertyComboBoxItem
        {
            private string _name;
            private string _propertyName;
            private string _classType;
            private bool _defaultItem;
            private bool _supportsTime;

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public string PropertyName
            {
                get { return _propertyName; }
                set { _propertyName = value; }
            }

            public string PropertyClassType
            {
                get { return _classType; }
                set { _classType = value; }
            }

            public bool IsDefaultItem
            {
                get { return _defaultItem; }
                set { _defaultItem = value; }
            }

            public bool SupportsTime
            {
                get { return _supportsTime; }
                set { _supportsTime = value; }
            }

            public ExpirationPropertyComboBoxItem(string Name, string PropertyClassType, bool isDefault, bool SupportsTime, string PropertyName)
            {
                _name = Name;
                _classType = PropertyClassType;
                _defaultItem = isDefault;
                _supportsTime = SupportsTime;
                _propertyName = PropertyName;
            }

            /// <summary>
            /// The combo box shows items by their ToString result, so the list displays Name.
            /// </summary>
            public override string ToString()
            {
                return _name;
            }
        }

        /// <summary>
        /// Gets or sets the type of expiration. Should be set before control is loaded.
        /// </summary>
        /// <value>
        /// The type of the expiration.
        /// </value>
        public ExpirationType TimespanExpirationType { get; set; }

        /// <summary>
        /// Gets or sets the expiration amount. Should be set before control is loaded.
        /// </summary>
        /// <value>
        /// The expiration amount.
        /// </value>
        public int ExpirationAmount { get; set; }

        /// <summary>
        /// Gets or sets the expiration time. Should be set before control is loaded.
        /// </summary>
        /// <value>
        /// The expiration time.
        /// </value>
        public Nullable<DateTime> ExpirationTime { get; set; }

        /// <summary>
        /// Gets or sets the expiration based on property name. Needs to be set after the options for the combo box
        /// </summary>
        /// <value>
        /// The expiration based on property.
        /// </value>
        public string ExpirationBasedOnProperty{ get; set; }

        /// <summary>
        /// Gets or sets the expiration property class type.
        /// </summary>
        /// <value>
        /// The expiration property class type.
        /// </value>
        public string ExpirationPropertyClassType{ get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [expiration ignore year].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [expiration ignore year]; otherwise, <c>false</c>.
        /// </value>
        public bool ExpirationIgnoreYear{ get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimespanOfExpiration"/> class.
        /// </summary>
        public TimespanOfExpiration()
        {
            // These defaults only set property values. Nothing reaches the child controls until
            // Load runs, so a caller can overwrite them at any point before the control is shown.
            InitializeComponent();
            this.TimespanExpirationType = ExpirationType.Hours;
            this.ExpirationAmount = 5;
            this.ExpirationTime = null;
            this.ExpirationBasedOnProperty = null;
            this.ExpirationPropertyClassType = null;
            this.ExpirationIgnoreYear = false;
        }

        /// <summary>
        /// Initializes the timespan values.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="time">The time.</param>
        public void InitializeTimespanValues(ExpirationType type, int amount, DateTime? time = null)
        {
            // Only stores the values; they reach the child controls when Load runs, so calling
            // this after Load leaves the display unchanged.
            this.TimespanExpirationType = type;
            this.ExpirationAmount = amount;
            this.ExpirationTime = time;
        }
        
        /// <summary>
        /// Initializes the expiration property values.
        /// </summary>
        /// <param name="propName">Name of the prop.</param>
        /// <param name="propClassType">Type of the prop class.</param>
        /// <param name="ignoreYear">if set to <c>true</c> [ignore year].</param>
        public void InitializeExpirationPropertyValues(string propName, string propClassType, bool ignoreYear)
        {
            // Like InitializeTimespanValues, nothing is shown until Load. Load selects the combo
            // item whose PropertyName equals propName, so the items must be added before the
            // control loads.
            this.ExpirationPropertyClassType = propClassType;
            this.ExpirationBasedOnProperty = propName;
            this.ExpirationIgnoreYear = ignoreYear;
        }

        /// <summary>
        /// Comboes the box expiration property clear.
        /// </summary>
        public void ComboBoxExpirationPropertyClear()
        {
            this.comboBoxExpirationProperty.Items.Clear();
        }

        /// <summary>
        /// Hides the expiration property fields.
        /// </summary>
        public void HideExpirationPropertyFields()
        {
            // Only hides the three property controls; their values still take part in the rules,
            // and the ignore-year value still feeds EnableDisableDaysHours.
            this.comboBoxExpirationProperty.Visible = false;
            this.checkBoxIgnoreYear.Visible = false;
            this.labelExpirationProperty.Visible = false;
        }

        /// <summary>
        /// Comboes the box expiration property select item.
        /// </summary>
        /// <param name="itemName">Name of the item.</param>
        /// <param name="itemClassType">Type of the item class.</param>
        public void ComboBoxExpirationPropertySelectItem(string itemName, string itemClassType)
        {
            // An empty list leaves the selection as it is.
            if (this.comboBoxExpirationProperty.Items.Count > 0)
            {
                // A null or empty name skips the search and goes straight to the default item;
                // otherwise the first item whose PropertyName equals the name wins.
                if (!String.IsNullOrEmpty(itemName))
                {
                    foreach (ExpirationPropertyComboBoxItem item in this.comboBoxExpirationProperty.Items)
                    {
                        if (item.PropertyName == itemName)
                        {
                            this.comboBoxExpirationProperty.SelectedItem = item;
                            return;
                        }
                    }
                }

                // Default
                foreach (ExpirationPropertyComboBoxItem item in this.comboBoxExpirationProperty.Items)
                {
                    // Reached when no name was given or none matched. The first item flagged as
                    // default is selected, and if none is flagged the current selection is kept.
                    // When the selection changes, SelectedIndexChanged copies the item's values
                    // into the public properties.
                    if (item.IsDefaultItem)
                    {
                        this.comboBoxExpirationProperty.SelectedItem = item;
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Comboes the box expiration property add item.
        /// </summary>
        /// <param name="itemName">Name of the item.</param>
        /// <param name="propertyClassType">Type of the property class.</param>
        /// <param name="isDefault">if set to <c>true</c> [is default].</param>
        /// <param name="supportsTime">if set to <c>true</c> [supports time].</param>
        /// <param name="propertyName">Name of the property.</param>
		public void ComboBoxExpirationPropertyAddItem(string itemName, string propertyClassType, bool isDefault, bool supportsTime, string propertyName)
        {
            // Items are appended in call order without a duplicate check. If two items share a
            // PropertyName, the earlier one is the one ComboBoxExpirationPropertySelectItem picks.
            this.comboBoxExpirationProperty.Items.Add(new ExpirationPropertyComboBoxItem(itemName, propertyClassType, isDefault, supportsTime, propertyName));
        }

        /// <summary>
        /// Moves the public properties into the controls when the control loads, and the order of
        /// steps matters. The picker is set before the radio buttons, because checking hours clears
        /// TimeOfDay and unchecks the picker, so Hours | TimeOfDay ends as Hours. The unit's
        /// Maximum is set before the amount. The combo selection runs before the ignore-year box is
        /// set, so SelectedIndexChanged still sees the box's previous state.
        /// </summary>
        private void TimespanOfExpiration_Load(object sender, EventArgs e)
        {
            // Initialize the Expire at controls
            if ((this.TimespanExpirationType & ExpirationType.TimeOfDay) == ExpirationType.TimeOfDay)
            {
                // A TimeOfDay flag with no time cannot be shown, so loading fails with
                // ArgumentException rather than showing an arbitrary time.
                if (!this.ExpirationTime.HasValue)
                {
                    throw new ArgumentException("Timespan Expiration: Can't specify that a time of day should be used without providing a time of day");
                }

                this.dateTimePicker.Checked = true;
                this.dateTimePicker.Value = this.ExpirationTime.Value;
            }
            else
            {
                this.dateTimePicker.Checked = false;
            }

            //Initialize the radio buttons.  If none are chosen, default to years and 5
            this.yearsRadioButton.Checked = (this.TimespanExpirationType & ExpirationType.Years) == ExpirationType.Years;
            // Each assignment that changes a button's state raises its CheckedChanged handler,
            // which resets the unit flags and the amount's Maximum. The handlers do not test
            // Checked, so they also run when a button is being unchecked.
            this.daysRadioButton.Checked = (this.TimespanExpirationType & ExpirationType.Days) == ExpirationType.Days;
            this.hoursRadioButton.Checked = (this.TimespanExpirationType & ExpirationType.Hours) == ExpirationType.Hours;
            
            // A type with none of the three unit flags, for example only TimeOfDay, falls back to
            // years.
            if (!this.yearsRadioButton.Checked && !this.daysRadioButton.Checked && !this.hoursRadioButton.Checked)
            {
                this.yearsRadioButton.Checked = true;
                this.amountNumericUpDown.Value = 5;
            }

            // Is Years Selected
            if (this.yearsRadioButton.Checked)
            {
                // Maximum is picked again from the checked button, so the limit does not depend on
                // which CheckedChanged handlers ran above. For example, with Days the Maximum
                // becomes 36135, and an ExpirationAmount of 30 fits.
                this.amountNumericUpDown.Maximum = MAX_YEAR_AMOUNT;
            }
            else if (this.daysRadioButton.Checked)
            {
                this.amountNumericUpDown.Maximum = MAX_DAY_AMOUNT;
            }
            else
            {
                this.amountNumericUpDown.Maximum = MAX_HOUR_AMOUNT;
            }

            // Set the amount
            this.amountNumericUpDown.Value = this.ExpirationAmount;

            // Try to select the selected item
            this.ComboBoxExpirationPropertySelectItem(this.ExpirationBasedOnProperty, this.ExpirationPropertyClassType);

            // When the value changes, this raises checkBoxIgnoreYear_CheckedChanged, which also
            // forces years if the box is checked.
            this.checkBoxIgnoreYear.Checked = this.ExpirationIgnoreYear;

            // Needed because the handlers above run only when a value changes; this aligns the
            // Enabled states with the loaded selection and ignore-year value in every case.
            EnableDisableDaysHours();
        }

        /// <summary>
        /// Keeps the chosen item's property name and class type in the public properties. If the
        /// item cannot carry a time, or ignore-year is on, the years unit is forced, since hours
        /// are disabled for that case.
        /// </summary>
        private void comboBoxExpirationProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Expiration based on property
            ExpirationPropertyComboBoxItem item = this.comboBoxExpirationProperty.SelectedItem as ExpirationPropertyComboBoxItem;
            // With no item selected nothing is copied, and hours become available again.
            if (item == null)
            {
                EnableDisableDaysHours();
                return;
            }
            this.ExpirationBasedOnProperty = item.PropertyName;
            this.ExpirationPropertyClassType = item.PropertyClassType;

            // Enable / Disable the Days/Hours options
            if (!item.SupportsTime || this.checkBoxIgnoreYear.Checked)
            {
                this.yearsRadioButton.Checked = true;
            }

            EnableDisableDaysHours();
        }

        private void checkBoxIgnoreYear_CheckedChanged(object sender, EventArgs e)
        {
            // The stored value is updated first because EnableDisableDaysHours reads it for the
            // days button.
            this.ExpirationIgnoreYear = this.checkBoxIgnoreYear.Checked;
            
            if (this.checkBoxIgnoreYear.Checked)
            {
                this.yearsRadioButton.Checked = true;
            }

            EnableDisableDaysHours();
        }

        /// <summary>
        /// Enables/Disables the Days/Hours radio options based upon the current selected property options.
        /// </summary>
        private void EnableDisableDaysHours()
        {
            // Days follow the stored ExpirationIgnoreYear, while hours read the check box
            // directly; the two agree once checkBoxIgnoreYear_CheckedChanged has run. For example,
            // an item with SupportsTime true and ignore-year off enables both; turning ignore-year
            // on disables both, leaving only years.
            ExpirationPropertyComboBoxItem item = this.comboBoxExpirationProperty.SelectedItem as ExpirationPropertyComboBoxItem;

            // only ever enabled if they arent using ignore year
            this.daysRadioButton.Enabled = !this.ExpirationIgnoreYear;
   
            // hours in enabled if they havent selected anything from the dropbox, or the selected item
            // supports time, and dont have ignoreyear checked
            this.hoursRadioButton.Enabled = item == null || (item.SupportsTime && !this.checkBoxIgnoreYear.Checked);
        }

        /// <summary>
        /// Hours cannot be combined with a time of day, so TimeOfDay is cleared along with the
        /// other units and the picker is unchecked and disabled. For example, Days | TimeOfDay
        /// becomes Hours, and Maximum drops to 24.
        /// </summary>
        private void hoursRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Change Max Value
            this.amountNumericUpDown.Maximum = MAX_HOUR_AMOUNT;

            // Clear existing flags
            this.TimespanExpirationType &= ~(ExpirationType.Days | ExpirationType.Years | ExpirationType.TimeOfDay);

            // Set new flags
            this.TimespanExpirationType |= ExpirationType.Hours;

            // Unchecked from the parent "expires at"
            this.dateTimePicker.Checked = false;
            this.dateTimePicker.Enabled = false;
        }

        /// <summary>
        /// Unlike the hours handler, this keeps TimeOfDay, so a time picked with days stays in the
        /// flags. It also re-enables the picker after hours disabled it.
        /// </summary>
        private void daysRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Change Max Value
            this.amountNumericUpDown.Maximum = MAX_DAY_AMOUNT;

            // Clear existing flags
            this.TimespanExpirationType &= ~(ExpirationType.Hours | ExpirationType.Days | ExpirationType.Years);

            // Set new flags
            this.TimespanExpirationType |= ExpirationType.Days;

            this.dateTimePicker.Enabled = true;
        }

        /// <summary>
        /// Like the days handler, it leaves TimeOfDay in place and re-enables the picker; Maximum
        /// becomes 99.
        /// </summary>
        private void yearsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Change Max Value
            this.amountNumericUpDown.Maximum = MAX_YEAR_AMOUNT;

            // Clear existing flags
            this.TimespanExpirationType &= ~(ExpirationType.Hours | ExpirationType.Days | ExpirationType.Years);

            // Set new flags
            this.TimespanExpirationType |= ExpirationType.Years;

            this.dateTimePicker.Enabled = true;
        }

        private void amountNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Keeps ExpirationAmount in step with every change, including the assignments made in
            // Load.
            this.ExpirationAmount = Convert.ToInt32(this.amountNumericUpDown.Value);
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // The picker's check box decides whether a time of day applies. Checked adds TimeOfDay
            // and stores the time; unchecked removes the flag and sets ExpirationTime to null, so
            // the flag and the time stay paired.
            if (this.dateTimePicker.Checked)
            {
                this.TimespanExpirationType |= ExpirationType.TimeOfDay;
                this.ExpirationTime = this.dateTimePicker.Value;
            }
            else
            {
                this.TimespanExpirationType &= ~ExpirationType.TimeOfDay;
                this.ExpirationTime = null;
            }
        }

        private void btnViewSample_Click(object sender, EventArgs e)
        {
            // Opens a topic in a compiled HTML help file, given by a relative path.
            Help.ShowHelp(this, "help\\MainHelp.chm", "Personnel.chm::/View_Samples.htm");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tool tip and error provider created with it, so disposing it
            // releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and wires up every event handler used above, with layout and
        /// text taken from the resource file through ApplyResources. The amount box starts with
        /// Minimum and Value at 1 and Maximum at int.MaxValue; Load replaces the Maximum with the
        /// unit's limit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimespanOfExpiration));
            this.amountNumericUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.hoursRadioButton = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.yearsRadioButton = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.expirationPatternGroupBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.btnViewSample = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.checkBoxIgnoreYear = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelExpirationProperty = new System.Windows.Forms.Label();
            this.comboBoxExpirationProperty = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.daysRadioButton = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.instructionLabel = new System.Windows.Forms.Label();
            this.timeSpanExpirationGroupBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.expiresAtGroupBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dateTimePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.TimeSpanOfExpirationVariablesToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolStripSaveAndClose = new System.Windows.Forms.ToolStrip();
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.amountNumericUpDown)).BeginInit();
            this.expirationPatternGroupBox.SuspendLayout();
            this.timeSpanExpirationGroupBox.SuspendLayout();
            this.expiresAtGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // amountNumericUpDown
            // 
            this.amountNumericUpDown.ControlChanged = true;
            resources.ApplyResources(this.amountNumericUpDown, "amountNumericUpDown");
            this.amountNumericUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.amountNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.amountNumericUpDown.Name = "amountNumericUpDown";
            this.TimeSpanOfExpirationVariablesToolTip.SetToolTip(this.amountNumericUpDown, resources.GetString("amountNumericUpDown.ToolTip"));
            this.amountNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.amountNumericUpDown.ValueChanged += new System.EventHandler(this.amountNumericUpDown_ValueChanged);
            // 
            // hoursRadioButton
            // 
            resources.ApplyResources(this.hoursRadioButton, "hoursRadioButton");
            this.hoursRadioButton.Name = "hoursRadioButton";
            this.hoursRadioButton.TabStop = true;
            this.TimeSpanOfExpirationVariablesToolTip.SetToolTip(this.hoursRadioButton, resources.GetString("hoursRadioButton.ToolTip"));
            this.hoursRadioButton.UseVisualStyleBackColor = true;
            this.hoursRadioButton.CheckedChanged += new System.EventHandler(this.hoursRadioButton_CheckedChanged);
            // 
            // yearsRadioButton
            // 
            resources.ApplyResources(this.yearsRadioButton, "yearsRadioButton");
            this.yearsRadioButton.Name = "yearsRadioButton";
            this.yearsRadioButton.TabStop = true;
            this.TimeSpanOfExpirationVariablesToolTip.SetToolTip(this.yearsRadioButton, resources.GetString("yearsRadioButton.ToolTip"));
            this.yearsRadioButton.UseVisualStyleBackColor = true;
            this.yearsRadioButton.CheckedChanged += new System.EventHandler(this.yearsRadioButton_CheckedChanged);
            // 
            // expirationPatternGroupBox
            // 
            this.expirationPatternGroupBox.Controls.Add(this.btnViewSample);
            this.expirationPatternGroupBox.Controls.Add(this.checkBoxIgnoreYear);
            this.expirationPatternGroupBox.Controls.Add(this.labelExpirationProperty);
            this.expirationPatternGroupBox.Controls.Add(this.comboBoxExpirationProperty);
            this.expirationPatternGroupBox.Controls.Add(this.amountNumericUpDown);
            this.expirationPatternGroupBox.Controls.Add(this.hoursRadioButton);
            this.expirationPatternGroupBox.Controls.Add(this.daysRadioButton);
            this.expirationPatternGroupBox.Controls.Add(this.yearsRadioButton);
            this.expirationPatternGroupBox.ExtValue = 0;
            resources.ApplyResources(this.expirationPatternGroupBox, "expirationPatternGroupBox");
            this.expirationPatternGroupBox.Name = "expirationPatternGroupBox";
            this.expirationPatternGroupBox.TabStop = false;
            // 
            // btnViewSample
            // 
            resources.ApplyResources(this.btnViewSample, "btnViewSample");
            this.btnViewSample.Name = "btnViewSample";
            this.TimeSpanOfExpirationVariablesToolTip.SetToolTip(this.btnViewSample, resources.GetString("btnViewSample.ToolTip"));
            this.btnViewSample.UseVisualStyleBackColor = true;
            this.btnViewSample.Click += new System.EventHandler(this.btnViewSample_Click);
            // 
            // checkBoxIgnoreYear
            // 
            resources.ApplyResources(this.checkBoxIgnoreYear, "checkBoxIgnoreYear");
            this.checkBoxIgnoreYear.Name = "checkBoxIgnoreYear";
            this.TimeSpanOfExpirationVariablesToolTip.SetToolTip(this.checkBoxIgnoreYear, resources.GetString("checkBoxIgnoreYear.ToolTip"));
            this.checkBoxIgnoreYear.UseVisualStyleBackColor = true;
            this.checkBoxIgnoreYear.CheckedChanged += new System.EventHandler(this.checkBoxIgnoreYear_CheckedChanged);
            // 
            // labelExpirationProperty
            // 
            resources.ApplyResources(this.labelExpirationProperty, "labelExpirationProperty");
            this.labelExpirationProperty.Name = "labelExpirationProperty";
            // 
            // comboBoxExpirationProperty
            // 
            this.comboBoxExpirationProperty.AutoSetDropDownWidth = true;
            this.comboBoxExpirationProperty.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExpirationProperty, "comboBoxExpirationProperty");
            this.comboBoxExpirationProperty.Name = "comboBoxExpirationProperty";
            this.comboBoxExpirationProperty.ProgressiveType = false;
            this.TimeSpanOfExpirationVariablesToolTip.SetToolTip(this.comboBoxExpirationProperty, resources.GetString("comboBoxExpirationProperty.ToolTip"));
            this.comboBoxExpirationProperty.SelectedIndexChanged += new System.EventHandler(this.comboBoxExpirationProperty_SelectedIndexChanged);
            // 
            // daysRadioButton
            // 
            resources.ApplyResources(this.daysRadioButton, "daysRadioButton");
            this.daysRadioButton.Name = "daysRadioButton";
            this.daysRadioButton.TabStop = true;
            this.TimeSpanOfExpirationVariablesToolTip.SetToolTip(this.daysRadioButton, resources.GetString("daysRadioButton.ToolTip"));
            this.daysRadioButton.UseVisualStyleBackColor = true;
            this.daysRadioButton.CheckedChanged += new System.EventHandler(this.daysRadioButton_CheckedChanged);
            // 
            // instructionLabel
            // 
            resources.ApplyResources(this.instructionLabel, "instructionLabel");
            this.instructionLabel.Name = "instructionLabel";
            this.HelpProvider.SetShowHelp(this.instructionLabel, ((bool)(resources.GetObject("instructionLabel.ShowHelp"))));
            // 
            // timeSpanExpirationGroupBox
            // 
            this.timeSpanExpirationGroupBox.Controls.Add(this.instructionLabel);
            this.timeSpanExpirationGroupBox.Controls.Add(this.expiresAtGroupBox);
            this.timeSpanExpirationGroupBox.Controls.Add(this.expirationPatternGroupBox);
            this.timeSpanExpirationGroupBox.ExtValue = 0;
            resources.ApplyResources(this.timeSpanExpirationGroupBox, "timeSpanExpirationGroupBox");
            this.timeSpanExpirationGroupBox.Name = "timeSpanExpirationGroupBox";
            this.timeSpanExpirationGroupBox.TabStop = false;
            // 
            // expiresAtGroupBox
            // 
            this.expiresAtGroupBox.Controls.Add(this.dateTimePicker);
            this.expiresAtGroupBox.ExtValue = 0;
            resources.ApplyResources(this.expiresAtGroupBox, "expiresAtGroupBox");
            this.expiresAtGroupBox.Name = "expiresAtGroupBox";
            this.expiresAtGroupBox.TabStop = false;
            // 
            // dateTimePicker
            // 
            resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
            this.dateTimePicker.CustomFormatNonNullDate = null;
            this.dateTimePicker.DateTimePickerControlType = default(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType);
            this.dateTimePicker.EditingControlDataGridView = null;
            this.dateTimePicker.EditingControlRowIndex = 0;
            this.dateTimePicker.EditingControlValueChanged = false;
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            this.dateTimePicker.ShowCheckBox = true;
            this.dateTimePicker.ShowUpDown = true;
            this.TimeSpanOfExpirationVariablesToolTip.SetToolTip(this.dateTimePicker, resources.GetString("dateTimePicker.ToolTip"));
            this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // toolStripSaveAndClose
            // 
            this.toolStripSaveAndClose.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            resources.ApplyResources(this.toolStripSaveAndClose, "toolStripSaveAndClose");
            this.toolStripSaveAndClose.Name = "toolStripSaveAndClose";
            this.HelpProvider.SetShowHelp(this.toolStripSaveAndClose, ((bool)(resources.GetObject("toolStripSaveAndClose.ShowHelp"))));
            // 
            // TimespanOfExpiration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.timeSpanExpirationGroupBox);
            this.Controls.Add(this.toolStripSaveAndClose);
            this.Name = "TimespanOfExpiration";
            this.Load += new System.EventHandler(this.TimespanOfExpiration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.amountNumericUpDown)).EndInit();
            this.expirationPatternGroupBox.ResumeLayout(false);
            this.expirationPatternGroupBox.PerformLayout();
            this.timeSpanExpirationGroupBox.ResumeLayout(false);
            this.expiresAtGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
