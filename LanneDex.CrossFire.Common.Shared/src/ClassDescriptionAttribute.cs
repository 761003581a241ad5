/*
 * Keeps only a container type and a resource id, and turns them into text when ToString is called,
 * so building the attribute does no lookup and the text is found later from those two values.
 */
using System;
using System.Globalization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Names the resource that describes a class; ToString gives the translated description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct, AllowMultiple = true, Inherited = true)]
    public sealed class ClassDescriptionAttribute : Attribute
    {
        private readonly Type _containerType;
        private readonly string _resourceId;

        public ClassDescriptionAttribute(Type containerType, string resourceId)
        {
            _containerType = containerType;
            _resourceId = resourceId;
        }

        public override string ToString()
        {
            // Looked up anew on each call with the calling thread's current UI culture, so one
            // attribute gives text for whichever culture is set at that moment.
            return CoreUtilities.GetTranslatedStringFromResourceId(_containerType, _resourceId, CultureInfo.CurrentUICulture);
        }
    }
}
