using System;

namespace LanneDex.CrossFire.Common.Shared
{
  /// <summary>
  /// Repeatable, so a class can map several query properties to target names.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
  public sealed class QueryPropertyMappingAttribute : Attribute
  {
    private QueryPropertyMappingOptions _mappingOption;
    private string _sourceProperty, _targetProperty;

    #region Constructors

    /// <summary>
    /// Names are stored as given, without validation.
    /// </summary>
    public QueryPropertyMappingAttribute(String propertyName, string targetName, QueryPropertyMappingOptions mapOption)
    {
      _sourceProperty = propertyName;
      _targetProperty = targetName;
      _mappingOption = mapOption;
    }

    #endregion

    #region Properties

    public QueryPropertyMappingOptions MappingOption
    {
      get { return _mappingOption; }
    }

    public string PropertyName
    {
      get { return _sourceProperty; }
    }

    public string TargetName
    {
      get { return _targetProperty; }
    }

    #endregion
  }
}
