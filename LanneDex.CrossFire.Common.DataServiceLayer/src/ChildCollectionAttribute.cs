using System;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  /// <summary>Attribute to decorate collection types for all new viewcollection persistence mappings.</summary>
  /// <remarks>Attribute for all viewcollections which get persisted using the new mapping.</remarks>
  [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
  public sealed class ChildCollectionAttribute : Attribute
  {
    /// <summary>Created only because of serialization requirements for client-server communication use.</summary>
    public ChildCollectionAttribute() { }

    /// <summary>
    /// The compiler fills ChildOrder with the source line of the attribute use, so children sort in
    /// declaration order unless a value is given.
    /// </summary>
    public ChildCollectionAttribute(string childObjectType, string parentID, string childID, [CallerLineNumber] int ChildOrder = 0)
    {
      _childObjectType = childObjectType;

      int parentIndex = 0;
      int childIndex = 0;
      
      // This is a plain comma split with no trimming: "A, B" gives "A" and " B". An empty string
      // gives one empty entry, and null throws ArgumentNullException.
      string[] parentIDs = Regex.Split(parentID, ",");
      string[] childIDs = Regex.Split(childID, ",");

      _parentObjectID = new string[parentIDs.GetLength(0)];
      _childObjectID = new string[childIDs.GetLength(0)];

      foreach (string s in parentIDs)
      {
        _parentObjectID[parentIndex++] = s;
      }
      foreach (string s in childIDs)
      {
        _childObjectID[childIndex++] = s;
      }
      
      _access = ChildCollectionAccess.All;

      _childOrder = ChildOrder;
    }

    /// <summary>
    /// ChildOrder is passed on explicitly; otherwise the chained call would receive the line number
    /// of this constructor.
    /// </summary>
    public ChildCollectionAttribute(string childObjectType, string parentID, string childID, ChildCollectionAccess access, [CallerLineNumber] int ChildOrder = 0)
      : this(childObjectType, parentID, childID, ChildOrder)
    {
      _access = access;
    }

    private int _childOrder;
    /// <summary>Sets the child collection's order, default is the code line number.</summary>
    public int ChildOrder { get { return _childOrder; } set { _childOrder = value; } }

    private string _childObjectType;
    /// <summary>Type (system) name of the child.</summary>
    public string ChildObjectType { get { return _childObjectType; } }
    private string[] _parentObjectID;
    /// <summary>Defines the properties on the parent to look up child data.</summary>
    public string[] ParentObjectID { get { return _parentObjectID; } }
    private string[] _childObjectID;
    /// <summary>Defines the properties on the child to look up child data.</summary>
    public string[] ChildObjectID { get { return _childObjectID; } }

    public bool IsReportable 
    { 
      get 
      {
        // True when any bit of the flag is set. The parameterless constructor leaves Access at
        // zero, so all four checks are false.
        return (_access & ChildCollectionAccess.Reportable) > 0;
      } 
    }
    public bool IsExportable
    {
      get
      {
        return (_access & ChildCollectionAccess.Exportable) > 0;
      }
    }
    public bool IsImportable
    {
      get
      {
        return (_access & ChildCollectionAccess.Importable) > 0;
      }
    }
    public bool IsSearchable
    {
      get
      {
        return (_access & ChildCollectionAccess.Searchable) > 0;
      }
    }
    public ChildCollectionAccess Access { get { return _access; } }
    private ChildCollectionAccess _access;
  }
}
