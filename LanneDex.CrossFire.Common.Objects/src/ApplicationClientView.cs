/*
 * Read-only data object that exposes one stored record's columns as typed properties, with
 * attributes tying each property to a named column, its database type and its UI or selection
 * behaviour. Every getter reads the inherited string indexer with the column name, substitutes a
 * fixed default when the indexer yields null, and casts the result. No property has a setter, so
 * values appear only through whatever fills the base object's storage.
 */
using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Data;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Localized description of the ApplicationClientView class.
    /// </summary>
    [PersistentClass("ApplicationClientView", true)]
    [Guid("AB1D1BC9-AF4D-4A2C-B039-59FBB7C3135D")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ClassDescription(typeof(ApplicationClientView), "PrivilegeDescription")]
    [UserSelectable(UserSelectableParams.ExportableGroupable)]
    [CanMonitor(false)]
    [ConfigurableClassAttribute(IsExportable = false, IsGroupable = false, IsMapable = false)]
    [DefaultSelectionColumns("Name")]
    [CLSCompliant(false)]
    public class ApplicationClientView : DataServiceObject, global::LanneDex.CrossFire.Common.ObjectDefinitions.IApplicationClientView
    {
        /// <summary>
        /// Instantiates an empty ApplicationClientView object.
        /// </summary>
        public ApplicationClientView()
        {
            
        }
        /// <summary>
        /// Gets the ObjectID property.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32,
            IsIndex = true, PrimaryKey = true)]
        public virtual int ObjectID
        {
                        // A missing ObjectID reads as int.MinValue rather than failing, so callers
                        // can test for that value; a stored value that is not a boxed int makes
                        // the unboxing cast throw InvalidCastException.
                        get { return (int)(this["ObjectID"] ?? int.MinValue); }
                    }

        /// <summary>
        /// Gets the GUID property.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, IsIndex = true)]
        public virtual Guid GUID
        {
                        // When no GUID is stored, a Guid parsed from the fixed literal is returned
                        // instead of null.
                        get { return (Guid)(this["GUID"] ?? new Guid ("00000000000000000000000000000000")); }
                    }

        /// <summary>
        /// Gets the Name property.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100,
            IsIndex = true)]
        [UserSelectable(UserSelectableParams.ExportableGroupable)]
        [ToolTipText(typeof(ApplicationClientView), "Name")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=true)]
        [Configurable(ConfigurableParams.Required | ConfigurableParams.Upgradeable | ConfigurableParams.Cloneable)]
        public virtual string Name
        {
            // A missing Name comes back as an empty string, so callers need not check for null.
            get { return (string)(this["Name"] ?? ""); }
            
        }

        /// <summary>
        /// Gets the Description property.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Nullable = false, Size = 100,
            IsIndex = true)]
        public virtual string Description
        {
            // Description follows the same rule as Name: an absent value reads as an empty string.
            get { return (string)(this["Description"] ?? ""); }
         }

        /// <summary>
        /// Gets the ClientAvailableByDefault property.
        /// </summary>
        [PersistentProperty("ClientAvailableByDefault", DbType.Boolean,
            IsIndex = false)]
        public virtual bool ClientAvailableByDefault
        {
            // An unset flag reads as false, so absence and an explicit false look the same to
            // callers.
            get { return (bool)(this["ClientAvailableByDefault"] ?? false); }
                    }

        /// <summary>
        /// Gets the ProductLine property.
        /// </summary>
        [PersistentProperty("ProductLine", DbType.Int32, Nullable = true,
            IsIndex = false)]
        public virtual int ProductLine
        {
            // Although the column is declared nullable, the property is a plain int, so a stored
            // null surfaces as int.MinValue.
            get { return (int)(this["ProductLine"] ?? int.MinValue); }
          }

    }
}
