using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  /// <summary>Attribute to decorate variables with which indicate that they are part of an n-to-1 relationship.</summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public sealed class PersistentRelationAttribute : Attribute
  {
    private Type _classType;
    private string _property;
    
    /// <summary>Property to retrieve class type.</summary>
    public Type ClassType { get { return _classType; } }
    /// <summary>Property to retrieve property name.</summary>
    public string PropertyName { get { return _property; } }
   
    /// <summary>Attribute constructor.</summary>
    /// <param name="classType">Class type this relationship references.</param>
    /// <param name="propertyName">Property that represent the relation in the 1 (to n) side of the relationship we describe with this attribute.</param>
    public PersistentRelationAttribute(Type classType, string propertyName)
    {
      // PropertyName is a plain string naming a member on ClassType, the 1 side. Renaming that
      // member does not update it; nameof keeps the two in step.
      _classType = classType;
      _property = propertyName;
    }
  }
}
