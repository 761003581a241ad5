namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.ComponentModel;
    using System.Resources;

    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// Class attribute that localizes the Category used 
    /// when displaying property or event information at design time.
    /// </summary>
    public class GlobalizedCategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// The resource manager used to retrieve translations from
        /// </summary>
        private ResourceManager _resourceManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalizedCategoryAttribute"/> class.
        /// </summary>
        /// <param name="containerType">The container type that the manifest resource file exists in.</param>
        /// <param name="value">The resource ID reference.</param>
        public GlobalizedCategoryAttribute(Type containerType, string value)
            : base(value)
        {
            // The resource base name is built from the container type's namespace plus
            // ".Properties.Resources", so the type must share its namespace with the project's
            // default resources.
            this._resourceManager = new ResourceManager(
                containerType.Namespace + ".Properties.Resources", containerType.Assembly);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalizedCategoryAttribute"/> class.
        /// </summary>
        /// <param name="containerType">The container type that the manifest resource file exists in.</param>
        /// <param name="resourceLocation">The resource location.</param>
        /// <param name="value">The resource ID reference.</param>
        public GlobalizedCategoryAttribute(Type containerType, string resourceLocation, string value)
            : base(value)
        {
            // Here the caller gives the full resource base name, for resources kept outside the
            // default Properties location.
            this._resourceManager = new ResourceManager(resourceLocation, containerType.Assembly);
        }

        /// <summary>
        /// Gets the localized string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The localized string.</returns>
        protected override string GetLocalizedString(string value)
        {
            // CategoryAttribute calls this with the stored value the first time Category is read,
            // and that key is looked up in the resource manager.
            return CoreUtilities.GetTranslatedStringFromResourceId(this._resourceManager, value);
        }
    }

    /// <summary>
    /// Class attribute that localizes the DisplayName used 
    /// when displaying property or event information at design time.
    /// </summary>
    public class GlobalizedDisplayNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// The resource manager used to retrieve translations from
        /// </summary>
        private ResourceManager _resourceManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalizedDisplayNameAttribute"/> class.
        /// </summary>
        /// <param name="containerType">The container type that the manifest resource file exists in.</param>
        /// <param name="value">The resource ID reference.</param>
        public GlobalizedDisplayNameAttribute(Type containerType, string value)
            : base(value)
        {
            // The resource base name follows the same namespace rule as in the category attribute.
            this._resourceManager = new ResourceManager(
                containerType.Namespace + ".Properties.Resources", containerType.Assembly);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalizedDisplayNameAttribute"/> class.
        /// </summary>
        /// <param name="containerType">The container type that the manifest resource file exists in.</param>
        /// <param name="resourceLocation">The resource location.</param>
        /// <param name="value">The resource ID reference.</param>
        public GlobalizedDisplayNameAttribute(Type containerType, string resourceLocation, string value)
            : base(value)
        {
            this._resourceManager = new ResourceManager(resourceLocation, containerType.Assembly);
        }

        /// <summary>
        /// Gets the display name for the member.
        /// </summary>
        /// <value>The display name.</value>
        /// <returns>The display name for <see cref="T:LanneDex.CrossFire.Common.Shared.GlobalizedDisplayNameAttribute" />, or null if the <see cref="P:System.ComponentModel.DisplayNameAttribute.DisplayName" /> property has not been set.</returns>
        public override string DisplayName
        {
            // The key is translated on every read of DisplayName, so the result follows the
            // current UI culture at that time.
            get { return CoreUtilities.GetTranslatedStringFromResourceId(this._resourceManager, base.DisplayName); }
        }
    }

    /// <summary>
    /// Class attribute that localizes the Description used 
    /// when displaying property or event information at design time.
    /// </summary>
    public class GlobalizedDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// The resource manager used to retrieve translations from
        /// </summary>
        private ResourceManager _resourceManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalizedDescriptionAttribute"/> class.
        /// </summary>
        /// <param name="containerType">The container type that the manifest resource file exists in.</param>
        /// <param name="value">The resource ID reference.</param>
        public GlobalizedDescriptionAttribute(Type containerType, string value)
            : base(value)
        {
            // The resource base name follows the same namespace rule as in the category attribute.
            this._resourceManager = new ResourceManager(
                containerType.Namespace + ".Properties.Resources", containerType.Assembly);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalizedDescriptionAttribute"/> class.
        /// </summary>
        /// <param name="containerType">The container type that the manifest resource file exists in.</param>
        /// <param name="resourceLocation">The resource location.</param>
        /// <param name="value">The resource ID reference.</param>
        public GlobalizedDescriptionAttribute(Type containerType, string resourceLocation, string value)
            : base(value)
        {
            this._resourceManager = new ResourceManager(resourceLocation, containerType.Assembly);
        }

        /// <summary>
        /// Gets the description stored in this attribute.
        /// </summary>
        /// <value>The description.</value>
        /// <returns>The description stored in this attribute.</returns>
        public override string Description
        {
            // The key is translated on every read of Description; the stored value is the resource
            // ID, not display text.
            get { return CoreUtilities.GetTranslatedStringFromResourceId(this._resourceManager, base.Description); }
        }
    }
}
