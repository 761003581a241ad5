using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
  /// <summary>
  /// Picks the saved query whose results a criterion's value must be within: the queries on the
  /// valid types (on any type when none are given) are offered by name, and the value is the
  /// chosen query's expression.
  /// </summary>
  public class ObjectInQueryControl : UserControl
  {
    private readonly System.Windows.Forms.ComboBox _queries = new System.Windows.Forms.ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
    private List<Type> _validTypes;
    private string _pendingName;

    public ObjectInQueryControl()
    {
      Controls.Add(_queries);
      Height = _queries.Height;
    }

    /// <summary>
    /// The types whose queries are offered; all when null or empty.
    /// </summary>
    public void SetValidTypes(List<Type> validTypes)
    {
      _validTypes = validTypes;
      LoadQueries();
    }

    /// <summary>
    /// The chosen query's expression (named as the query), or null.
    /// </summary>
    public object Value
    {
      get
      {
        LabeledItem item = _queries.SelectedItem as LabeledItem;
        IQuery query = item == null ? null : item.ItemData as IQuery;
        if (query == null || string.IsNullOrEmpty(query.XmlEncodedCriteria))
        {
          return null;
        }
        QueryExpression expression = QueryExpression.XmlDecode(query.XmlEncodedCriteria);
        expression.Name = query.Name;
        return expression;
      }
      set
      {
        QueryExpression expression = value as QueryExpression;
        _pendingName = expression == null ? null : expression.Name;
        SelectPending();
      }
    }

    private void LoadQueries()
    {
      _queries.Items.Clear();
      IDataServiceCollection found = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.Objects.Query), null, null) as IDataServiceCollection;
      if (found != null)
      {
        foreach (IQuery query in found.OfType<IQuery>())
        {
          if (_validTypes == null || _validTypes.Count == 0 || _validTypes.Any(t => t.FullName == query.QueryTargetType))
          {
            _queries.Items.Add(new LabeledItem(query.Name, query));
          }
        }
      }
      SelectPending();
    }

    private void SelectPending()
    {
      _queries.SelectedItem = _queries.Items.Cast<LabeledItem>().FirstOrDefault(item => item.ItemLabel == _pendingName);
    }
  }
}
