using System;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
  /// <summary>
  /// Class describing the atribute indication wich import source object uses which import type object
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class ImportSourceReferenceAttribute : Attribute
  {
    /// <summary>
    /// Holds a full type name so a reference can be declared by string or by Type; both
    /// constructors reduce to the same form.
    /// </summary>
    private string _importSourceTypeName;
    
    /// <summary>
    /// Constructor of ImportSourceReferenceAttribute
    /// </summary>
    /// <param name="importSourceTypeName">full type name of ImportType referenced by ImportSource</param>
    public ImportSourceReferenceAttribute(string importSourceTypeName)
    {
      _importSourceTypeName = importSourceTypeName;
    }
    
    /// <summary>
    /// Constructor of ImportSourceReferenceAttribute
    /// </summary>
    /// <param name="importSourceType">ImportType referenced by ImportSource</param>
    public ImportSourceReferenceAttribute(Type importSourceType)
    {
      _importSourceTypeName = importSourceType.FullName;
    }
    
    /// <summary>
    /// Determines if ImportSource type references given ImportType type
    /// </summary>
    public bool IsTypeReferenced(Type importSourceType)
    {
      // Ordinal comparison of full names, so a type with the same name from another assembly also
      // matches.
      return importSourceType.FullName == _importSourceTypeName;
    }
  }
}
