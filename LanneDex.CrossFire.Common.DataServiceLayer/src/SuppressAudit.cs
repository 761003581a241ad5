/*
 * Declares a marker attribute, carrying no data, for classes and properties.
 */
using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  /// <summary>
  /// With AllowMultiple and Inherited unset, each target takes one instance, and derived classes
  /// inherit it.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
  public sealed class SuppressAudit : Attribute
  {
    public SuppressAudit() { }
  }
}
