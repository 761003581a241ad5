/*
 * Defines a persisted action item that holds server and camera identifiers plus a start and end
 * time, all kept as strings in the base indexer, and checks the name on validation. Each getter
 * turns an unset value into an empty string.
 */
namespace TORLEVO.Enterprise.Common.EventManagement
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    [PersistentClass("BOLOAction", false)]
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    [System.CLSCompliant(false)]
    public class BOLOAction : CoreActionItem
    {
        #region Constructors and Destructor
        public BOLOAction()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Stored under the key "ServerGUID" as a nullable string column of up to 256 characters;
        /// reading an unset value yields "" rather than null.
        /// </summary>
        [PersistentProperty("ServerGUID", DbType.String, Size = 256, DefaultValue = "", Nullable = true, IsIndex = false)]
        public virtual string ServerGUID
        {
            get { return this["ServerGUID"] == null ? "" : (string)this["ServerGUID"]; }
            set { this["ServerGUID"] = value; }
        }

        [PersistentProperty("CameraGUID", DbType.String, Size = 256, DefaultValue = "", Nullable = true, IsIndex = false)]
        public virtual string CameraGUID
        {
            get { return this["CameraGUID"] == null ? "" : (string)this["CameraGUID"]; }
            set { this["CameraGUID"] = value; }
        }

        /// <summary>
        /// StartTime and EndTime are plain strings, so no date parsing or range check happens here.
        /// </summary>
        [PersistentProperty("StartTime", DbType.String, Size = 256, DefaultValue = "", Nullable = true, IsIndex = false)]
        public virtual string StartTime
        {
            get { return this["StartTime"] == null ? "" : (string)this["StartTime"]; }
            set { this["StartTime"] = value; }
        }

        [PersistentProperty("EndTime", DbType.String, Size = 256, DefaultValue = "", Nullable = true, IsIndex = false)]
        public virtual string EndTime
        {
            get { return this["EndTime"] == null ? "" : (string)this["EndTime"]; }
            set { this["EndTime"] = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rejects a name that is empty or only whitespace: "   " trims to "" and throws with
        /// EmptyName. A null Name passes without error.
        /// </summary>
        protected internal override void Validate()
        {
            if (this.Name != null)
            {
                if (string.IsNullOrEmpty(this.Name.Trim()))
                {
                    throw new DataServiceException("ErrorNameEmpty")
                    {
                        ReasonCode = DataServiceLayerExceptionCode.EmptyName
                    };
                }
            }
        }
        #endregion
    }
}
