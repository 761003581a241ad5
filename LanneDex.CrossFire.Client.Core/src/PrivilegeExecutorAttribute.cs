/*
 * Stores one include-or-exclude flag given at construction and exposes it read-only through
 * Include.
 */
namespace LanneDex.CrossFire.Client.Core
{
    using System;

    public sealed class PrivilegeExecutorAttribute : Attribute
    {
        private bool _include;

        // This is a positional argument
        public PrivilegeExecutorAttribute(bool include)
        {
            _include = include;
        }

        public bool Include
        {
            get { return _include; }
        }
    }
}
