/*
 * Declares delegate signatures for acquiring, releasing and filtering data service objects. It
 * also declares a struct pairing a property's old and new referenced ID and name with a class
 * type.
 */
using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;

namespace LanneDex.CrossFire.Common.Misc {
  public delegate IDataServiceObject AcquireDataServiceObjectDelegate(Type type);

  public delegate void ReleaseDataServiceObjectDelegate(IDataServiceObject dslObject);

  public delegate bool CacheFilterDelegate(DataServiceObject objToFilter);
  
  /// <summary>
  /// This is a value type with public mutable fields, so each assignment copies it.
  /// </summary>
  public struct ObjectReferencePropertyAuditConvert {
    public String property;
    public Int32 newId;
    public Int32 oldId;
    public Type classType;
    public String newName;
    public String oldName;
  }
}
