/*
 * Property attribute whose trigger settings are given as named arguments: valid actions and
 * trigger info as strings, plus flags for scheduling and time-zone choice.
 */
using System;

namespace LanneDex.CrossFire.Common.Shared
{
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
  public sealed class TriggerPropertyAttribute : Attribute
  {
    public TriggerPropertyAttribute()
    {
    }

    public String ValidActions { get; set; }
    public bool AllowSchedule { get; set; }
    public bool CanSelectTimeZone { get; set; }
    public string TriggerInfoList { get; set; }
  }
}
