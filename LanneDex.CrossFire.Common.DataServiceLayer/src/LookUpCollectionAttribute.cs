using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  /// <summary>Attribute to decorate collection types for all new viewcollection persistence mappings to confiure lookup objects and properties.</summary>
  /// <remarks>Attribute for all viewcollections which get persisted using the new mapping.</remarks>
  [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
  public sealed class LookUpCollectionAttribute : Attribute
  {
    /// <summary>
    /// Values are stored as given, with no checks. Unlike in ChildCollectionAttribute, the ID
    /// arguments are not split on commas, so each holds one name, and ChildObjectType is a Type
    /// rather than a name.
    /// </summary>
    public LookUpCollectionAttribute(Type childObjectType, string parentObjectID, string childObjectID, string childName)
    {
      _childObjectType = childObjectType;
      _parentObjectID = parentObjectID;
      _childObjectID = childObjectID;
      _childName = childName;
    }
    
    private Type _childObjectType;
    private string _childObjectID;
    private string _parentObjectID;
    private string _childName;

    /// <summary>The type (full system name) of the child object for this lookup.</summary>
    public Type ChildObjectType { get { return _childObjectType; } }
    /// <summary>The ID name set on the parent datatype.</summary>
    public string ParentObjectID { get { return _parentObjectID; } }
    /// <summary>The ID name set on the child datatype.</summary>
    public string ChildObjectID { get { return _childObjectID; } }
    /// <summary>The name of the child datatype.</summary>
    public string ChildName { get { return _childName; } }
  }
}
