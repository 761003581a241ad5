using System;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// The input method editor mode of a property's edit control (for East Asian text).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class EnableImeAttribute : Attribute
    {
        private readonly ImeMode _mode;

        public EnableImeAttribute(ImeMode mode)
        {
            _mode = mode;
        }

        public ImeMode Mode
        {
            get { return _mode; }
        }
    }
}
