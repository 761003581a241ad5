/*
 * Holds a firmware flash action whose target type, file name and comma-separated list of device
 * GUIDs are persisted, while DeviceNames is filled only in memory. When a restored item is
 * initialized with aggregates, it queries the devices of targetType that match those GUIDs, adds
 * each one to Container and joins their names. Delete and Validate empty Container before calling
 * the base.
 */
namespace TORLEVO.Enterprise.Common.EventManagement
{
    using LanneDex.CrossFire.Common.Core;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    [PersistentClass("FirmwareFlashAction", false)]
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    [CLSCompliant(false)]
    public class FirmwareFlashAction : CoreActionItem
    {
        #region Constructors and Destructor
        public FirmwareFlashAction()
        {
        }
        #endregion

        #region Public Methods and Operators


        [PersistentProperty("targetType", DbType.String, Size = 500, DefaultValue = "", IsIndex = false)]
        public virtual string targetType
        {
            get { return this["targetType"] == null ? string.Empty : (string)this["targetType"]; }
            set { this["targetType"] = value; }
        }

        [PersistentProperty("Filename", DbType.String, Size = 500, DefaultValue = "", IsIndex = false)]
        public virtual string Filename
        {
            get { return this["Filename"] == null ? string.Empty : (string)this["Filename"]; }
            set { this["Filename"] = value; }
        }

        [PersistentProperty("DeviceGuids", DbType.String, Size = 3000, DefaultValue = "", IsIndex = false)]
        public virtual string DeviceGuids
        {
            get { return this["DeviceGuids"] == null ? string.Empty : (string)this["DeviceGuids"]; }
            set { this["DeviceGuids"] = value; }
        }

        /// <summary>
        /// Unlike the other properties, this one has no PersistentProperty attribute; Initialize
        /// sets it.
        /// </summary>
        public virtual string DeviceNames
        {
            get { return this["DeviceNames"] == null ? string.Empty : (string)this["DeviceNames"]; }
            set { this["DeviceNames"] = value; }
        }

        #endregion

        #region Methods
        protected internal override void Initialize(bool loadAggregateCollection)
        {
            if (State == ObjectState.Restored)
            {
                if (loadAggregateCollection)
                {
                    // Split always returns at least one element, so an empty DeviceGuids gives
                    // [""] and the Any check below passes. Entries are not trimmed for the query.
                    List<string> guids = DeviceGuids.Split(',').ToList<string>();
                    Dictionary<object, string> nameDictionary = new Dictionary<object, string>();
                    if (guids.Any())
                    {
                        CollectionCriteria crit = new CollectionCriteria(targetType, null, null);
                        // A blank targetType skips the query and leaves nameDictionary empty, so
                        // no names are built.
                        if (crit != null && !string.IsNullOrWhiteSpace(targetType))
                        {
                            crit.InStatementInfo = new InStatementInfo(targetType, "GUID", guids.ToArray());
                            var deviceCol = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(crit) as DataServiceCollection;
                            if (deviceCol != null)
                            {
                                foreach (IDataServiceObject dso in deviceCol)
                                {
                                    // Keys use Guid.ToString(), which gives the lowercase
                                    // hyphenated form. A GUID returned twice would make Add throw.
                                    nameDictionary.Add(((System.Guid)dso.Property["GUID"]).ToString(), (string)dso.Property["Name"]);
                                    this.Container.Add(dso);
                                }
                            }
                        }

                        // Walks guids in their stored order, so the names follow DeviceGuids.
                        // Unmatched ids are skipped, and firstValue keeps out a leading comma. For
                        // example, "a, b" with only b found gives the trimmed key "b" and
                        // DeviceNames "NameB".
                        bool firstValue = true;
                        foreach (var guid in guids)
                        {
                            // Trimming lets the second entry of "a, b" match. The lookup is an
                            // exact, case-sensitive string match against the keys above.
                            var id = guid.Trim();

                            if (nameDictionary.ContainsKey(id))
                            {
                                if (firstValue)
                                {
                                    firstValue = false;
                                    this.DeviceNames = nameDictionary[id];
                                }
                                else
                                {
                                    this.DeviceNames += "," + nameDictionary[id];
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties Container, which Initialize filled with loaded devices, before the base deletion
        /// runs.
        /// </summary>
        protected internal override void Delete()
        {
            if (this.Container.Any())
            {
                this.Container.Clear();
            }
            base.Delete();
        }

        /// <summary>
        /// Also empties Container before the base validation runs.
        /// </summary>
        protected internal override void Validate()
        {
            if (this.Container.Any())
            {
                this.Container.Clear();
            }
            base.Validate();
        }
        #endregion
    }
}
