using System;
using System.Linq;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>Attribute to add to all properties that should be supressed from notifications.</summary>
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Property)]
    public sealed class SuppressNotify : System.Attribute
    {
        /// <summary>Constructor for the SuppressNotify attribute class</summary>
        public SuppressNotify()
        {
        }
    }
}
