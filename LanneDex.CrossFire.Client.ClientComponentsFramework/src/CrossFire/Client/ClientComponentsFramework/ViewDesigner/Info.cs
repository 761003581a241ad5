/*
 * Builds design-time snapshots of Windows Forms controls that can be serialized as data contracts
 * and later applied back onto a live control. A snapshot is taken by passing a control to a
 * constructor. ApplyComponentInfo pushes the stored state onto a control, and every subclass
 * chains to its base so that each level writes its own part. While a Control is attached, Size,
 * Location, TabIndex and Parent read through to it, and change handlers copy its size and location
 * back into the stored fields. Labels are kept per culture name and resolved with parent-culture
 * fallback. FieldDefinition stands apart and groups control names under a cleaned field name and a
 * group name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    public class ControlInfo : ComponentInfo
    {
        [DataMember(Name = "Size")]
        private Size _size;
        [DataMember(Name = "Location")]
        private Point _location;
        [DataMember(Name = "BackColor")]
        private Color _backColor;
        [DataMember(Name = "ForeColor")]
        private Color _foreColor;
        [DataMember(Name = "Anchor")]
        private AnchorStyles _anchor;
        [DataMember(Name = "TabIndex")]
        private int _tabIndex;
        [DataMember(Name = "Enabled")]
        private bool _enabled = true;
        /// <summary>
        /// Not a data member, so it is not serialized; it is filled only by the constructor or by
        /// attaching a control that already has a parent.
        /// </summary>
        private string _parentName;
        
        public ControlInfo()
        {
        }

        public ControlInfo(Control control) : base(control)
        {
            _size = control.Size;
            _location = control.Location;
            _backColor = control.BackColor;
            _foreColor = control.ForeColor;
            _anchor = control.Anchor;
            _tabIndex = control.TabIndex;
            // An unparented control records an empty string rather than null.
            _parentName = control.Parent != null ? control.Parent.Name : "";
            _enabled = Utils.GetControlEnabled(control);
            // Only RightToLeft.Yes counts; Inherit and No both record false.
            this.IsRightToLeft = control.RightToLeft == System.Windows.Forms.RightToLeft.Yes;
        }

        [Browsable(false)]
        public override IComponent AttachedComponent
        {
            get
            {
                return base.AttachedComponent;
            }
            set
            {
                var control = value as Control;
                // The comparison needs the previously attached component, so the base assignment
                // must come last. Until then, Location and Size still read from the old control if
                // there is one, otherwise from the stored fields. An auto-sized control keeps its
                // own size and that size is written back instead.
                if (this.AttachedComponent != value && value != null)
                {
                    control.Location = this.Location;
                    if (!control.AutoSize)
                        control.Size = this.Size;
                    else
                        this.Size = control.Size;
                    if (control.Parent != null)
                        _parentName = control.Parent.Name;
                }
                base.AttachedComponent = value;
            }
        }

        [Browsable(false)]
        public bool IsRightToLeft { get; set; }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_System")]
        public string Parent
        {
            // Prefers the live parent's name and falls back to the cached name when nothing is
            // attached or the control has no parent.
            get { return ((AttachedComponent is Control) && (AttachedComponent as Control).Parent != null)? (AttachedComponent as Control).Parent.Name:_parentName; }
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Layout")]
        public Size Size
        {
            // The setter only updates the field and raises the change; it does not resize an
            // attached control. The other direction is covered by OnSizeChanged, which keeps the
            // field current.
            get { return (AttachedComponent is Control)? (AttachedComponent as Control).Size:_size; }
            set{ _size = value; OnPropertyChanged("Size"); }
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Layout")]
        public Point Location
        {
            get { return (AttachedComponent is Control)? (AttachedComponent as Control).Location:_location; }
            set { _location = value; OnPropertyChanged("Location"); }
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Layout")]
        public Color BackColor
        {
            // Unlike Size, the getter returns the stored value and the setter also pushes the
            // colour onto an attached control.
            get { return _backColor;}
            set { 
                _backColor = value; OnPropertyChanged("BackColor");
                if (AttachedComponent is Control)
                    (AttachedComponent as Control).BackColor = value;
            }
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Layout")]
        public Color ForeColor
        {
            get { return _foreColor; }
            // Stored only; it reaches the control when ApplyComponentInfo runs.
            set { _foreColor = value; OnPropertyChanged("ForeColor"); }
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Layout")]
        [DefaultValue(AnchorStyles.Top | AnchorStyles.Left)]
        public AnchorStyles Anchor
        {
            get { return _anchor; }
            set { _anchor = value; OnPropertyChanged("Anchor"); }
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Behavior")]
        public int TabIndex
        {
            get { return (AttachedComponent is Control) ? (AttachedComponent as Control).TabIndex : _tabIndex; }
            set { _tabIndex = value; OnPropertyChanged("TabIndex"); }
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Behavior")]
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return _enabled;}
            set { _enabled = value; OnPropertyChanged("Enabled"); }
        }


        /// <summary>
        /// Mirrors the layout only when parentWidth is not negative and the direction really
        /// changes. Because IsRightToLeft is updated at the end, a repeated call with the same
        /// direction skips the mirroring. A one-sided anchor swaps sides (Left only becomes Right
        /// only), while Left|Right or neither stays as is. Example: parentWidth 500, X 20, width
        /// 100 gives a new left of 500 - (20 + 100) = 380.
        /// </summary>
        public override void AdjustComponentLocationRTL(bool isRightToLeft, int parentWidth)
        {
            if (parentWidth >= 0 && this.IsRightToLeft != isRightToLeft)
            {
                bool isOldLeftAnchored = (_anchor & AnchorStyles.Left) == AnchorStyles.Left;
                bool isOldRightAnchored = (_anchor & AnchorStyles.Right) == AnchorStyles.Right;
    
                if (isOldLeftAnchored != isOldRightAnchored)
                { 
                    _anchor &= ~(AnchorStyles.Left | AnchorStyles.Right);
                    _anchor |= (isOldLeftAnchored ? AnchorStyles.Right : 0) | (isOldRightAnchored ? AnchorStyles.Left : 0);
                }

                var control = AttachedComponent as Control;

                if (control != null)
                {
                    // Uses the stored X, which OnLocationChanged keeps in step with the control,
                    // together with the control's live width.
                    control.Left = (parentWidth - (_location.X + control.Width));
                    // In Windows Forms, Dock and Anchor exclude each other, so setting Anchor on a
                    // docked control would undock it.
                    if (control.Dock == DockStyle.None)
                        control.Anchor = _anchor;
                }
                else
                {
                   // With nothing attached, Location returns the stored point, so Y is kept and
                   // only X is mirrored using the stored width.
                   _location = new System.Drawing.Point(parentWidth - (_location.X + _size.Width), this.Location.Y); 
                }
            }

            // The base receives the control's own stored width, not the parent's width.
            base.AdjustComponentLocationRTL(isRightToLeft, _size.Width);
            this.IsRightToLeft = isRightToLeft;
            if (AttachedComponent is Control)
            {
                Utils.AdjustControlLayoutRTL(AttachedComponent as Control, isRightToLeft, false);
            }
        }

        /// <summary>
        /// The base is applied first. Size is set before Location, the anchor only when undocked,
        /// and Enabled is expressed through the read-only helper rather than Control.Enabled.
        /// </summary>
        public override void ApplyComponentInfo(IComponent component)
        {
            base.ApplyComponentInfo(component);
            var control = component as Control;
            if (control != null)
            {
                control.Name = this.Name;
                control.Size = _size;
                control.Location = _location;
                if (control.Dock == DockStyle.None)
                    control.Anchor = _anchor;
                // Windows Forms throws when a control that does not support transparent
                // backgrounds is given a transparent BackColor, so that value is skipped.
                if (_backColor != Color.Transparent)
                {
                    control.BackColor = _backColor;
                }
                control.ForeColor = _foreColor;
                control.TabIndex = _tabIndex;
                Utils.SetControlReadOnly(component, !_enabled);
            }
        }

        /// <summary>
        /// Besides the labels handled by the base, the Enabled setting is taken from the other
        /// snapshot.
        /// </summary>
        public override void MergeLabels(ComponentInfo info)
        {
            base.MergeLabels(info);
            if (info is ControlInfo)
                _enabled = ((ControlInfo)info).Enabled;
        }

        /// <summary>
        /// Unhooks the old control before hooking the new one so that only the current control can
        /// overwrite the stored size and location. A detached control that stayed subscribed would
        /// keep changing them.
        /// </summary>
        protected override void OnComponentAttached(IComponent oldComponent, IComponent newComponent)
        {
            var oldControl = oldComponent as Control;
            var newControl = newComponent as Control;
            if (oldControl != null)
            {
                oldControl.SizeChanged -= OnSizeChanged;
                oldControl.LocationChanged -= OnLocationChanged;
            }
            if (newControl != null)
            {
                newControl.SizeChanged += OnSizeChanged;
                newControl.LocationChanged += OnLocationChanged;
            }
        }

        void OnLocationChanged(object sender, EventArgs e)
        {
            _location = ((Control)sender).Location;
        }

        void OnSizeChanged(object sender, EventArgs e)
        {
            _size = ((Control)sender).Size;
        }
    }

    /// <summary>
    /// Adds the table cell of each child, keyed by the child's name, to the control snapshot.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    public class TableLayoutPanelInfo : ControlInfo
    {
        [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
        public struct ControlPosition
        {
            [DataMember]
            public string Name;
            [DataMember]
            public int ColumnIndex;
            [DataMember]
            public int RowIndex;

            public ControlPosition(string name, TableLayoutPanelCellPosition position)
            {
                Name = name;
                ColumnIndex = position.Column;
                RowIndex = position.Row;
            }
        }

        [DataMember(Name = "ControlPositions")]
        private List<ControlPosition> _controls = new List<ControlPosition>();

        /// <summary>
        /// One entry is added per child in Controls order; children with the same name produce
        /// separate entries.
        /// </summary>
        public TableLayoutPanelInfo(TableLayoutPanel panel) : base(panel)
        {
            foreach (Control control in panel.Controls)
                _controls.Add(new ControlPosition(control.Name, panel.GetCellPosition(control)));
        }

        public IList<ControlPosition> ControlPositions { get { return _controls; } }

        /// <summary>
        /// Children are looked up by name among direct children only, and the first match is used.
        /// Names with no match are skipped without error.
        /// </summary>
        public override void ApplyComponentInfo(IComponent component)
        {
            var panel = component as TableLayoutPanel;
            base.ApplyComponentInfo(component);

            if (panel != null)
                foreach (var position in ControlPositions)
                {
                    var control = panel.Controls.Find(position.Name, false);
                    if (control != null && control.Length > 0)
                    {
                        panel.SetCellPosition(control[0], new TableLayoutPanelCellPosition(position.ColumnIndex, position.RowIndex));
                    }
                }
        }
    }

    /// <summary>
    /// Adds a per-culture label dictionary to the control snapshot. Keys are culture names, so a
    /// label set under "en-US" is stored separately from one set under "fr-FR".
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    public class LabeledControlInfo : ControlInfo
    {

        [DataMember(Name = "TranslatedLabels", IsRequired = false, EmitDefaultValue = false)]
        private Dictionary<string, string> _translatedLabels;

        public LabeledControlInfo(Control control): base(control)
        {
            // The control's current text becomes the label for the current culture. SetLabel is
            // virtual, so an override runs here before the derived constructor body.
            SetLabel(control.Text);
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Behavior")]
        [DefaultValue(true)]
        [Browsable(true)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// The base getter always returns false. Setting true discards every translation, and
        /// setting false changes nothing.
        /// </summary>
        [Browsable(false)]
        public virtual bool UseDefaultLabel
        {
            get { return false; }
            set
            {
                if (value)
                    TranslatedLabels = null;
            }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Translation")]
        public virtual string DefaultLabel
        {
            // Falls back to the component's name; assignments are ignored here.
            get { return this.Name; }
            set { }
        }

        [Browsable(true)]
        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Translation")]
        public virtual string Label
        {
            get {
                // An empty or missing translation falls back to DefaultLabel, so Label returns
                // DefaultLabel rather than an empty string.
                var translatedLabel = UseDefaultLabel? this.DefaultLabel: FindTranslatedLabel(Utils.CurrentCulture);
                return !string.IsNullOrEmpty(translatedLabel) ? translatedLabel: this.DefaultLabel;
            }
            set
            {
                SetLabel(value);
                OnPropertyChanged("Label");
            }
        }

        /// <summary>
        /// Tries the exact culture name first, then walks up parent cultures, for example "fr-CA"
        /// then "fr". Once a culture's parent has an empty name, it scans the entries: the first
        /// key starting with the culture's name wins, otherwise the last key starting with "en"
        /// seen in enumeration order is used. Example: with {"en-US":"Save","fr-FR":"Enregistrer"},
        /// "fr-CA" resolves through "fr" to "Enregistrer", and "de-DE" resolves through "de" to
        /// "Save". The invariant culture has an empty name, and every key starts with it, so it
        /// takes the first entry enumerated. Null is returned when the dictionary is null or
        /// nothing matches.
        /// </summary>
        private string FindTranslatedLabel(System.Globalization.CultureInfo culture)
        {
            string translatedLabel = null;
            if(_translatedLabels != null) { 
                if(!_translatedLabels.TryGetValue(culture.Name, out translatedLabel))
                {
                    if(culture.Parent != null && !string.IsNullOrEmpty(culture.Parent.Name))
                    {
                        translatedLabel = FindTranslatedLabel(culture.Parent);
                    }
                    else
                    {
                        string defaultLabel = null, cultureRelatedLabel = null;
                        foreach (var item in _translatedLabels)                        
			{
                            if (item.Key.StartsWith(culture.Name))
                            {
                                cultureRelatedLabel = item.Value;
                                break;
                            }
                            else if (item.Key.StartsWith("en"))
                                defaultLabel = item.Value;
                        }
                        translatedLabel = cultureRelatedLabel != null ? cultureRelatedLabel : defaultLabel;                        
                    }
                }
            }
            return translatedLabel;
        }

        /// <summary>
        /// The dictionary is created on first use. A later call for the same culture overwrites the
        /// earlier text.
        /// </summary>
        protected virtual void SetLabel(string label)
        {
            if (TranslatedLabels == null)
                TranslatedLabels = new Dictionary<string, string>();
            TranslatedLabels[Utils.CurrentCulture.Name] = label;
        }

        protected virtual Dictionary<string, string> TranslatedLabels
        {
            get { return _translatedLabels;}
            set { _translatedLabels = value; }
        }

        /// <summary>
        /// The base is applied first, then Text is replaced by the resolved label. When the control
        /// is sited and its text actually changed, the change is reported to the designer's
        /// IComponentChangeService so the designer records the new text.
        /// </summary>
        public override void ApplyComponentInfo(IComponent component)
        {
            var control = component as Control;
            base.ApplyComponentInfo(component);
            if (control != null)
            {
                var originalTxt = control.Text;
                control.Text = Label;
                if (control.Site != null && originalTxt != control.Text)
                {
                    var desc = TypeDescriptor.GetProperties(control.GetType())["Text"];
                    Service<IComponentChangeService>.Get(control.Site).OnComponentChanged(control, desc, originalTxt, Label);
                }
            }
        }

        /// <summary>
        /// The other snapshot's dictionary object itself is taken over, not copied, and a null
        /// dictionary clears this one.
        /// </summary>
        public override void MergeLabels(ComponentInfo info)
        {
            base.MergeLabels(info);
            var labeledInfo = info as LabeledControlInfo;
            if (labeledInfo != null)
            {
                TranslatedLabels = labeledInfo.TranslatedLabels;
            }
        }

        /// <summary>
        /// The base runs first, then an attached control's text is reset to DefaultLabel.
        /// </summary>
        public override void RestoreDefaultLabels()
        {
            var control = AttachedComponent as Control;
            base.RestoreDefaultLabels();
            if (control != null)
                control.Text = DefaultLabel;
        }
    }

    /// <summary>
    /// Keeps the control's original text as the default label. Label returns that default until a
    /// different text is set.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    public class FieldLabeledControlInfo : LabeledControlInfo
    {
        [DataMember(Name = "UseDefaultLabel")]
        private bool _useDefaultLabel = true;

        private string _defaultLabel;

        /// <summary>
        /// Field initializers run before the base constructor. When the base calls the overridden
        /// SetLabel, _useDefaultLabel is already true and _defaultLabel is still null, so the
        /// default becomes the control's text and the flag stays set. The body then sets both again
        /// explicitly.
        /// </summary>
        public FieldLabeledControlInfo(Control control): base(control)
        {
            _defaultLabel = control.Text;
            _useDefaultLabel = true;
        }

        [Browsable(true)]
        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Translation")]
        public override string Label
        {
            get
            {
                // While the default is in use, the translation dictionary is bypassed entirely.
                if (_useDefaultLabel)
                    return DefaultLabel;
                return base.Label;
            }
            set
            {
                base.Label = value;
            }
        }

        /// <summary>
        /// The first non-empty label becomes the default. A label that differs from the default
        /// switches to translated mode; for example, default "Name:" and new text "Customer" clear
        /// UseDefaultLabel. Setting the same text as the default leaves the flag unchanged. The
        /// text is recorded for the current culture in both cases.
        /// </summary>
        protected override void SetLabel(string label)
        {
            if (string.IsNullOrEmpty(_defaultLabel))
                _defaultLabel = label;
            if (_defaultLabel != label)
                UseDefaultLabel = false;
            base.SetLabel(label);
        }

        [Browsable(true)]
        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Translation")]
        [DefaultValue(true)]
        public override bool UseDefaultLabel
        {
            get { return _useDefaultLabel; }
            set
            {
                // True only for a false-to-true transition. Only that transition raises the Label
                // change, because Label then switches to the default. Passing true to the base
                // also drops every translation.
                bool prevValue = !this._useDefaultLabel & value;
                _useDefaultLabel = value;
                base.UseDefaultLabel  = value;
                if(prevValue)
                    OnPropertyChanged("Label");
            }
        }

        [ReadOnly(true)]
        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Translation")]
        [Browsable(true)]
        public override string DefaultLabel
        {
            // Not a data member; when it is empty, ApplyComponentInfo refills it from the
            // control's current text.
            get { return _defaultLabel; }
            set
            {
                _defaultLabel = value;
                OnPropertyChanged("Label");
            }
        }

        /// <summary>
        /// The base takes over the other snapshot's translations and Enabled setting. If the other
        /// snapshot uses its default label, copying the flag clears those translations again. The
        /// default is then emptied so that the next ApplyComponentInfo reads it from the control.
        /// </summary>
        public override void MergeLabels(ComponentInfo info)
        {
            var fieldLabeledInfo = info as FieldLabeledControlInfo;
            base.MergeLabels(info);
            if (fieldLabeledInfo != null)
            {
                UseDefaultLabel = fieldLabeledInfo.UseDefaultLabel;
                _defaultLabel = null;
            }
        }

        /// <summary>
        /// The default must be captured before the base writes Label into the control's Text;
        /// afterwards Text would already hold the label.
        /// </summary>
        public override void ApplyComponentInfo(IComponent component)
        {
            var control = component as Control;
            if (control != null && string.IsNullOrEmpty(_defaultLabel))
                _defaultLabel = control.Text;
            base.ApplyComponentInfo(control);
        }
    }

    /// <summary>
    /// Only re-exposes Enabled so that it is visible for buttons.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    public class ButtonControlInfo : FieldLabeledControlInfo
    {
        public ButtonControlInfo(System.Windows.Forms.Button control) : base(control)
        {
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Behavior")]
        [DefaultValue(true)]
        [Browsable(true)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }
    }

    /// <summary>
    /// Adds text alignment and auto-size to labels and hides Enabled from the property grid.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    public class LabelControlInfo : FieldLabeledControlInfo
    {
        [DataMember(Name = "AutoSize")]
        private bool _autoSize;
        [DataMember(Name = "TextAlign", EmitDefaultValue = false)]
        private ContentAlignment _textAlign = ContentAlignment.TopLeft;

        public LabelControlInfo(Label control) : base(control) 
        {
            _textAlign = control.TextAlign;
            _autoSize = control.AutoSize;
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Behavior")]
        [DefaultValue(true)]
        [Browsable(false)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Layout")]
        [DefaultValue(ContentAlignment.TopLeft)]
        public ContentAlignment TextAlign
        {
            get {return _textAlign; }
            set {  _textAlign = value; OnPropertyChanged("TextAlign"); }
        }
        
        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Layout")]
        [DefaultValue(false)]
        public bool AutoSize
        {
            get { return _autoSize; }
            set { _autoSize = value; OnPropertyChanged("AutoSize"); }
        }

        /// <summary>
        /// AutoSize and TextAlign are set before the base writes Size and Text. An auto-sized label
        /// therefore resizes to the text applied afterwards.
        /// </summary>
        public override void ApplyComponentInfo(IComponent component)
        {
            var control = component as Label;
            if (control != null)
            {
                control.TextAlign = TextAlign;
                control.AutoSize = AutoSize;
            }
            base.ApplyComponentInfo(component);
        }
    }

    /// <summary>
    /// Adds auto-size for check boxes and keeps Enabled visible.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    public class CheckBoxControlInfo : FieldLabeledControlInfo
    {
        [DataMember(Name = "AutoSize")]
        private bool _autoSize;

        public CheckBoxControlInfo(CheckBox control) : base(control) 
        {
            _autoSize = control.AutoSize;
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Behavior")]
        [DefaultValue(true)]
        [Browsable(true)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Layout")]
        [DefaultValue(false)]
        public bool AutoSize
        {
            get { return _autoSize; }
            set { _autoSize = value; OnPropertyChanged("AutoSize"); }
        }

        /// <summary>
        /// AutoSize is set before the base writes size, location and text.
        /// </summary>
        public override void ApplyComponentInfo(IComponent component)
        {
            var control = component as CheckBox;
            if (control != null)
            {
                control.AutoSize = AutoSize;
            }
            base.ApplyComponentInfo(component);
        }
    }

    /// <summary>
    /// Adds a read-only flag for editing controls and hides Enabled.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    public class EditorControlInfo : ControlInfo
    {
        [DataMember(Name = "ReadOnly")]
        private bool _readOnly = false;

        public EditorControlInfo(Control control) : base(control) 
        {
            _readOnly = Utils.GetControlReadOnly(control);
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Behavior")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; OnPropertyChanged("ReadOnly"); }
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Behavior")]
        [DefaultValue(true)]
        [Browsable(false)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// The base first applies read-only as the inverse of Enabled; this call then overwrites it
        /// with the stored ReadOnly value, so ReadOnly decides for editors.
        /// </summary>
        public override void ApplyComponentInfo(IComponent component)
        {
            base.ApplyComponentInfo(component);
            Utils.SetControlReadOnly(component, _readOnly);
        }
    }

    /// <summary>
    /// Adds text alignment for text boxes, applied after the base.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    public class TextBoxControlInfo : EditorControlInfo
    {
        [DataMember(Name = "TextAlign")]
        private HorizontalAlignment _textAlign;

        public TextBoxControlInfo(TextBox control) : base(control) 
        {
            _textAlign = control.TextAlign;
        }

        [GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_Layout")]
        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; OnPropertyChanged("TextAlign"); }
        } 

        public override void ApplyComponentInfo(IComponent component)
        {
            var control = component as TextBox;
            base.ApplyComponentInfo(component);
            if(control != null)
            {
                control.TextAlign = TextAlign;
            }
        }
    }

    /// <summary>
    /// Groups the names of the controls that show one field under a group, together with access
    /// flags.
    /// </summary>
    public class FieldDefinition
    {
        private string _fieldName;
        private string _groupName;
        private bool _isReadOnly;
        private bool _isNoAccess;
        private string[] _fieldControlNames;

        public FieldDefinition(string fieldName, string groupName, params string[] fieldControlNames)
        {
            // Ampersands and colons are stripped, so "&Customer:" becomes "Customer". A null
            // fieldName throws NullReferenceException.
            _fieldName = fieldName.Replace("&", "").Replace(":", "");
            _groupName = groupName;
            _fieldControlNames = fieldControlNames;
        }

        /// <summary>
        /// The internal setters store values without this stripping.
        /// </summary>
        public string FieldName { get { return _fieldName; } internal set { _fieldName = value; } }
        public string GroupName { get { return _groupName; } internal set { _groupName = value; } }
        /// <summary>
        /// No access implies read-only, whatever was assigned.
        /// </summary>
        public bool IsReadOnly { set { _isReadOnly = value; } get { return _isReadOnly || IsNoAccess; } }
        public bool IsNoAccess { get { return _isNoAccess; } set { _isNoAccess = value; } }
        public string[] FieldControls { get { return _fieldControlNames; } }


        /// <summary>
        /// Example: group "Main", field "Customer" and controls "txtCust","lblCust" give
        /// "Main/Customer[txtCust,lblCust]". With no control names the params array is empty and
        /// the result ends in "[]".
        /// </summary>
        public override string ToString()
        {
            return string.Concat(_groupName, "/", _fieldName, "[", string.Join(",", _fieldControlNames), "]");
        }
    }
}
