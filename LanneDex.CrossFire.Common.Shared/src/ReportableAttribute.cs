using System;

namespace LanneDex.CrossFire.Common.Shared
{
  //Used to mark classes and properties that can be displayed when put in report group

  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
  public sealed class ReportableAttribute : Attribute
  {
    /// <summary>
    /// Stays default when the parameterless constructor is used.
    /// </summary>
    private ConfigurableParams _tabOrder;

    public ConfigurableParams TabOrder { get { return _tabOrder; } }


    public ReportableAttribute()
    {
    }

    public ReportableAttribute(ConfigurableParams tabOrder)
    {
      _tabOrder = tabOrder;
    }

  }
}
