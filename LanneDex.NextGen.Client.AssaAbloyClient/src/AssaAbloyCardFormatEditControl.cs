/*
 * The editor is built in code. The constructor lays out a two-column table of captioned pickers,
 * and both pickers bind their Value to whatever DataObject hands to the shared binding source. The
 * host form then drives the editor through DataObject, the Load event and the Saving, Saved and
 * Canceled callbacks. Saving marks empty pickers through the error provider, which is tied to this
 * control.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Client.AssaAbloyClient.Properties;
using System;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
  /// <summary>
  /// Edits an AssaAbloy card format: the card format and the CHUID format the locks read, each picked
  /// with a selection control bound to the object's key property, as the access mode editor picks its
  /// door and schedule. Both are required; templates are not edited here.
  /// </summary>
  public class AssaAbloyCardFormatEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
  {
    /// <summary>
    /// Holds the edited object only when it is an AssaAbloyCardFormat; otherwise it is null and
    /// Saving skips all checks.
    /// </summary>
    private AssaAbloyCardFormat _assaAbloyCardFormat;
    private readonly SelectionControl _selectionControlCardFormat = new SelectionControl();
    private readonly SelectionControl _selectionControlCHUIDFormat = new SelectionControl();
    private readonly ErrorProvider _errorProvider = new ErrorProvider();
    private readonly HelpProvider _helpProvider = new HelpProvider();
    private readonly ToolTip _toolTip = new ToolTip();
    /// <summary>
    /// Both pickers' bindings share this source, so replacing its DataSource rebinds both at once.
    /// </summary>
    private readonly BindingSource _bindingSource = new BindingSource();

    public AssaAbloyCardFormatEditControl()
    {
      var tabControl = new TabControl { Dock = DockStyle.Fill };
      var tabPageGeneral = new TabPage(Resources.General);
      var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
      table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
      // The row index places the caption in column 0 and the picker in column 1; the last argument
      // is the bound property name.
      AddRow(table, 0, Resources.CardFormatLabel, _selectionControlCardFormat, "CardFormat");
      AddRow(table, 1, Resources.CHUIDFormatLabel, _selectionControlCHUIDFormat, "CHUIDFormat");
      tabPageGeneral.Controls.Add(table);
      tabControl.TabPages.Add(tabPageGeneral);
      Controls.Add(tabControl);
      _errorProvider.ContainerControl = this;
      Load += AssaAbloyCardFormatEditControl_Load;
    }

    private void AddRow(TableLayoutPanel table, int row, string caption, SelectionControl selectionControl, string property)
    {
      table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
      selectionControl.Dock = DockStyle.Fill;
      selectionControl.ObjectsEnabled = true;
      // This filter applies until the first press; the press handler below replaces it with a
      // parameterised one.
      selectionControl.WhereClause = "Template = 0";
      selectionControl.DataBindings.Add(new Binding("Value", _bindingSource, property, true));
      // The filter is reapplied on every press, so the picker lists only non-template formats.
      selectionControl.SelectionPressedHandler += () =>
      {
        // Clears an error left by a failed save before the user picks again; the null check covers
        // a picker that has no form error provider.
        selectionControl.FormErrorProvider?.Clear();
        selectionControl.WhereClause = "Template = ?";
        selectionControl.SetCollectionArgs(new object[] { false });
        return true;
      };
      table.Controls.Add(selectionControl, 1, row);
    }

    /// <summary>
    /// The form's 'Enabled' check box is hidden, as the other AssaAbloy editors hide it.
    /// </summary>
    private void AssaAbloyCardFormatEditControl_Load(object sender, EventArgs e)
    {
      // The string indexer looks only among the form's direct child controls, by name, so the box
      // is hidden only when it sits at the top level of the form.
      if (ParentForm != null && ParentForm.Controls["enabledCheckBox"] != null)
        ParentForm.Controls["enabledCheckBox"].Visible = false;
    }

    public string HelpNameSpace => Utility.GetHelpNameSpace("help\\AssaAbloyIntegration.chm");

    public string HelpKeyWord => "/BookElements/ConfigCardFormat.htm";

    public ErrorProvider ComponentErrorProvider => _errorProvider;

    public HelpProvider ComponentHelpProvider => _helpProvider;

    public BindingSource ComponentBindingSource => _bindingSource;

    public ToolTip ComponentToolTip => _toolTip;

    /// <summary>
    /// A new behaviour object, with partitions enabled, is built on every read.
    /// </summary>
    public ClientComponentFormBehavior Behavior => new ClientComponentFormBehavior { PartitionEnabled = true };

    public IDataServiceObject DataObject
    {
      get { return _assaAbloyCardFormat; }
      set
      {
        _assaAbloyCardFormat = value as AssaAbloyCardFormat;
        // The binding source takes the value even when it is not a card format, while the field
        // above is then null.
        _bindingSource.DataSource = value;
        if (_assaAbloyCardFormat != null && _assaAbloyCardFormat.Template)
        {
          MessageBox.Show(Resources.TemplateIsNotSupported, Resources.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
          // Disposing the parent also disposes this control as its child; with no parent, nothing
          // is disposed.
          Parent?.Dispose();
        }
      }
    }

    /// <summary>
    /// Both formats are required; both checks run, so two empty pickers are marked in one save.
    /// </summary>
    public void Saving(object sender, SaveObjectEventArgs args)
    {
      // When there is no object or it is a template, nothing is validated, so the save is not
      // cancelled here.
      if (_assaAbloyCardFormat == null || _assaAbloyCardFormat.Template)
        return;

      // Checks the text the picker displays, not the bound value.
      if (string.IsNullOrWhiteSpace(_selectionControlCardFormat.Text))
      {
        _errorProvider.SetError(_selectionControlCardFormat, Resources.CardFormatEmpty);
        args.CancelArgs.Cancel = true;
      }

      if (string.IsNullOrWhiteSpace(_selectionControlCHUIDFormat.Text))
      {
        _errorProvider.SetError(_selectionControlCHUIDFormat, Resources.CHUIDFormatEmpty);
        args.CancelArgs.Cancel = true;
      }
    }

    public void Saved(object sender, SaveObjectEventArgs args)
    {
    }

    public void Canceled(object sender, EventArgs args)
    {
    }
  }
}
