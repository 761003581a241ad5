/*
 * Builds the list of values for an In or Not In criterion. A child control, made by
 * CustomEditorAdapter from EditorAdapter and PropertyInfo, sits in a top strip beside the "+" and
 * "-" buttons, with a list box below it. Setting either property rebuilds that child control. "+"
 * reads the child's value and lists it, skipping values already listed, while "-" drops the
 * selected entries. Value hands out and takes in the whole list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
  /// <summary>
  /// Edits the list of values of an In or Not In criterion: each value is edited in the control
  /// of the child editor adapter, added to the list with "+" and taken out with "-".
  /// </summary>
  public class MultipleValueControl : UserControl
  {
    /// <summary>
    /// MultiExtended lets several entries be selected, so "-" can remove them together.
    /// </summary>
    private readonly ListBox _values = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
    private readonly Panel _editPanel = new Panel { Dock = DockStyle.Top, Height = 24 };
    private readonly Button _add = new Button { Text = "+", Dock = DockStyle.Right, Width = 24 };
    private readonly Button _remove = new Button { Text = "-", Dock = DockStyle.Right, Width = 24 };
    private Control _editControl;
    private IQueryEditorAdapter _editorAdapter;
    private IQueryPropertyInfo _propertyInfo;

    public MultipleValueControl()
    {
      _editPanel.Controls.Add(_add);
      _editPanel.Controls.Add(_remove);
      // The Fill list box is added before the Top panel, so the panel is docked first and the list
      // box fills the space that remains.
      Controls.Add(_values);
      Controls.Add(_editPanel);
      _add.Click += (sender, e) => AddValue();
      _remove.Click += (sender, e) =>
      {
        // The selection is copied first, because removing items changes SelectedItems while it
        // would be enumerated.
        List<object> selected = new List<object>();
        foreach (object item in _values.SelectedItems)
        {
          selected.Add(item);
        }
        selected.ForEach(item => _values.Items.Remove(item));
      };
    }

    /// <summary>
    /// The property the values are of.
    /// </summary>
    public IQueryPropertyInfo PropertyInfo
    {
      get { return _propertyInfo; }
      set
      {
        _propertyInfo = value;
        // Both setters rebuild the child control, so it reflects whichever pair is current; no
        // control exists until EditorAdapter is set.
        CreateEditControl();
      }
    }

    /// <summary>
    /// The adapter that edits one value.
    /// </summary>
    public IQueryEditorAdapter EditorAdapter
    {
      get { return _editorAdapter; }
      set
      {
        _editorAdapter = value;
        CreateEditControl();
      }
    }

    /// <summary>
    /// The values listed; set from any collection (a single value is listed alone).
    /// </summary>
    public object Value
    {
      get
      {
        // The getter returns a new list, so changing the returned list does not change the list
        // box.
        List<object> values = new List<object>();
        foreach (object item in _values.Items)
        {
          values.Add(item);
        }
        return values;
      }
      set
      {
        _values.Items.Clear();
        // Null leaves the list empty.
        if (value is ICollection && !(value is string))
        {
          foreach (object item in (ICollection)value)
          {
            _values.Items.Add(item);
          }
        }
        else if (value != null)
        {
          _values.Items.Add(value);
        }
      }
    }

    private void CreateEditControl()
    {
      if (_editControl != null)
      {
        _editPanel.Controls.Remove(_editControl);
        // The old control is removed and disposed before its replacement is made.
        _editControl.Dispose();
        _editControl = null;
      }
      if (_editorAdapter == null)
      {
        return;
      }
      _editControl = CustomEditorAdapter.CreateControl(_editorAdapter, _propertyInfo);
      if (_editControl != null)
      {
        _editControl.Dock = DockStyle.Fill;
        _editPanel.Controls.Add(_editControl);
        // BringToFront puts the child control first in the z-order, so it is docked last and fills
        // the space the buttons leave.
        _editControl.BringToFront();
      }
    }

    private void AddValue()
    {
      // With no adapter, or no control made for it, "+" does nothing.
      if (_editControl == null)
      {
        return;
      }
      object value = CustomEditorAdapter.GetControlValue(_editControl, _editorAdapter, _propertyInfo);
      // When the control yields several values, each one is added unless already listed; for
      // example, adding {A, B} when A is listed adds only B.
      if (value is ICollection && !(value is string))
      {
        foreach (object item in (ICollection)value)
        {
          if (!_values.Items.Contains(item))
          {
            _values.Items.Add(item);
          }
        }
      }
      else if (value != null && !_values.Items.Contains(value))
      {
        _values.Items.Add(value);
      }
    }
  }
}
