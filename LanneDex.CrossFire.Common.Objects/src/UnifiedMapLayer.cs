/*
 * Persistent map layer stored through the DataServiceObject indexer. Each property reads and
 * writes a named slot. When the slot is null, a property returns a fixed default: an empty string,
 * Guid.Empty, int.MinValue, false or PlatformValues.MinDate. Validate requires a name. It takes
 * the partition ID from an owning UnifiedMap aggregate, and it requires a parent map GUID unless
 * the layer is a template. Initialize fills Container with the UnifiedMapsIcons whose
 * UnifiedMapLayerGUID matches this layer's key. CopyTo clones those icons into the target layer
 * before copying the layer's own fields.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Class derived from the database object DataServiceObject for the item type UnifiedMapLayer.
    /// </summary>
    [PersistentClass("UnifiedMapLayer", false), ClassDescription(typeof(UnifiedMapLayer), "MapsVectorDescription")]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.UnifiedMapsIcons", "GUID", "UnifiedMapLayerGUID", 32)]
    [Guid("0eaa1685-6d70-4f04-8e81-2f3130764d51")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class UnifiedMapLayer : DataServiceObject, IUnifiedMapsLayer
    {

        #region Protected overrides

        /// <summary>
        /// Validation fills the partition ID if possible
        /// and throws an exception if mandatory fields are empty.
        /// </summary>
        protected override void Validate()
        {
            // Ensure the name field is not empty
            if (string.IsNullOrEmpty(Name))
            {
                // The Name getter returns string.Empty for an unset slot, so an unset name and an
                // empty name both end here with InvalidDataException.
                throw new InvalidDataException();
            }

            // If we have an aggregate fill in the partition ID
            if (Aggregate != null)
            {
                // The cast requires the aggregate to be a UnifiedMap; an aggregate of any other
                // type throws InvalidCastException here.
                PartitionID = ((UnifiedMap)Aggregate).PartitionID;
            }
            
            // UnifiedMapGUID reads Guid.Empty when unset. A layer with no parent map therefore
            // passes only when Template is true. For example, a template layer with no map
            // validates, while a non-template layer with no map throws.
            if(UnifiedMapGUID == Guid.Empty)
            {
                if(Template != true)
                {
                    throw new InvalidDataException();
                }                
            }
        }


        /// <summary>
        /// For each child in Container, creates a new UnifiedMapsIcons through the shared
        /// connection. The new icon gets a freshly generated GUID and a UnifiedMapLayerGUID
        /// pointing at the target layer, and then the source child's own CopyTo runs into it.
        /// Afterwards Description, Name and Displayed are set on the target, and base.CopyTo runs
        /// last on the same object.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {

            IUnifiedMapsLayer new_object = newObject as IUnifiedMapsLayer;
            if (new_object != null)
            {
                if (Container.Count > 0)
                {
                    foreach (IDataServiceObject cluster in Container)
                    {
                        IDataServiceObject new_cluster = ClientServerConnection.Instance.CreateObject(typeof(UnifiedMapsIcons)) as IDataServiceObject;
                        if (new_cluster != null)
                        {
                            (new_cluster as UnifiedMapsIcons).GUID = System.Guid.NewGuid();
                            (new_cluster as UnifiedMapsIcons).UnifiedMapLayerGUID = new_object.GUID;
                            cluster.CopyTo(new_cluster);
                        }
                        new_object.Container.Add(new_cluster);
                    }
                }
            }
            new_object.Description = this.Description;
            new_object.Name = this.Name;
            new_object.Displayed = this.Displayed;
            
            
             base.CopyTo(newObject);
        }

        #endregion

        #region Compatability support

        /// <summary>
        /// Used for support backwards compatability
        /// The view layer for tools needs to know it a layer is viewable.
        /// </summary>
        public bool IsViewMode 
        { 
            // Reads and writes the same Displayed slot, so setting either IsViewMode or Displayed
            // changes both.
            get {return Displayed;} // compatability check because this does not exist as a property in a area
            set {Displayed=value;} 
        }

        /// <summary>
        /// Initializes the specified load container.
        /// </summary>
        /// <param name="loadContainer">if set to <c>true</c> [load container].</param>
        protected override void Initialize(bool loadContainer)
        {
            // Icons are loaded only when loadContainer is true. A layer whose ObjectKey is null
            // leaves Container as it was and returns.
            if (loadContainer)
            {
                // If we have a valid sid load the icons
                if (ObjectKey == null)
                {
                    return;
                }

                // Queries UnifiedMapsIcons by UnifiedMapLayerGUID equal to the key's Guid, the
                // same link CopyTo sets on cloned icons. The using block disposes the query
                // collection once its items have been added to Container.
                using (IDataServiceCollection container = ClientServerConnection.Instance.FindCollection(typeof(UnifiedMapsIcons),
                    "UnifiedMapLayerGUID=?", new object[] { ObjectKey.Guid }) as IDataServiceCollection)
                {
                    // The as cast yields null if FindCollection returns something other than an
                    // IDataServiceCollection, and then nothing is added.
                    if (container != null)
                    {
                        foreach (IDataServiceObject dso in container)
                        {
                            Container.Add(dso);
                        }
                    }
                }
            }
        }
        #endregion

        #region Custom UI properties
        
        
        
        /// <summary>
        /// Gets or sets the X A ML.
        /// </summary>
        /// <value>The X A ML.</value>
        public string? MapXAML
        {
            // Kept in an indexer slot like the persistent fields, but it carries no
            // PersistentProperty attribute.
            get { return (string?)this["MapXAML"]; }
            set { this["MapXAML"] = value; }
        }
        #endregion

        #region Main Persistent properties


        /// <summary>
        /// Contains the unique ID.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(UnifiedMapLayer), "MapsVectorObjectIDToolTipText")]
        [ControlIntegerRangeValidation(1, 0x7FFFFFFF)]
        public virtual int ObjectID
        {
            // Read-only here. int.MinValue marks an unset ID, which lies outside the 1 to
            // 0x7FFFFFFF range declared by the validation attribute.
            get
            {
                int returnValue = int.MinValue;
                object propValue = this["ObjectID"];
                if (propValue != null)
                {
                    returnValue = (int)propValue;
                }

                return returnValue;
            }
        }

        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
        [ToolTipText(typeof(UnifiedMapLayer), "MapsVectorNameToolTipText")]
        public virtual string? Name
        {
            get
            {
                // An unset slot yields string.Empty rather than null, and Validate relies on this
                // in its IsNullOrEmpty check.
                string? returnValue = string.Empty;
                object propValue = this["Name"];
                if (propValue != null)
                {
                    returnValue = (string?)propValue;
                }

                return returnValue;
            }
            set { this["Name"] = value; }
        }

        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapLayer), "MapsVectorDescriptionToolTipText")]
        public virtual string? Description
        {
            get
            {
                // Like Name, it returns an empty string when unset, even though the column is
                // declared Nullable.
                string? returnValue = string.Empty;
                object propValue = this["Description"];
                if (propValue != null)
                {
                    returnValue = (string?)propValue;
                }

                return returnValue;
            }
            set { this["Description"] = value; }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(UnifiedMapLayer), "MapsVectorGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                // Guid.Empty when unset. CopyTo reads the target's value of this property to link
                // the cloned icons.
                Guid returnValue = Guid.Empty;
                object propValue = this["GUID"];
                if (propValue != null)
                {
                    returnValue = (Guid)propValue;
                }

                return returnValue;
            }
            set { this["GUID"] = value; }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(UnifiedMapLayer), "MapsVectorLastModifiedTimeToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [Configurable(ConfigurableParams.NonConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        [DynamicView(typeof(MapsVector), DynamicViewColumnType.Common, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
#pragma warning disable 1591
        public virtual DateTime LastModifiedTime
#pragma warning restore 1591
        {
            get
            {
                // PlatformValues.MinDate is returned when no modification time has been stored.
                DateTime returnValue = PlatformValues.MinDate;
                object propValue = this["LastModifiedTime"];
                if (propValue != null)
                {
                    returnValue = (DateTime)propValue;
                }

                return returnValue;
            }
            set
            {
#pragma warning disable 1591, 8904
                // Converted to UTC before storing, to match the column's DateTimeKind.Utc.
                // ToUniversalTime treats a value of Kind Unspecified as local time, and a value
                // already in UTC is returned unchanged.
                value = value.ToUniversalTime();
#pragma warning restore 1591, 8904
                this["LastModifiedTime"] = value;

            }
        }

        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapLayer), "MapsVectorLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.NonConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        [ControlIntegerRangeValidation(1, 0x7FFFFFFF)]
        public virtual int LastModifiedByID
        {
            get
            {
                // int.MinValue when unset, which is below the 1 to 0x7FFFFFFF range in the
                // validation attribute.
                int returnValue = int.MinValue;
                object propValue = this["LastModifiedByID"];
                if (propValue != null)
                {
                    returnValue = (int)propValue;
                }

                return returnValue;
            }
            set { this["LastModifiedByID"] = value; }
        }

        /// <summary>
        /// Stored in an indexer slot without a PersistentProperty attribute, and false when unset.
        /// Protected and Template below follow the same pattern.
        /// </summary>
        public virtual Boolean Enabled
        {
            get
            {
                Boolean returnValue = false;
                object propValue = this["Enabled"];
                if (propValue != null)
                {
                    returnValue = (bool)propValue;
                }

                return returnValue;
            }
            set { this["Enabled"] = value; }
        }

        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapLayer), "MapsPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.NonConfigurable)]        
        [ControlIntegerRangeValidation(-2147483648, 0x7FFFFFFF)]
        public virtual int PartitionID
        {
            get
            {
                // int.MinValue is both the unset value and the lower bound of the declared range,
                // so the range check cannot tell an unset partition from a set one. Validate
                // overwrites this value whenever an aggregate exists.
                int returnValue = int.MinValue;
                object propValue = this["PartitionID"];
                if (propValue != null)
                {
                    returnValue = (int)propValue;
                }

                return returnValue;
            }
            set { this["PartitionID"] = value; }
        }

        public virtual Boolean Protected
        {
            get
            {
                Boolean returnValue = false;
                object propValue = this["Protected"];
                if (propValue != null)
                {
                    returnValue = (bool)propValue;
                }

                return returnValue;
            }
            set { this["Protected"] = value; }
        }

        public virtual Boolean Template
        {
            get
            {
                // Read by Validate: only a template layer may have an empty UnifiedMapGUID.
                Boolean returnValue = false;
                object propValue = this["Template"];
                if (propValue != null)
                {
                    returnValue = (bool)propValue;
                }

                return returnValue;
            }
            set { this["Template"] = value; }
        }

        [PersistentProperty("UnifiedMapGUID", DbType.Guid)]
        [ToolTipText(typeof(UnifiedMapLayer), "MapsVectorGUIDToolTipText")]        
        public virtual Guid UnifiedMapGUID
        {
            get
            {
                // When unset this returns Guid.Empty.
                Guid returnValue = Guid.Empty;
                object propValue = this["UnifiedMapGUID"];
                if (propValue != null)
                {
                    returnValue = (System.Guid)propValue;
                }

                return returnValue;
            }
            set { this["UnifiedMapGUID"] = value; }
        }

        [PersistentProperty("Displayed", DbType.Boolean)]        
        public virtual bool Displayed
        {
            get
            {
                // Also exposed as IsViewMode; false when unset.
                bool returnValue = false;
                object propValue = this["Displayed"];
                if (propValue != null)
                {
                    returnValue = (bool)propValue;
                }

                return returnValue;
            }
            set { this["Displayed"] = value; }
        }

        [PersistentProperty("BackgroundColor", DbType.Int32)]        
        public virtual int BackgroundColor
        {
            get
            {
                // int.MinValue when unset, so an unset color cannot be told apart from a stored
                // int.MinValue.
                int returnValue = int.MinValue;
                object propValue = this["BackgroundColor"];
                if (propValue != null)
                {
                    returnValue = (int)propValue;
                }

                return returnValue;
            }
            set { this["BackgroundColor"] = value; }
        }

        #endregion

    }
}
