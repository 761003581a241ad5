/*
 * An attribute that carries an optional Type, which it exposes read-only as DataServiceObjectType.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Misc {
  public class ObjectAcquireAttribute : Attribute {

    #region Constructors

    /// <summary>
    /// With this constructor, DataServiceObjectType stays null.
    /// </summary>
    public ObjectAcquireAttribute() { }

    public ObjectAcquireAttribute(Type type) {
      _type = type;
    }

    #endregion

    #region Property Implementations

    public Type DataServiceObjectType {
      get { return _type; }
    }

    #endregion

    #region Private Members

    private Type _type;

    #endregion
  }
}
