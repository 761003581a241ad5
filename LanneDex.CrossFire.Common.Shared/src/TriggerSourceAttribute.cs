/*
 * Class attribute, one per class and inherited, whose only setting is a TriggerKeys string given
 * as a named argument.
 */
using System;

namespace LanneDex.CrossFire.Common.Shared
{
  #region TriggerSourceAttribute
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
  public sealed class TriggerSourceAttribute : Attribute
  {
    #region Constructors
    public TriggerSourceAttribute()
    {
    }
    #endregion
    #region TriggerKeys
    public String TriggerKeys { get; set; }
    #endregion
  }
  #endregion
}
