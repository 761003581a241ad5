using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjects
{
  /// <summary>
  /// Base object for a CAC download object List, handles all generic properties and operations common between Group, APL, AP and ACU download objects
  /// </summary>
  public abstract class DownloadBase : INumber
  {
    /// <summary>
    /// Enabled flag to track whether the specified item should be downloaded or not
    /// </summary>
    [CLSCompliant(false)]
    protected bool _enabledFlag;
    /// <summary>
    /// Deleted flag to track whether the specified item has been deleted
    /// </summary>
    [CLSCompliant(false)]
    protected bool _deletedFlag;
    /// <summary>
    /// Number used to logically arrange the items for download (typically according to a tree structure)
    /// </summary>
    [CLSCompliant(false)]
    protected int _number;
    /// <summary>
    /// Type of the object being downloaded
    /// </summary>
    [CLSCompliant(false)]
    protected Type _classType;
    /// <summary>
    /// Backup object name
    /// </summary>
    [CLSCompliant(false)]
    protected string _objectName;
    /// <summary>
    /// Object Id
    /// </summary>
    [CLSCompliant(false)]
    protected int _objectId;
    /// <summary>
    /// Object key
    /// </summary>
    [CLSCompliant(false)]
    protected ObjectKey _objectKey;
    /// <summary>
    /// Object GUID
    /// </summary>
    [CLSCompliant(false)]
    protected Guid _objectGuid;

    /// <summary>
    /// Returns whether specified item should be downloaded or not
    /// </summary>
    ///<remarks>Be sure to use IsEnabled, rather than EnabledFlag when checking whether the specified item should be downloaded as IsEnabled will also check for the deleted flag</remarks> 
    public virtual bool IsEnabled
    {
      get
      {
        // An item is enabled only when its enabled flag is set and it is not deleted; setting true
        // on a deleted item still reads back false.
        return _enabledFlag && !_deletedFlag;
      }
      set
      {
        // The setter writes only the enabled flag and leaves the deleted flag alone, so the getter
        // may not return what was just set.
        _enabledFlag = value;
      }
    }

    /// <summary>
    /// Returns the "download tree view" sequence number
    /// </summary>
    /// <value></value>
    public virtual int Number
    {
      get
      {
        return _number;
      }
      set
      {
        _number = value;
      }
    }

    /// <summary>
    /// Gets the object GUID.
    /// This is used to enable the specified object to be removed from the download list should the object be deleted.
    /// </summary>
    /// <value>The object GUID.</value>
    public virtual Guid ObjectGuid
    {
      get
      {
        return _objectGuid;
      }
      set
      {
        _objectGuid = value;
      }
    }

    /// <summary>
    /// Returns whether specified item has been deleted
    /// </summary>
    public virtual bool DeletedFlag
    {
      get
      {
        return _deletedFlag;
      }
      set
      {
        // Setting this true makes IsEnabled return false regardless of the enabled flag.
        _deletedFlag = value;
      }
    }

    /// <summary>
    /// The type of the object being downloaded
    /// </summary>
    public virtual Type ClassType
    {
      get
      {
        return _classType;
      }
      set
      {
        _classType = value;
      }
    }

    /// <summary>
    /// Return the ObjectKey for the downloaded Object
    /// </summary>
    /// <value></value>
    public virtual ObjectKey TheObjectKey
    {
      get
      {
        return _objectKey;
      }
      set
      {
        _objectKey = value;
      }
    }

    /// <summary>
    /// Property get/set allows a backup file to be created in which a meaningful name is stored with the download object. 
    /// </summary>
    /// <value>Object name - usually the objects' name</value>
    public String ObjectName
    {
      // Unlike the other members, ObjectName is not virtual and cannot be overridden.
      get
      {
        return _objectName;
      }
      set
      {
        _objectName = value;
      }
    }

    /// <summary>
    /// For the backup file, stores the object Id with the download object
    /// </summary>
    /// <value></value>
    public virtual int ObjectId
    {
      get
      {
        return _objectId;
      }
      set
      {
        _objectId = value;
      }
    }

    /// <summary>
    /// Calculates the panel time zone bias (offset) from the archiver GMT offset, adjusted for day-light saving.
    /// </summary>
    /// <param name="time"></param>
    /// <returns>Bias in seconds compared to arhiver</returns>
    public virtual int GetPanelTimeZoneBias( DateTime time )
    {
      // The base returns a bias of zero seconds; derived download types may override it to give a
      // real offset.
      return 0;
    }
  }
}
