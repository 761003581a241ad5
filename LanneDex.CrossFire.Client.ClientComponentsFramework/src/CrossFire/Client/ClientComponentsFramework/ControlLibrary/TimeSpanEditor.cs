namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// The edit forms' time span box (UIControlType.TimeSpanEditor): days, hours, minutes and seconds
    /// typed into the mask "00.00:00:00". Value reads and writes the typed span; the bound property of
    /// the edited object is loaded and saved as a TimeSpan.
    /// </summary>
    public class TimeSpanEditor : MaskedTextBox
    {
        private const string SpanFormat = @"dd\.hh\:mm\:ss";

        public TimeSpanEditor()
        {
            this.Mask = "00.00:00:00";
            this.TextMaskFormat = MaskFormat.IncludeLiterals;
        }

        /// <summary>
        /// Whether the form may cancel the edit of this box.
        /// </summary>
        [DefaultValue(false)]
        public bool EnableCancel { get; set; }

        /// <summary>
        /// The typed span; zero while the box does not hold a complete span.
        /// </summary>
        public TimeSpan Value
        {
            get
            {
                TimeSpan value;
                return TimeSpan.TryParseExact(this.Text, SpanFormat, CultureInfo.InvariantCulture, out value) ? value : TimeSpan.Zero;
            }
            set
            {
                this.Text = value.ToString(SpanFormat, CultureInfo.InvariantCulture);
            }
        }

        public override void Initialized()
        {
            base.Initialized();
            string property = this.DataBindings.Count > 0 ? this.DataBindings[0].BindingMemberInfo.BindingField : null;
            if (this.DataObject != null && property != null && this.DataObject.Property.Contains(property) && this.DataObject.Property[property] is TimeSpan)
            {
                this.Value = (TimeSpan)this.DataObject.Property[property];
                this.ControlChanged = false;
            }
        }

        public override bool Saving()
        {
            string property = this.DataBindings.Count > 0 ? this.DataBindings[0].BindingMemberInfo.BindingField : null;
            if (this.ReadOnly || !this.Enabled || this.DataObject == null || property == null || !this.ControlChanged)
            {
                return true;
            }
            try
            {
                this.DataObject.Property[property] = this.Value;
            }
            catch (Exception ex)
            {
                if (this.FormErrorProvider == null)
                {
                    throw;
                }
                this.FormErrorProvider.SetError(this, ex.Message);
                return false;
            }
            return true;
        }
    }
}
