/*
 * The constructor builds a General tab of field check boxes and a table of numeric and text rows.
 * It wires every control that affects the outcome to ShowResult, which recomputes the Result box
 * through the static Read. DataObject copies the object's values into the controls. Saving writes
 * them back after a length check on the sample data, together with the Result computed from the
 * controls at that moment. The binding source receives the object, but no control is bound to it;
 * all copying is done by hand.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Client.AssaAbloyClient.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
  /// <summary>
  /// Edits how AssaAbloy locks read a magnetic card: which of the track's eight fields they take (all,
  /// or a selection), whether the field separators stay in, and the character offset and length of the
  /// number taken from them, the values the driver downloads to the lock. Sample card data shows the
  /// number a lock would read (Result).
  /// </summary>
  public class AssaAbloyMagCardFieldsEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
  {
    /// <summary>
    /// Read and the check box array both rely on this count; parts past the eighth field are
    /// ignored.
    /// </summary>
    private const int FieldCount = 8;
    /// <summary>
    /// The length limit Saving applies to the sample card data.
    /// </summary>
    private const int MaxMagCardNumberLength = 255;
    // the track's field separator (ISO track 2)
    private const char FieldSeparator = '=';

    private AssaAbloyMagCardFields _magCardFields;
    private readonly CheckBox _allFields = new CheckBox { Text = Resources.MagAllFields, AutoSize = true };
    /// <summary>
    /// Index i is field i + 1, matching MagField1 to MagField8 in DataObject and Saving.
    /// </summary>
    private readonly CheckBox[] _fields = new CheckBox[FieldCount];
    private readonly CheckBox _includeSeparator = new CheckBox { Text = Resources.MagIncludeSeparator, AutoSize = true };
    /// <summary>
    /// Both spinners cap at 255, the same range DataObject clamps the stored values into.
    /// </summary>
    private readonly NumericUpDown _offset = new NumericUpDown { Minimum = 0, Maximum = 255 };
    private readonly NumericUpDown _cardLength = new NumericUpDown { Minimum = 0, Maximum = 255 };
    private readonly System.Windows.Forms.TextBox _magCardNumber = new System.Windows.Forms.TextBox { Dock = DockStyle.Fill };
    private readonly System.Windows.Forms.TextBox _result = new System.Windows.Forms.TextBox { Dock = DockStyle.Fill, ReadOnly = true };
    private readonly ErrorProvider _errorProvider = new ErrorProvider();
    private readonly HelpProvider _helpProvider = new HelpProvider();
    private readonly ToolTip _toolTip = new ToolTip();
    private readonly BindingSource _bindingSource = new BindingSource();

    public AssaAbloyMagCardFieldsEditControl()
    {
      var tabControl = new TabControl { Dock = DockStyle.Fill };
      var tabPageGeneral = new TabPage(Resources.General);
      var fields = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
      fields.Controls.Add(_allFields);
      for (int i = 0; i < FieldCount; i++)
      {
        _fields[i] = new CheckBox { Text = string.Format(Resources.MagField, i + 1), AutoSize = true };
        _fields[i].CheckedChanged += (s, e) => ShowResult();
        fields.Controls.Add(_fields[i]);
      }
      fields.Controls.Add(_includeSeparator);

      var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3 };
      table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
      table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      AddRow(table, 0, Resources.MagOffset, _offset);
      AddRow(table, 1, Resources.MagCardLength, _cardLength);
      AddRow(table, 2, Resources.MagCardNumberLabel, _magCardNumber);
      var test = new Button { Text = Resources.MagTest, AutoSize = true };
      test.Click += (s, e) => ShowResult();
      table.Controls.Add(test, 2, 2);
      AddRow(table, 3, Resources.MagResult, _result);

      // Checking All fields disables the eight field boxes without clearing them, so their states
      // survive and are saved as they stand.
      _allFields.CheckedChanged += (s, e) =>
      {
        foreach (var field in _fields)
          field.Enabled = !_allFields.Checked;
        ShowResult();
      };
      _includeSeparator.CheckedChanged += (s, e) => ShowResult();
      _offset.ValueChanged += (s, e) => ShowResult();
      _cardLength.ValueChanged += (s, e) => ShowResult();

      tabPageGeneral.Controls.Add(table);
      tabPageGeneral.Controls.Add(fields);
      tabControl.TabPages.Add(tabPageGeneral);
      Controls.Add(tabControl);
      _errorProvider.ContainerControl = this;
    }

    private static void AddRow(TableLayoutPanel table, int row, string caption, Control control)
    {
      table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
      table.Controls.Add(control, 1, row);
    }

    /// <summary>
    /// The number a lock reads from the card data: the chosen fields (all of them, or those checked,
    /// field 1 first), joined with their separators when these are included, then CardLength
    /// characters from Offset (the rest when CardLength is 0, or when fewer are left).
    /// </summary>
    internal static string Read(string cardData, bool allFields, bool[] fields, bool includeSeparator, int offset, int cardLength)
    {
      // Worked example: data "1234=5678=90" with fields 1 and 2 chosen and no separators splits
      // into 1234, 5678 and 90, which are joined to "12345678". Offset 2 with length 4 then takes
      // "3456", length 0 takes "345678", and offset 8 or more returns an empty string. Null data
      // is treated as empty, giving one empty part.
      string[] parts = (cardData ?? string.Empty).Split(FieldSeparator);
      var chosen = new List<string>();
      // When allFields is true, fields is never read, so it may be shorter; otherwise it needs an
      // entry for each part read, up to eight.
      for (int i = 0; i < parts.Length && i < FieldCount; i++)
      {
        if (allFields || fields[i])
          chosen.Add(parts[i]);
      }

      string joined = string.Join(includeSeparator ? FieldSeparator.ToString() : string.Empty, chosen);
      // Guards Substring: an offset at or past the end gives an empty result instead of an
      // exception.
      if (offset >= joined.Length)
        return string.Empty;
      int length = joined.Length - offset;
      // A length of 0, or one reaching past the end, takes everything from the offset on.
      return joined.Substring(offset, cardLength > 0 && cardLength < length ? cardLength : length);
    }

    private string CurrentResult()
    {
      var fields = new bool[FieldCount];
      for (int i = 0; i < FieldCount; i++)
        fields[i] = _fields[i].Checked;
      // Reads the live control values, so the result matches what is on screen; the decimal
      // spinner values fit in int because of their 0 to 255 range.
      return Read(_magCardNumber.Text, _allFields.Checked, fields, _includeSeparator.Checked, (int)_offset.Value, (int)_cardLength.Value);
    }

    private void ShowResult()
    {
      _result.Text = CurrentResult();
    }

    public string HelpNameSpace => Utility.GetHelpNameSpace("help\\AssaAbloyIntegration.chm");

    public string HelpKeyWord => "/BookElements/ConfigMagCardFields.htm";

    public ErrorProvider ComponentErrorProvider => _errorProvider;

    public HelpProvider ComponentHelpProvider => _helpProvider;

    public BindingSource ComponentBindingSource => _bindingSource;

    public ToolTip ComponentToolTip => _toolTip;

    public ClientComponentFormBehavior Behavior => new ClientComponentFormBehavior { PartitionEnabled = true };

    public IDataServiceObject DataObject
    {
      get { return _magCardFields; }
      set
      {
        _magCardFields = value as AssaAbloyMagCardFields;
        _bindingSource.DataSource = value;
        // An object of another type leaves the controls as they were.
        if (_magCardFields == null)
          return;

        // Each assignment may fire a change handler and recompute the result from a mix of new and
        // old values; the ShowResult call below settles it once all values are in.
        _allFields.Checked = _magCardFields.IncludeAllMagFields;
        _fields[0].Checked = _magCardFields.MagField1;
        _fields[1].Checked = _magCardFields.MagField2;
        _fields[2].Checked = _magCardFields.MagField3;
        _fields[3].Checked = _magCardFields.MagField4;
        _fields[4].Checked = _magCardFields.MagField5;
        _fields[5].Checked = _magCardFields.MagField6;
        _fields[6].Checked = _magCardFields.MagField7;
        _fields[7].Checked = _magCardFields.MagField8;
        _includeSeparator.Checked = _magCardFields.IncludeSeperator;
        // An unset offset or length reads as int.MinValue and is shown as 0.
        _offset.Value = Math.Max(0, Math.Min(255, _magCardFields.Offset));
        _cardLength.Value = Math.Max(0, Math.Min(255, _magCardFields.CardLength));
        _magCardNumber.Text = _magCardFields.MagCardNumber;
        ShowResult();
      }
    }

    /// <summary>
    /// Sample card data longer than the 255 characters the object accepts is refused here
    /// (MagCardNumberInvalid); otherwise every value is written, with the Result the sample gives.
    /// </summary>
    public void Saving(object sender, SaveObjectEventArgs args)
    {
      // Removes errors from an earlier save attempt before checking again.
      _errorProvider.Clear();
      if (_magCardNumber.Text.Length > MaxMagCardNumberLength)
      {
        _errorProvider.SetError(_magCardNumber, Resources.MagCardNumberInvalid);
        args.CancelArgs.Cancel = true;
        // Returning here leaves the object unchanged when the save is refused.
        return;
      }

      _magCardFields.IncludeAllMagFields = _allFields.Checked;
      _magCardFields.MagField1 = _fields[0].Checked;
      _magCardFields.MagField2 = _fields[1].Checked;
      _magCardFields.MagField3 = _fields[2].Checked;
      _magCardFields.MagField4 = _fields[3].Checked;
      _magCardFields.MagField5 = _fields[4].Checked;
      _magCardFields.MagField6 = _fields[5].Checked;
      _magCardFields.MagField7 = _fields[6].Checked;
      _magCardFields.MagField8 = _fields[7].Checked;
      _magCardFields.IncludeSeperator = _includeSeparator.Checked;
      _magCardFields.Offset = (int)_offset.Value;
      _magCardFields.CardLength = (int)_cardLength.Value;
      _magCardFields.MagCardNumber = _magCardNumber.Text;
      // Result is recomputed from the controls rather than copied from the Result box, so it
      // matches the values just written.
      _magCardFields.Result = CurrentResult();
    }

    public void Saved(object sender, SaveObjectEventArgs args)
    {
    }

    public void Canceled(object sender, EventArgs args)
    {
    }
  }
}
