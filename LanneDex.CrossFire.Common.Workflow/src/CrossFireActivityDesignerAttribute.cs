using System;

namespace LanneDex.CrossFire.Common.Workflow
{
    /// <summary>
    /// Indicates that this type is the activity designer used by WorkflowExplorer for
    /// the specified activity type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class CrossFireActivityDesignerAttribute : Attribute
    {
        /// <summary>
        /// Creates an instance of the attribute.
        /// </summary>
        /// <param name="activityType">The type of the activity the designer represents.</param>
        /// <param name="activityDescriptionResourceName">The resource name that represents the activity description.</param>
        /// <param name="toolboxResourceIconName">The resource name that represents the toolbox icon name.</param>
        public CrossFireActivityDesignerAttribute(Type activityType, string activityDescriptionResourceName, string toolboxResourceIconName)
        {
            // Stored as given with no checks. Allowed once per class and not inherited, so a
            // designer class names exactly one activity type.
            ActivityType = activityType;
            ActivityDescriptionResourceName = activityDescriptionResourceName;
            // Argument order matters: the description resource name comes before the toolbox icon
            // resource name.
            ToolboxIconResourceName = toolboxResourceIconName;
        }

        /// <summary>
        /// Gets or sets the activity type the designer represents.
        /// </summary>
        public Type ActivityType { get; set; }

		/// <summary>
		/// Gets or sets the resource name for the activity description.
		/// </summary>
		public string ActivityDescriptionResourceName { get; set; }

		/// <summary>
		/// Gets or sets the resource name for the toolbox icon.
		/// </summary>
		public string ToolboxIconResourceName { get; set; }
    }
}
