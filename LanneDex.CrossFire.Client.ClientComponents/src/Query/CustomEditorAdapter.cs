/*
 * Builds, configures and reads the WinForms controls that edit the operand of one query criterion,
 * and converts what they hold before it is stored in a CriteriaExpression. CustomEditorAdapter
 * settles two things at construction: which control type to create and the name of the property
 * that carries its value. A UserInterfaceProperty can supply either one, and per-adapter defaults
 * fill the gaps. The static CreateControl instantiates EditControlType and passes the new control
 * to AdjustEditControl. GetControlValue and SetControlValue move values through the named property
 * by reflection, and GetControlValue also runs ConvertValueType. When no adapter is given,
 * DefaultEditorAdapter picks an enum, bool or date adapter from the property's type and forwards
 * its calls to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using System.ComponentModel;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;


namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
  /// <summary>
  /// Base for every concrete adapter below. Subclasses override AdjustEditControl and
  /// ConvertValueType to set up their own control and to shape the operand it produces.
  /// </summary>
  public abstract class CustomEditorAdapter : IQueryEditorAdapter
  {
    private Type _editorType; // the real type of the editing control
    private string _editorBindingPropertyName; // the property that sets or gets the value from the editing control
    /// <summary>
    /// Only read through CurrentOperator; several subclasses turn on multi-select when this is
    /// ValueInList or ValueNotInList.
    /// </summary>
    private QueryOperator _currentOperator;

    /// <summary>
    /// The type and the binding name fall back to the defaults independently. A
    /// UserInterfaceProperty whose ControlType resolves but whose ControlBindingProperty is empty
    /// keeps the resolved type with the default name, such as "Text". If the property is null or
    /// the type name cannot be found, defEditorType is used.
    /// </summary>
    public CustomEditorAdapter(QueryOperator currentOperator,UserInterfaceProperty userInterfaceProperty,Type defEditorType,string defBindingProperty)
    {
      _currentOperator = currentOperator;

      if (userInterfaceProperty != null)
      {
        _editorType = DataUtilities.FindTypeByName(userInterfaceProperty.ControlType);
        _editorBindingPropertyName = userInterfaceProperty.ControlBindingProperty;
      }

      if (_editorType == null)
      {
        _editorType =  defEditorType;
      }

      if (string.IsNullOrEmpty(_editorBindingPropertyName))
      {
        _editorBindingPropertyName = defBindingProperty;
      }
    }

    protected QueryOperator CurrentOperator
    {
      get 
      { 
        return _currentOperator; 
      }
    }

    public virtual string EditControlBindingProperty
    {
      get { return _editorBindingPropertyName; }
    }

    public virtual System.Type EditControlType
    {
      get { return _editorType; }
    }
    

    /// <summary>
    /// Only controls that implement IPropertyEditorControl are touched; they receive the property's
    /// PropertyDescriptor, and any other control is left as created.
    /// </summary>
    public virtual void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
    {
      if (editControl is IPropertyEditorControl)
      {
        AdjustEditControl((IPropertyEditorControl)editControl, queryPropertyInfo.GetPropertyDescriptor());
      }
    }

    /// <summary>
    /// Tolerates null so callers can pass a failed cast straight through.
    /// </summary>
    protected void AdjustEditControl(IPropertyEditorControl editControl, PropertyDescriptor property)
    {
      if (editControl != null)
      {
        editControl.AdjustControl(property);
      }
    }

    /// <summary>
    /// IsNULL and IsNotNULL take no value, so their operand is blanked to an empty string. In-list
    /// operands and null operands are left as they are, and anything else goes through the virtual
    /// ConvertValueType, so a subclass's conversion applies here too.
    /// </summary>
    public virtual void AdjustExpression(CriteriaExpression expression, IQueryPropertyInfo queryPropertyInfo)
    {
      if ((expression.Operator == QueryOperator.IsNotNULL) || (expression.Operator == QueryOperator.IsNULL))
      {
        expression.Operand = "";
      }
      else
      {
        if ((expression.Operator != QueryOperator.ValueInList) && (expression.Operator != QueryOperator.ValueNotInList) && (expression.Operand != null))
        {
          expression.Operand = ConvertValueType(queryPropertyInfo,expression.Operand);
        }
      }
    }

    /// <summary>
    /// Default conversion targets the queried property's own type, for example text typed for an
    /// integer property becomes a number of that type.
    /// </summary>
    public virtual object ConvertValueType(IQueryPropertyInfo queryPropertyInfo,object value)
    {
      return Utilities.ConvertValueType(queryPropertyInfo.PropertyType, value);
    }

    /// <summary>
    /// A null adapter is replaced by a DefaultEditorAdapter built from the property info, so every
    /// call ends with a configured control. The type is created through its parameterless
    /// constructor.
    /// </summary>
    public static Control CreateControl(IQueryEditorAdapter adapter, IQueryPropertyInfo queryPropertyInfo) 
    {
      Control retControl = null;

      if (adapter == null)
      {
        adapter = new DefaultEditorAdapter(queryPropertyInfo);
      }

      // EditControlType is virtual, so subclasses that override it, such as the object-selection
      // adapters, decide the control here rather than the constructor defaults. If the created
      // object is not a Control, null goes on to AdjustEditControl and is returned.
      retControl = System.Activator.CreateInstance(adapter.EditControlType) as Control;

      adapter.AdjustEditControl(retControl, queryPropertyInfo);
      
      return retControl;
    }

    /// <summary>
    /// The property is looked up by name on the control's runtime type. If no such property exists,
    /// the result is null, and null is returned without conversion, so converters never receive
    /// null from this path.
    /// </summary>
    public static object GetControlValue(Control editControl,IQueryEditorAdapter adapter,IQueryPropertyInfo queryPropertyInfo)
    {
      object retValue = null;

      PropertyInfo pi = editControl.GetType().GetProperty(adapter.EditControlBindingProperty);
    
      if (pi != null)
      {
        retValue = pi.GetValue(editControl, null);
      }

      if (retValue != null)
      {
        retValue = adapter.ConvertValueType(queryPropertyInfo,retValue);
      }

      return retValue;
    }

    /// <summary>
    /// The value is written without any conversion, and a control lacking the binding property is
    /// silently left unchanged.
    /// </summary>
    public static void SetControlValue(Control editControl,IQueryEditorAdapter adapter,object value)
    {
      PropertyInfo pi = editControl.GetType().GetProperty(adapter.EditControlBindingProperty);
    
      if (pi != null)
      {
        pi.SetValue(editControl, value, null);
      }
    }
  }



  /// <summary>
  /// Forwards every member to one CustomEditorAdapter, so a subclass can override a single member
  /// and reach the inner adapter through WrappedAdapter for the rest.
  /// </summary>
  public class WrappedEditorAdapter : IQueryEditorAdapter
  {
    private CustomEditorAdapter _adapter;

    public WrappedEditorAdapter(CustomEditorAdapter adapter)
    {
      _adapter = adapter;
    }

    protected CustomEditorAdapter WrappedAdapter
    {
      get { return _adapter; }
    }

    public virtual string EditControlBindingProperty
    {
      get { return _adapter.EditControlBindingProperty; }
    }

    public virtual System.Type EditControlType
    {
      get { return _adapter.EditControlType; }
    }

    public virtual void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
    {
      _adapter.AdjustEditControl(editControl, queryPropertyInfo);
    }

    public virtual void AdjustExpression(CriteriaExpression expression, IQueryPropertyInfo queryPropertyInfo)
    {
      _adapter.AdjustExpression(expression, queryPropertyInfo);
    }

    public virtual object ConvertValueType(IQueryPropertyInfo queryPropertyInfo, object value)
    {
      return _adapter.ConvertValueType(queryPropertyInfo, value);
    }
  }



  // for strings
  public class TextAdapter : CustomEditorAdapter
  {
    /// <summary>
    /// Always a library TextBox bound on Text with no operator, because no UserInterfaceProperty is
    /// passed to override it.
    /// </summary>
    public TextAdapter() : base(QueryOperator.Undefined,null,typeof(ControlLibrary.TextBox),"Text")
    {

    }  
  }

  // this class will be used to edit an enumerated property- Enum names will be used as
  // value
  public class EnumEditorAdapter : CustomEditorAdapter
  {
    /// <summary>
    /// Null when the public constructor is used; AdjustEditControl then falls back to the queried
    /// property's type.
    /// </summary>
    private Type _enumType;
    /// <summary>
    /// Type handed to EnumDataSource alongside the enum type; null falls back to the property's
    /// ReflectedType.
    /// </summary>
    private Type _resourceOwnerType;

    public EnumEditorAdapter() : base(QueryOperator.Undefined,null,typeof(ControlLibrary.ComboBox),"SelectedItem")
    {
    }

    internal EnumEditorAdapter(Type enumType,Type resourceOwnerType,UserInterfaceProperty userInterface) : base(QueryOperator.Undefined,userInterface,typeof(ControlLibrary.ComboBox),"SelectedItem")
    {
      _enumType = enumType;
      // Without an explicit owner, the enum type itself is used.
      _resourceOwnerType = resourceOwnerType ?? _enumType;
    }

    /// <summary>
    /// Lists the enum values from EnumDataSource in a drop-down. DropDownList stops free text from
    /// being typed, and Sorted is false so items stay in the source's order. Controls that are not
    /// a ComboBox are ignored.
    /// </summary>
    public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
    {
      System.Windows.Forms.ComboBox combo = editControl as System.Windows.Forms.ComboBox;

      if (combo != null)
      {
        EnumDataSource source = new EnumDataSource(_enumType ?? queryPropertyInfo.PropertyType,_resourceOwnerType ?? queryPropertyInfo.ReflectedType);

        combo.DropDownStyle = ComboBoxStyle.DropDownList;
        combo.Sorted = false;

        combo.Items.AddRange(source.ToArray());

        // Only the library ComboBox has AutoSetDropDownWidth; a plain WinForms ComboBox skips this
        // step.
        if (editControl is ControlLibrary.ComboBox)
        {
          ((ControlLibrary.ComboBox)editControl).AutoSetDropDownWidth = true;
        }
      }
    }


    /// <summary>
    /// Unlike the base, the operand is neither converted nor blanked, even for IsNULL or IsNotNULL.
    /// </summary>
    public override void AdjustExpression(CriteriaExpression expression, IQueryPropertyInfo queryPropertyInfo)
    {
      // nothing to do, already set
    }


    /// <summary>
    /// A LabeledItem is unwrapped to its ItemData. Any other value, including null, is returned
    /// unchanged rather than converted to the property type.
    /// </summary>
    public override object ConvertValueType(IQueryPropertyInfo queryPropertyInfo,object value)
    {
      if (!(value is LabeledItem))
      {
        return value;
      }

      return ((LabeledItem)value).ItemData;
    }
  }
  // this class will be used to select a name from any class
  // the name will be used as a primitive (not a query node) part of the query
  // ex. Person Name = SomeName
  public partial class NameSelectionEditorAdapter : CustomEditorAdapter
  {
    /// <summary>
    /// The selector lists objects of the class that declares the property, and allows several picks
    /// only for the in-list operators.
    /// </summary>
    public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
    {
      ObjectSelectionControl sc = editControl as ObjectSelectionControl;

      if (sc !=null)
      {
        sc.SelectedType = queryPropertyInfo.ReflectedType;
        sc.AllowMultiSelect = (CurrentOperator == QueryOperator.ValueInList) || (CurrentOperator == QueryOperator.ValueNotInList);
      }
    }
  }

  // this class will be used to select a name from any class
  // the name will be used as a primitive (not a query node) part of the query
  // ex. Person Name = SomeName
  public class AnyNameSelectionEditorAdapter : NameSelectionEditorAdapter
  {
    /// <summary>
    /// Assigned after construction through TargetType; AdjustEditControl uses it as the selector's
    /// type.
    /// </summary>
    private Type _targetType;
    /// <summary>
    /// Stays null when no valid types were given, and the null is still passed to SetValidTypes.
    /// </summary>
    private List<Type> _validTypes;
    
    public AnyNameSelectionEditorAdapter(QueryOperator currentOperator) : base(currentOperator)
    {

    }

    public AnyNameSelectionEditorAdapter(QueryOperator currentOperator,IEnumerable<Type> validTypes) : base(currentOperator)
    {
      if (validTypes != null)
      {
        // Copies the sequence, so later changes to the caller's collection do not reach the
        // selector.
        _validTypes = new List<Type>(validTypes);
      }
    }

    public Type TargetType
    {
      get
      {
        return _targetType;
      }
      set
      {
        _targetType = value;
      }
    }

    /// <summary>
    /// Unlike the base adapter, the selector type comes from TargetType, not from the property's
    /// declaring class, and NoFilter is switched on along with the stored valid types.
    /// </summary>
    public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
    {
      ObjectSelectionControl osc = editControl as ObjectSelectionControl;

      if (osc != null)
      {
        osc.AllowMultiSelect = (CurrentOperator == QueryOperator.ValueInList) || (CurrentOperator == QueryOperator.ValueNotInList);
        osc.NoFilter = true;
        osc.SetValidTypes(_validTypes);
        osc.SelectedType = TargetType;
      }
    }
  }
  // this class will be used for reference properties
  // it allows the user to select an object based on a certain field
  // the object ID of the object will be used as operand
  // ex. Door Reader In = SomeReader
  public partial class ObjectIdEditorAdapter : CustomEditorAdapter
  {
    /// <summary>
    /// Supplies both the key's ClassType name and, for non-ObjectID properties, the selector's
    /// type.
    /// </summary>
    private Type _targetType;
    public Type TargetType
    {
      get { return _targetType; }
      set { _targetType = value; }
    }

    /// <summary>
    /// Ignores whatever the constructor resolved, so the control is always an
    /// ObjectSelectionControl.
    /// </summary>
    public override Type EditControlType
    {
      get
      {
        return typeof(ObjectSelectionControl);
      }
    }

    /// <summary>
    /// Nothing is configured without property info. The key names the queried property and
    /// TargetType's full name. For a property called "ObjectID" the selector lists the declaring
    /// class; for a property such as "Reader", it lists TargetType.
    /// </summary>
    public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
    {
      ObjectSelectionControl sc = editControl as ObjectSelectionControl;

      if (queryPropertyInfo != null)
      {
        QueryObjectKey selectedItem = new QueryObjectKey();
        selectedItem.Field = queryPropertyInfo.PropertyName;
        selectedItem.ClassType = TargetType !=null ? TargetType.FullName : null;
        selectedItem.QueryType = QueryObjectType.Normal;

        if (sc != null)
        {
          sc.SelectedQueryKey = selectedItem;
          sc.SelectedType = selectedItem.Field == "ObjectID" ? queryPropertyInfo.ReflectedType : TargetType;
          sc.EnableNameEditing = false;
          sc.AllowMultiSelect = (CurrentOperator == QueryOperator.ValueInList) || (CurrentOperator == QueryOperator.ValueNotInList);
        }
      }
    }

    /// <summary>
    /// Keys are reset to Normal with ClassField cleared, changing the caller's object in place. An
    /// Index of 0 counts as no selection and yields null. Values that are not keys use the base
    /// conversion.
    /// </summary>
    public override object ConvertValueType(IQueryPropertyInfo queryPropertyInfo,object value)
    {
      if (value is QueryObjectKey)
      {
        QueryObjectKey k = value as QueryObjectKey;
        k.QueryType = QueryObjectType.Normal;
        k.ClassField = null;


        if(k.Index == 0)
        {
          value = null;
        }
      }
      else
      {
        value = base.ConvertValueType(queryPropertyInfo, value);
      }

      return value;
    }
  }
  // this class will be used for reference properties
  // it allows the user to select an object based on a certain field
  // the GUID of the object will be used as operand
  // ex. Door Reader In = SomeReader
  public partial class GuidEditorAdapter : CustomEditorAdapter
  {
    /// <summary>
    /// Null unless supplied; passed as-is to SetValidTypes.
    /// </summary>
    private List<Type> _validTypes;
    
    public GuidEditorAdapter(QueryOperator currentOperator,IEnumerable<Type> validTypes) : this(currentOperator)
    {
      if (validTypes != null)
      {
        _validTypes = new List<Type>(validTypes);
      }
    }

    public override Type EditControlType
    {
      get
      {
        return typeof(ObjectSelectionControl);
      }
    }

    /// <summary>
    /// The key is marked GUID with ClassField "any" and no class type. The selector lists the
    /// declaring class only when the property itself is named "GUID"; otherwise SelectedType is
    /// null and NoFilter with the valid types governs what can be chosen.
    /// </summary>
    public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
    {
      ObjectSelectionControl sc = editControl as ObjectSelectionControl;

      if (queryPropertyInfo != null)
      {
        QueryObjectKey selectedItem = new QueryObjectKey();
        selectedItem.ClassField = "any";
        selectedItem.Field = queryPropertyInfo.PropertyName;
        selectedItem.ClassType = null;
        selectedItem.QueryType = QueryObjectType.GUID;

        if (sc != null)
        {
          sc.NoFilter = true;
          sc.SetValidTypes(_validTypes);
          sc.SelectedQueryKey = selectedItem;
          sc.SelectedType = selectedItem.Field == "GUID" ? queryPropertyInfo.ReflectedType : null;
          sc.EnableNameEditing = false;
          sc.AllowMultiSelect = (CurrentOperator == QueryOperator.ValueInList) || (CurrentOperator == QueryOperator.ValueNotInList);
        }
      }
    }

    /// <summary>
    /// Keys are reset to GUID with ClassField cleared, in place. A key without a Guid value yields
    /// null. Other values use the base conversion.
    /// </summary>
    public override object ConvertValueType(IQueryPropertyInfo queryPropertyInfo,object value)
    {
      if (value is QueryObjectKey)
      {
        QueryObjectKey k = value as QueryObjectKey;
        k.QueryType = QueryObjectType.GUID;
        k.ClassField = null;


        if(k.Guid.HasValue == false)
        {
          value = null;
        }
      }
      else
      {
        value = base.ConvertValueType(queryPropertyInfo, value);
      }

      return value;
    }
  }
  /// <summary>
  /// This class will be used to edit IN and NOT IN expressions
  /// </summary>
  public class MultiValueEditorAdapter : CustomEditorAdapter
  {
    /// <summary>
    /// Handed to the multi-value control, which uses it to edit each entry of the list.
    /// </summary>
    IQueryEditorAdapter _childAdapter;

    /// <summary>
    /// The operator is fixed to ValueInList even when used for NOT IN, so CurrentOperator reads
    /// ValueInList here.
    /// </summary>
    public MultiValueEditorAdapter(IQueryEditorAdapter childAdapter) :
      base(QueryOperator.ValueInList,null,typeof(MultipleValueControl),"Value")
    {
      _childAdapter = childAdapter;
    }

    public IQueryEditorAdapter ChildAdapter
    {
      get
      {
        return _childAdapter;
      }
    }

    /// <summary>
    /// Gives the control the property info and the child adapter; other control types are left
    /// alone.
    /// </summary>
    public override void AdjustEditControl(Control editControl,IQueryPropertyInfo queryPropertyInfo)
    {
      MultipleValueControl c = editControl as MultipleValueControl;  


      if(c !=null)
      {
        c.PropertyInfo = queryPropertyInfo;
        c.EditorAdapter = _childAdapter;
      }
    }

    /// <summary>
    /// An empty collection becomes null so an empty list is treated as no value. Non-empty
    /// collections and non-collections pass through with no per-item conversion here.
    /// </summary>
    public override object ConvertValueType(IQueryPropertyInfo queryPropertyInfo,object value)
    {
      if (value is ICollection)
      {
        if (((ICollection)value).Count == 0)
        {
          value = null;
        }
      }

      return value;
    }
  }


  /// <summary>
  /// this class will be used to edit properties of object whose values are expected to be within
  /// the values of an independent query 
  /// Ex. Door.Name : DoorModel Within (Query of specific DoorModel)
  /// </summary>
  public class ObjectInQueryEditorAdapter : CustomEditorAdapter
  {
    /// <summary>
    /// Null unless supplied; passed to the control's SetValidTypes.
    /// </summary>
    private List<Type> _validTypes;
    
    public ObjectInQueryEditorAdapter(QueryOperator currentOperator,IEnumerable<Type> validTypes) : this(currentOperator)
    {
      if (validTypes != null)
      {
        _validTypes = new List<Type>(validTypes);
      }
    }

    /// <summary>
    /// No default type is passed because EditControlType always returns ObjectInQueryControl.
    /// </summary>
    public ObjectInQueryEditorAdapter(QueryOperator currentOperator) :  base(currentOperator,null,null,"Value")
    {
      // nothing to do
    }

    public override Type EditControlType
    {
      get
      {
        return typeof(ObjectInQueryControl);
      }
    }

    public override void AdjustEditControl(Control editControl,IQueryPropertyInfo queryPropertyInfo)
    {
      ObjectInQueryControl c = editControl as ObjectInQueryControl;  


      // Valid types are applied only when both property info and the expected control are present.
      if ((queryPropertyInfo !=null) && (c !=null))
      {
        c.SetValidTypes(_validTypes);
      }
    }

    /// <summary>
    /// Behaves exactly like the base: nulls blanked, in-list operands kept, others converted.
    /// </summary>
    public override void AdjustExpression(CriteriaExpression expression, IQueryPropertyInfo queryPropertyInfo)
    {
      base.AdjustExpression(expression, queryPropertyInfo);
    }

    /// <summary>
    /// A nested QueryExpression is the operand itself and is kept intact; only plain values are
    /// converted to the property type.
    /// </summary>
    public override object ConvertValueType(IQueryPropertyInfo queryPropertyInfo,object value)
    {
      if (!(value is QueryExpression))
      {
        value = base.ConvertValueType(queryPropertyInfo, value);
      }

      return value;
    }
  }
 
  /// <summary>
  /// This represents a generic query editor adapter
  /// This editor adapter checks the associated property hints and property type
  /// in order to determine the right editor class to use when editing specific properties
  /// This editor will use a standard editor 
  /// for the corresponding property type/
  /// If a user interface attribute available, it will use as the user interface specifier
  /// </summary>
  class DefaultEditorAdapter : CustomEditorAdapter
  {
    private IQueryPropertyInfo _queryPropertyInfo;
    /// <summary>
    /// Null when the property needs no specialized adapter; every override then falls back to base
    /// behavior.
    /// </summary>
    private IQueryEditorAdapter _wrappedAdapter;

    /// <summary>
    /// The base receives any UserInterfaceProperty found on the property's attributes, with TextBox
    /// and "Text" as defaults.
    /// </summary>
    internal DefaultEditorAdapter(IQueryPropertyInfo queryPropertyInfo) : base(QueryOperator.Undefined,queryPropertyInfo.Attributes !=null ? DataUtilities.FindAttribute<UserInterfaceProperty>(queryPropertyInfo.Attributes) : null,typeof(ControlLibrary.TextBox),"Text")
    {
      _queryPropertyInfo = queryPropertyInfo;

      // The same UserInterfaceProperty is looked up again so the specialized adapter honors it
      // too.
      UserInterfaceProperty ui = null;
      
      if (_queryPropertyInfo.Attributes !=null)
      {
        ui = DataUtilities.FindAttribute<UserInterfaceProperty>(_queryPropertyInfo.Attributes);
      }
      
      Type type =_queryPropertyInfo.PropertyType;
      
      // Checked in order: enum first, then bool, then DateTime. EditControlType still returns the
      // base type at this point because _wrappedAdapter is null, so a UI-specified CheckBox or
      // DateTimePicker also selects the matching adapter. For example, an int property whose UI
      // control resolves to a CheckBox subclass gets a BoolEditorAdapter.
      if (Utilities.IsEnum(type))
      {
        _wrappedAdapter = new EnumEditorAdapter(_queryPropertyInfo.PropertyType,_queryPropertyInfo.ReflectedType,ui);
      }
      else
      {
        if ((type ==typeof(bool)) || (type == typeof(System.Boolean)) ||  (typeof(System.Windows.Forms.CheckBox).IsAssignableFrom(EditControlType)))
        {
          _wrappedAdapter = new BoolEditorAdapter(ui);
        }
        else
        {
          if ( type == typeof(System.DateTime) || typeof(System.Windows.Forms.DateTimePicker).IsAssignableFrom(EditControlType))
          {
            _wrappedAdapter = new DateTimeEditorAdapter(ui);
          }
        }
      }
    }


    /// <summary>
    /// Defers to the wrapped adapter so CreateControl and the value helpers use its binding name.
    /// </summary>
    public override string EditControlBindingProperty
    {
      get 
      { 
        return _wrappedAdapter ==null ? base.EditControlBindingProperty : _wrappedAdapter.EditControlBindingProperty; 
      }
    }

    /// <summary>
    /// Defers to the wrapped adapter's control type, such as ComboBox for enums.
    /// </summary>
    public override System.Type EditControlType
    {
      get 
      { 
        return _wrappedAdapter ==null ? base.EditControlType : _wrappedAdapter.EditControlType; 
      }
    }

    /// <summary>
    /// Without a wrapped adapter, a TrackBar takes its bounds from a
    /// ControlIntegerRangeValidationAttribute and starts at the minimum; with no attribute it stays
    /// at its defaults. Other controls go to the base.
    /// </summary>
    public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
    {
      if (_wrappedAdapter != null)
      {
        _wrappedAdapter.AdjustEditControl(editControl,queryPropertyInfo);
      }
      else
      {
        if (editControl is System.Windows.Forms.TrackBar)
        {
          System.Windows.Forms.TrackBar bar = (System.Windows.Forms.TrackBar)editControl;

          ControlIntegerRangeValidationAttribute range = DataUtilities.FindAttribute<ControlIntegerRangeValidationAttribute>(queryPropertyInfo.Attributes);

          if (range !=null)
          {
            // Range bounds are cast to int, since TrackBar's bounds are int.
            bar.Minimum = (int)range.Minimum;
            bar.Maximum = (int)range.Maximum;
            bar.Value = (int)range.Minimum;
          }


        }
        else
        {
          base.AdjustEditControl(editControl, queryPropertyInfo);
        }
      }
    }

    /// <summary>
    /// Forwards to the wrapped adapter so, for example, enum operands keep the EnumEditorAdapter's
    /// no-op behavior.
    /// </summary>
    public override void AdjustExpression(CriteriaExpression expression, IQueryPropertyInfo queryPropertyInfo)
    {
      if (_wrappedAdapter != null)
      {
        _wrappedAdapter.AdjustExpression(expression,queryPropertyInfo);
      }
      else
      {
        base.AdjustExpression(expression, queryPropertyInfo);
      }
    }

    public override object ConvertValueType(IQueryPropertyInfo queryPropertyInfo,object value)
    {
      // When a wrapped adapter exists, its own ConvertValueType is used; otherwise the base
      // conversion runs.
      object retValue = _wrappedAdapter != null ? _wrappedAdapter.ConvertValueType(queryPropertyInfo,value) : base.ConvertValueType(queryPropertyInfo,value);

      // The range check applies only to primitive types whose name starts with "int", such as
      // Int16, Int32 and Int64; UInt types start with "uint" and are skipped. With a range of 1 to
      // 10, a result of 15 parses, exceeds the maximum and throws with the original input in the
      // message. Text that does not parse as a long skips the check.
      if ((retValue != null) && queryPropertyInfo.PropertyType.IsPrimitive && queryPropertyInfo.PropertyType.Name.ToLower().StartsWith("int"))
      {
        long check = 0;

        if (long.TryParse(retValue.ToString(),out check))
        {
          ControlIntegerRangeValidationAttribute range = DataUtilities.FindAttribute<ControlIntegerRangeValidationAttribute>(queryPropertyInfo.Attributes);

          if (range !=null)
          {
            if ((check < range.Minimum) || (check > range.Maximum))
            {
              throw new Exception(string.Format(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.QryValueRangeError,value,range.Minimum,range.Maximum));
            }
          }
        }
      }

      return retValue;
    }
  }

  /// <summary>
  /// This adapter class will be used to display checkbox for Boolean properties
  /// A check box may display 3 values (true,false,unknown)
  /// In this case we will always assume Unknown when the control does not have a check
  /// </summary>
  class BoolEditorAdapter : CustomEditorAdapter
  {
    /// <summary>
    /// Uses a library CheckBox bound on Checked unless the UserInterfaceProperty names another
    /// control or binding.
    /// </summary>
    internal BoolEditorAdapter(UserInterfaceProperty userInterfaceProperty) : base(QueryOperator.Undefined,userInterfaceProperty,typeof(ControlLibrary.CheckBox),"Checked")
    {

    }

    /// <summary>
    /// The box is centered and three-state and starts indeterminate, so no value is set until the
    /// user clicks. Controls that are not a CheckBox are left unchanged.
    /// </summary>
    public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
    {
      if (editControl is System.Windows.Forms.CheckBox)
      {
        System.Windows.Forms.CheckBox c = (System.Windows.Forms.CheckBox)editControl;

        c.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
        c.ThreeState = true;
        c.CheckState = CheckState.Indeterminate;
      }

    }
  }


}
