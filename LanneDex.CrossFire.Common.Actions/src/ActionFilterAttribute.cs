/*
 * Tags an action class or property with an ActionFilterTypes value. One target may carry several
 * of these attributes, and the stored filter can be read or replaced through Filter.
 */
using System;
using LanneDex.CrossFire.Common.ReportServiceLayer;

namespace LanneDex.CrossFire.Common.Actions
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class ActionFilterAttribute : Attribute
    {
        public ActionFilterAttribute(ActionFilterTypes filter)
        {
            _actionFilter = filter;
        }

        public ActionFilterTypes Filter
        {
            get
            {
                return _actionFilter;
            }
            set
            {
                _actionFilter = value;
            }
        }

        private ActionFilterTypes _actionFilter;
    }
}
