using System;
using System.Globalization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Names the resource that holds a property's tool tip: the resource id is looked up in the
    /// resources of the container type's assembly when the text is read.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public sealed class ToolTipTextAttribute : Attribute
    {
        private readonly Type _containerType;
        private string _resourceId;

        public ToolTipTextAttribute(Type containerType, string resourceId)
        {
            _containerType = containerType;
            _resourceId = resourceId;
        }

        /// <summary>
        /// The translated tool tip (the resource id when no translation exists).
        /// </summary>
        public string Text
        {
            get { return CoreUtilities.GetTranslatedStringFromResourceId(_containerType, _resourceId, CultureInfo.CurrentUICulture); }
            // Setting it names another resource id (a user-defined field's tool tip resource).
            set { _resourceId = value; }
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
