using System;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// How a property takes part in configuration: editing, import, export and the viewers that show it.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public sealed class ConfigurableAttribute : Attribute
    {
        private readonly ConfigurableParams _configurableParam;

        public ConfigurableAttribute()
            : this(ConfigurableParams.Ordinary)
        {
        }

        public ConfigurableAttribute(ConfigurableParams configurableParam)
        {
            _configurableParam = configurableParam;
        }

        public ConfigurableAttribute(ConfigurableParams configurableParam, ConfigurableParams additionalParam)
            : this(configurableParam | additionalParam)
        {
        }

        // The layout arguments below are taken by the editors' attribute forms; no caller reads them back.
        public ConfigurableAttribute(ConfigurableParams configurableParam, bool visible)
            : this(configurableParam)
        {
        }

        public ConfigurableAttribute(ConfigurableParams configurableParam, bool visible, bool editable)
            : this(configurableParam)
        {
        }

        public ConfigurableAttribute(ConfigurableParams configurableParam, bool visible, bool editable, string title, int order, DisplayPosition position, GapType gap)
            : this(configurableParam)
        {
        }

        public ConfigurableParams ConfigurableParam
        {
            get { return _configurableParam; }
        }

        /// <summary>
        /// Where the property is available.
        /// </summary>
        public AvailabilityScope Availability { get; set; }
    }
}
