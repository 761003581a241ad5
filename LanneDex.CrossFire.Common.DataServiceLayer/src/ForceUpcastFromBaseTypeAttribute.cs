using System;
using System.Linq;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  /// <summary>
  /// Inherited is true, so types deriving from a marked class report the same settings unless they
  /// declare their own.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
  public sealed class ForceUpcastFromBaseTypeAttribute : Attribute
  {
    /// <summary>If this flag is set to true, a 'retrieve' operation
    /// (like Find or UseData) will only return an instance of the
    /// exact Type that the 'retrieve' operation has been called from.
    /// </summary>
    public bool SuppressUpcastOnFind { get; set; }

    /// <summary>Here you can define which base type to use for the upcasting.</summary>
    public string BaseTypeToUpcast { get; set; }
  }
}
