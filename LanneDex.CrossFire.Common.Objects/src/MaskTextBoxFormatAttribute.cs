using System;
using System.Globalization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Names the resource that holds the input mask of a property's text box: the resource id is
    /// looked up in the resources of the container type's assembly when the mask is read, as
    /// ToolTipText does for the tool tip.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class MaskTextBoxFormatAttribute : Attribute
    {
        private readonly Type _containerType;
        private readonly string _resourceId;

        public MaskTextBoxFormatAttribute(Type containerType, string resourceId)
        {
            _containerType = containerType;
            _resourceId = resourceId;
        }

        /// <summary>
        /// The translated mask (the resource id when no translation exists).
        /// </summary>
        public string Format
        {
            get { return CoreUtilities.GetTranslatedStringFromResourceId(_containerType, _resourceId, CultureInfo.CurrentUICulture); }
        }
    }
}
