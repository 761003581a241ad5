namespace TORLEVO.Enterprise.Common.Services
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Linq;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer.SaSObjectIdConversion;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Stores the various layouts of the web browser.  The different layouts
    /// are used to define screens and their content.  The screens are generic
    /// and can be used to display various different objects and their properties.
    /// </summary>
    [PersistentClass( "Layout", false )]	
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
    public class CoreLayout : DataServiceObject 
    {
        /// <summary>
        /// Called when deleting an object.  Also deletes the pairs that reference this layout.
        /// </summary>
        protected internal override void Delete()
        {
            // Delete all the external application attachments
            DataServiceCollection extAppLayoutPairCollection = ClientServerConnection.Instance.FindCollection( typeof( CoreExternalApplicationLayoutPair ), "LayoutGUID = ?", this.GUID ) as DataServiceCollection;

            if ( extAppLayoutPairCollection != null )
            {
                foreach ( DataServiceObject extAppLayoutPair in ( extAppLayoutPairCollection ) )
                {
                    extAppLayoutPair.MarkForDeletion = true;
                    this.Container.Add( extAppLayoutPair );
                }

                extAppLayoutPairCollection.Dispose();
                extAppLayoutPairCollection = null;
            }

            // Delete Web Favorites Layout Pairs
            DataServiceCollection webFavLayoutPairCollection = ClientServerConnection.Instance.FindCollection( typeof( CoreWebFavoritesLayoutPair ), "LayoutGUID = ?", this.GUID ) as DataServiceCollection;

            if ( webFavLayoutPairCollection != null )
            {
                foreach ( DataServiceObject webFavLayoutPair in ( webFavLayoutPairCollection ) )
                {
                    webFavLayoutPair.MarkForDeletion = true;
                    this.Container.Add( webFavLayoutPair );
                }

                webFavLayoutPairCollection.Dispose();
                webFavLayoutPairCollection = null;
            }

            // Delete LayoutGroupPairs
            DataServiceCollection layoutGroupPairCollection = ClientServerConnection.Instance.FindCollection( typeof( CoreLayoutGroupPair ), "LayoutGuid = ?", this.GUID ) as DataServiceCollection;

            if ( layoutGroupPairCollection != null )
            {
                foreach ( DataServiceObject layoutGroupPair in ( layoutGroupPairCollection ) )
                {
                    layoutGroupPair.MarkForDeletion = true;
                    this.Container.Add( layoutGroupPair );
                }

                layoutGroupPairCollection.Dispose();
                layoutGroupPairCollection = null;
            }

            base.Delete();
        }

        /// <summary>
        /// Convert any object ids from enterprise to server objects
        /// </summary>
        /// <param name="records">The layout records to convert</param>
        /// <param name="ConvertObjectIdCallback">Callback that maps an old object id to its new value</param>
        /// <returns>The records, with their layout xml updated where ids changed</returns>
        public override IEnumerable<SasConversionDataRow> UpdateHiddenKey(SasConversionDataRow[] records, ConvertObjectId ConvertObjectIdCallback)
        {
            foreach (SasConversionDataRow row in records)
            {
                #region assemble cf serialization xml

                // deserialize the layout xml
                string layoutXml = row.Columns.First(c => c.ColumnName.Equals("LayoutXML", StringComparison.OrdinalIgnoreCase)).Value as string;
                if (String.IsNullOrWhiteSpace(layoutXml))
                    continue;

                // rebuild a root element with the header and serialization for backwards compatibility
                try
                {
                    bool changed = false;
                    XDocument xdoc = XDocument.Parse(layoutXml);
                    foreach (XElement contentPane in xdoc.Root.Elements("contentPanes").Elements("contentPane"))
                    {
                        // every content pane will have some cf xml serialization describing its state
                        if (contentPane.Attribute("serializationId") != null && !String.IsNullOrWhiteSpace(contentPane.Attribute("serializationId").Value))
                        {
                            string cfstate = contentPane.Attribute("serializationId").Value;

                            // the only one with sas ids at the moment is mapLite
                            if (cfstate.StartsWith(@"<Root><Type>TORLEVO.Enterprise.Client.Core.Objects.MapLite</Type>"))
                            {
                                XElement cfXml = XElement.Parse(xdoc.Declaration + cfstate);

                                // find out if we're in a collection or in a standalone object
                                string dataObjectElement = cfXml.Descendants("DataObjects").Any() ? "DataObjects" : "DataObject";
                                string valuesXml = cfXml.Descendants(dataObjectElement).First().Value.Substring(4);
                                XElement dataObjectsXml = XElement.Parse(xdoc.Declaration + valuesXml);

                                // get SaS sooooo all the ids may need to be updated
                                foreach (XElement value in dataObjectsXml.Descendants("{LanneDex.CrossFire.Common.Core}_values").Elements())
                                {
                                    int old = Int32.Parse(value.Value);
                                    int updated = ConvertObjectIdCallback(old, typeof(CoreLayout).FullName);
                                    if (old != updated)
                                    {
                                        changed = true;
                                        value.Value = updated.ToString(CultureInfo.InvariantCulture);
                                    }
                                }

                                // restich the whole thing back together
                                cfXml.Descendants(dataObjectElement).First().Value = "*id," + dataObjectsXml.ToString();
                                contentPane.Attribute("serializationId").Value = cfXml.ToString(SaveOptions.None);
                            }
                        }
                    }

                    layoutXml = xdoc.Declaration + xdoc.ToString();

                    if (changed)
                        row.Columns.First(c => c.ColumnName.Equals("LayoutXML", StringComparison.OrdinalIgnoreCase)).Value = layoutXml;

                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Unable to convert the object ids in the layout xml.", ex);
                }

                #endregion
            }

            return records;
        }

		#region Properties

        /// <summary>
        /// Gets or sets the status of the protection on this object
        /// </summary>
		[PersistentProperty( "Protected", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false )]
		public virtual bool Protected
		{
			get
			{
				object value = this[ "Protected" ];
				if ( value == null )
				{
					return false;
				}
						
				return ( bool ) value;
			}
			set
			{
				this[ "Protected" ] = value;
			}
		}

        /// <summary>
        /// Gets or sets the xml for the layout
        /// </summary>
        [PersistentProperty("LayoutXML", DbType.String, IsIndex = false)]
		public virtual string LayoutXml
		{
			get
			{
				object value = this[ "LayoutXml" ];
				if ( value == null )
				{
					return "";
				}
						
				return ( string ) value;
			}
			set
			{
				this[ "LayoutXml" ] = value;
			}
		}

        /// <summary>
        /// Gets or sets the id of this object's partition
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets the object id (database record ID)
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }
        }

		/// <summary>
		/// Gets or sets the object's GUID
		/// </summary>
		[PersistentProperty( "GUID", DbType.Guid, AutoGenerated = true, IsIndex = false )]
		public virtual Guid GUID
		{
			get
			{
				object value = this[ "GUID" ];
				if ( value == null )
				{
					return new Guid( "00000000000000000000000000000000" );
				}
						
				return ( Guid ) value;
			}
			set
			{
				this[ "GUID" ] = value;
			}
		}

		
		/// <summary>
		/// Gets or sets the time this object was last modified
		/// </summary>
		[PersistentProperty( "LastModifiedTime", DbType.DateTime, IsIndex = false, DateTimeKind = DateTimeKind.Utc )]
		[SuppressNotify]
		[NoAuditDetail( NoAuditDetailAttributeOptions.Both )]
		public virtual DateTime LastModifiedTime
		{
			get
			{
				object value = this[ "LastModifiedTime" ];
				if ( value == null )
				{
					return DateTime.MinValue;
				}

				return ( DateTime ) value;
			}
			set
			{
				value = value.ToUniversalTime();
				this[ "LastModifiedTime" ] = value;
			}
		}

        /// <summary>
        /// Gets or sets the name of the layout
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 255, Nullable = true, IsIndex = false)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                if (value == null)
                {
                    return "";
                }

                return (string)value;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the lock status of the layout
        /// </summary>
        [PersistentProperty("Locked", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool Locked
        {
            get
            {
                object value = this["Locked"];
                if (value == null)
                {
                    return false;
                }

                return (bool)value;
            }
            set
            {
                this["Locked"] = value;
            }
        }

        #endregion
    }
}
