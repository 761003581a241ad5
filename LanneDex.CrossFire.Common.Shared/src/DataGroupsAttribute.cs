/*
 * Class attribute that takes a categories string, but the constructor keeps nothing, so no member
 * exposes the argument.
 */
using System;

namespace LanneDex.CrossFire.Common.Shared
{
  #region DataGroupsAttribute
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
  public sealed class DataGroupsAttribute : Attribute
  {
    #region Constructors
    public DataGroupsAttribute(string categories)
    {
    }
    #endregion
  }
  #endregion
}
