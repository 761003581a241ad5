using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// IResourceManagerExtension
    /// </summary>
    public interface IResourceManagerExtension
    {
        /// <summary>
        /// SupportedTypes is a list of type names that the current extension supports. 
        /// The actual type can be the type referenced directly or a derived type.
        /// 
        /// Note that some type extensions are generic and are desiged for handling a range of types.
        /// For example, the handler for PropertyStringEnums supports a family of generated types
        /// that need lookup strings of propertyvalue enum type.
        /// </summary>
        IEnumerable<string> SupportedTypes { get; }

        /// <summary>
        /// Returns the translated string for the given resource id of a type.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="resourceId"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        string GetTranslatedStringFromResourceId(Type type, string resourceId, CultureInfo cultureInfo);
    }
}
