/*
 * Data-contract attributes that tell a query editor how a property's criteria are edited and
 * rewritten. The abstract QueryValueAdapterAttribute turns type names into types, builds and
 * caches an editor adapter for the selected operator by reflection, can create a custom
 * sub-adapter for the Custom operator, and leaves SubstituteExpression to subclasses.
 * SimpleQueryValueAdapter redirects a criteria expression to persistent field and class names.
 * ObjectNameQueryValueAdapter also pushes a target type into its editor adapter, and
 * ObjectIdQueryValueAdapter also rewrites key fields in the operand. TimeSpanQueryValueAdapter
 * turns times and minute counts into ticks and removes operators it cannot handle. Only the name
 * fields are data members; resolved types and adapters are unserialized caches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{

  #region QueryValueAdapterAttribute

  [DataContract(Namespace = "QueryValueAdapters")]
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
  public abstract class QueryValueAdapterAttribute : Attribute
  {
    #region Fields

    [DataMember]
    private string _propertyTypeName;

    [DataMember]
    private string _editorAdapterTypeName;

    [DataMember]
    private string _customAdapterTypeName;

    /// <summary>
    /// Set by the PropertyType setter and cleared when PropertyTypeName changes.
    /// </summary>
    private Type _propertyType;

    /// <summary>
    /// The cached editor adapter, paired with _queryOperator, the operator it was built for.
    /// </summary>
    private IQueryEditorAdapter _queryEditorAdapter;

    private QueryValueAdapterAttribute _customAdapter;

    //Query operator that was used for last editor adapter it produced
    private QueryOperator _queryOperator = QueryOperator.Undefined;

    #endregion

    #region Properties

    public string PropertyTypeName
    {
      get { return _propertyTypeName; }
      set
      {
        _propertyTypeName = value;
        _propertyType = null;
      }
    }

    public string EditorAdapterTypeName
    {
      get { return _editorAdapterTypeName; }
      set { _editorAdapterTypeName = value; }
    }

    /// <summary>
    /// Hook that lets a subclass choose a different editor type for each operator; this version
    /// ignores the operator.
    /// </summary>
    protected virtual string GetEditorAdapterTypeName(QueryOperator selectedOperator)
    {
      return EditorAdapterTypeName;
    }

    public string CustomAdapterTypeName
    {
      get { return _customAdapterTypeName; }
      set { _customAdapterTypeName = value; }
    }

    public virtual Type PropertyType
    {
      get
      {
        // A type assigned directly wins. Otherwise the name is looked up, but the result is not
        // stored, so each read with only a name set repeats the lookup. The result is null when
        // neither is set.
        var propertyType = _propertyType;

        if ((propertyType == null) && !string.IsNullOrEmpty(PropertyTypeName))
        {
          propertyType = DataUtilities.FindTypeByName(PropertyTypeName);
        }

        return propertyType;
      }

      set
      {
        _propertyType = value;
        // Keeps the serialized name equal to the type's FullName, so the type can be found again
        // from the name; assigning null clears both.
        _propertyTypeName = (value != null)
          ? value.FullName
          : null;
      }
    }

    /// <summary>
    /// Reuses the cached adapter only for the same operator: two calls with one operator return the
    /// same instance, and a call with a different operator builds a new one. If the build returns
    /// null, null is cached and the next call tries again.
    /// </summary>
    public virtual IQueryEditorAdapter GetEditorAdapter(QueryOperator selectedOperator)
    {
      var editorAdapter = _queryEditorAdapter;

      if ((editorAdapter == null) || _queryOperator != selectedOperator)
      {
        editorAdapter = _queryEditorAdapter = GetEditorAdapter(GetEditorAdapterTypeName(selectedOperator), selectedOperator);
      }

      _queryOperator = selectedOperator;

      return editorAdapter;
    }

    /// <summary>
    /// Returns a value only for QueryOperator.Custom. The custom adapter is created once from
    /// CustomAdapterTypeName through TypeManager and then reused. If the created object is not a
    /// QueryValueAdapterAttribute, the cast yields null and creation is tried again on the next
    /// call.
    /// </summary>
    public virtual QueryValueAdapterAttribute GetCustomValueAdapter(QueryOperator queryOperator)
    {
      QueryValueAdapterAttribute result = null;

      if (queryOperator == QueryOperator.Custom)
      {
        if ((_customAdapter == null) && !string.IsNullOrEmpty(CustomAdapterTypeName))
        {
          Type attributeType = TypeManager.Instance[CustomAdapterTypeName];
          _customAdapter = Activator.CreateInstance(attributeType) as QueryValueAdapterAttribute;
        }

        result = _customAdapter;
      }

      return result;
    }

    /// <summary>
    /// When a custom adapter type is named, it returns a new array with Custom appended, so two
    /// operators become three with Custom last. The input array is never modified.
    /// </summary>
    public virtual Enum[] AdjustOperatorList(Enum[] operators)
    {
      Enum[] result = operators;

      if (!string.IsNullOrEmpty(CustomAdapterTypeName))
      {
        List<Enum> adjustedOperators = new List<Enum>(operators);
        adjustedOperators.Add(QueryOperator.Custom);

        result = adjustedOperators.ToArray();
      }

      return result;
    }
    #endregion

    #region Methods

    /// <summary>
    /// Subclasses return the criteria that replace the given expression.
    /// </summary>
    public abstract ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression);

    /// <summary>
    /// Get editor adapter for selected operator
    /// </summary>
    /// <param name="typeName">Editor's adapter type name</param>
    /// <param name="selectedOperator">Selected operator</param>
    /// <returns>Instance of editor adapter</returns>
    public static IQueryEditorAdapter GetEditorAdapter(string typeName, QueryOperator selectedOperator)
    {
      IQueryEditorAdapter result = null;
      var adapterType = DataUtilities.FindTypeByName(typeName);

      if (adapterType != null)
      {
        // A constructor that takes the operator is preferred; otherwise the parameterless
        // constructor is used.
        if (null != adapterType.GetConstructor(new[] { typeof(QueryOperator) }))
        {
          result = Activator.CreateInstance(adapterType, selectedOperator) as IQueryEditorAdapter;
        }
        else
        {
          result = Activator.CreateInstance(adapterType) as IQueryEditorAdapter;
        }

        // For ValueInList, the single-value editor is wrapped in a multi-value adapter found by
        // name, and the inner adapter is passed to its constructor.
        if (selectedOperator == QueryOperator.ValueInList && result != null)
        {
          Type multiEditor = TypeManager.Instance["LanneDex.CrossFire.Client.ClientComponents.Query.MultiValueEditorAdapter"];
          result = Activator.CreateInstance(multiEditor, result) as IQueryEditorAdapter;
        }
      }

      // Null when the type name cannot be found or the instance does not implement
      // IQueryEditorAdapter.
      return result;
    }
    #endregion
  }

  #endregion

  #region SimpleQueryValueAdapter
  [DataContract(Namespace = "QueryValueAdapters")]
  public class SimpleQueryValueAdapter : QueryValueAdapterAttribute
  {
    #region Persistent Properties
    [DataMember]
    private string _persistentPropertyName;
    [DataMember]
    private string _persistentClassTypeName;
    /// <summary>
    /// Unlike PropertyType, the getter below stores the type it looks up, so the lookup runs once
    /// until the name changes.
    /// </summary>
    private Type _persistentClassType;
    #endregion
    #region Properties
    public string PersistentPropertyName
    {
      get { return _persistentPropertyName; }
      set { _persistentPropertyName = value; }
    }

    public string PersistentClassTypeName
    {
      get { return _persistentClassTypeName; }
      set
      {
        _persistentClassTypeName = value;
        _persistentClassType = null;
      }
    }

    public Type PersistentClassType
    {
      get
      {
        var persistentType = _persistentClassType;

        if ((persistentType == null) && !string.IsNullOrEmpty(PersistentClassTypeName))
        {
          persistentType = _persistentClassType = TypeManager.Instance[PersistentClassTypeName];
        }

        return persistentType;
      }

      set
      {
        _persistentClassType = value;
        _persistentClassTypeName = (value != null) ? value.FullName : null;
      }
    }
    #endregion
    #region SubstituteExpression
    public override ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
    {
      // Always returns exactly one criterion.
      var result = new List<CriteriaExpression>(1);
      // With neither persistent name set, the caller's own expression instance is returned.
      // Otherwise a copy is changed, so the input is not touched by these assignments.
      var criteria = expression;

      if (!string.IsNullOrEmpty(PersistentPropertyName) || !string.IsNullOrEmpty(PersistentClassTypeName))
      {
        //It was necessary to substitute field name or class name 

        criteria = new CriteriaExpression(expression);

        if (!string.IsNullOrEmpty(PersistentPropertyName))
        {
          criteria.FieldName = PersistentPropertyName;
        }

        if (!string.IsNullOrEmpty(PersistentClassTypeName))
        {
          // A class name replaces both the criteria type and the table name. For example, with
          // only PersistentPropertyName "Code" set, the copy gets FieldName "Code" and keeps its
          // type and table.
          criteria.CriteriaType = PersistentClassTypeName;
          criteria.TableName = PersistentClassTypeName;
        }
      }

      result.Add(criteria);

      return result;
    }
    #endregion
  }
  #endregion

  #region ObjectNameQueryValueAdapter
  [DataContract(Namespace = "QueryValueAdapters")]
  public class ObjectNameQueryValueAdapter : SimpleQueryValueAdapter
  {
    #region Fields
    [DataMember]
    private string _targetTypeName;
    private Type _targetType;
    #endregion
    #region Constructors

    public ObjectNameQueryValueAdapter()
    {
      // Default editor type; EditorAdapterTypeName can still be reassigned after construction.
      EditorAdapterTypeName = "LanneDex.CrossFire.Client.ClientComponents.Query.AnyNameSelectionEditorAdapter";
    }
    #endregion
    #region Properties

    public string TargetTypeName
    {
      get { return _targetTypeName; }
      set
      {
        _targetTypeName = value;
        _targetType = null;
      }
    }

    public Type TargetType
    {
      get
      {
        var targetType = _targetType;

        if ((targetType == null) && !string.IsNullOrEmpty(TargetTypeName))
        {
          targetType = _targetType = TypeManager.Instance[TargetTypeName];
        }

        return targetType;
      }

      set
      {
        _targetType = value;
        _targetTypeName = (value != null) ? value.FullName : null;
      }
    }
    #endregion
    #region GetEditorAdapter
    /// <summary>
    /// Runs on every call, including when the base returns a cached adapter. When the adapter has a
    /// ChildAdapter property, such as the multi-value wrapper built for ValueInList, the target
    /// type goes to the inner adapter, yet the outer adapter is returned. If no TargetType property
    /// is found, nothing is set.
    /// </summary>
    public override IQueryEditorAdapter GetEditorAdapter(QueryOperator selectedOperator)
    {
      var retVal = base.GetEditorAdapter(selectedOperator);

      if ((retVal != null) && (TargetType != null))
      {
        var editorAdapter = retVal;

        //Check if it's multi value adapter
        var childAdapterProperty = editorAdapter.GetType().GetProperty("ChildAdapter");

        if (childAdapterProperty != null)
        {
          editorAdapter = (childAdapterProperty.GetValue(editorAdapter, null) as IQueryEditorAdapter) ?? editorAdapter;
        }

        var targetTypeProp = editorAdapter.GetType().GetProperty("TargetType");

        if (targetTypeProp != null)
        {
          targetTypeProp.SetValue(editorAdapter, TargetType, null);
        }
      }

      return retVal;
    }
    #endregion
  }

  public class ObjectIdQueryValueAdapter : ObjectNameQueryValueAdapter
  {
    #region Constructors

    public ObjectIdQueryValueAdapter()
    {
      // The base constructor runs first, so this replaces the name-selection editor type it set.
      EditorAdapterTypeName = "LanneDex.CrossFire.Client.ClientComponents.Query.ObjectIdEditorAdapter";
    }
    #endregion
    #region SubstituteExpression
    /// <summary>
    /// After the base substitution, it rewrites the Field of a single QueryObjectKey operand, or of
    /// each key in a collection operand, to PersistentPropertyName. Items that are not keys reach
    /// SubstituteKey as null and are skipped.
    /// </summary>
    public override ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
    {
      var collection = base.SubstituteExpression(expression);

      foreach (CriteriaExpression exp in collection)
      {
        if (exp.Operand is QueryObjectKey)
        {
          SubstituteKey((QueryObjectKey)exp.Operand);
        }
        else
        {
          var operandItems = exp.Operand as System.Collections.ICollection;

          if (operandItems != null)
          {
            foreach (var idKey in operandItems)
            {
              SubstituteKey(idKey as QueryObjectKey);
            }
          }
        }
      }

      return collection;
    }

    private void SubstituteKey(QueryObjectKey key)
    {
      if (key != null)
      {
        key.Field = PersistentPropertyName;
      }
    }
    #endregion
  }
  #endregion

  #region TimeSpanQueryValueAdapter

  [DataContract(Namespace = "QueryValueAdapters")]
  public class TimeSpanQueryValueAdapter : SimpleQueryValueAdapter
  {
    #region SubstituteExpression

    public override ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
    {
      // Works on a copy and converts the operand to ticks before the base applies the persistent
      // names.
      CriteriaExpression criteriaExpression = new CriteriaExpression(expression);

      if (criteriaExpression.Operand is DateTime)
      {
        // Only hours and minutes are kept: 14:35:50 becomes 875 minutes, which is 525,000,000,000
        // ticks.
        var timeSpan = ((DateTime)criteriaExpression.Operand).TimeOfDay;
        criteriaExpression.Operand = (new TimeSpan(timeSpan.Hours, timeSpan.Minutes, 0)).Ticks;
      }
      else if (criteriaExpression.Operand is int)
      {
        // An int is read as minutes, so 90 becomes 54,000,000,000 ticks.
        criteriaExpression.Operand = (new TimeSpan(0, (int)criteriaExpression.Operand, 0)).Ticks;
      }

      return base.SubstituteExpression(criteriaExpression);
    }
    #endregion
    #region AdjustOperatorList

    public override Enum[] AdjustOperatorList(Enum[] operators)
    {
      // Applies the base adjustment first, which may add Custom, and then removes every operator
      // in the list below.
      return base.AdjustOperatorList(operators).Where(oper=>!_unsupportedOperators.Contains(oper)).ToArray();
    }

    private static readonly Enum[] _unsupportedOperators = new Enum[]
    {
      QueryOperator.DateInRange
      , QueryOperator.DateInCustomRange
      , QueryOperator.DateInTimeSpan
      , QueryOperator.ValueInList
      , QueryOperator.ValueNotInList
      , QueryOperator.ObjectInQuery
    };

    #endregion
  }

  #endregion
}
