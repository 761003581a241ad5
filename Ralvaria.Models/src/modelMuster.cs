/*
 * Defines the muster models. MusterActivityData maps an activity row and can build a nested
 * UserData from joined columns, and MusterData and MusterSiteData hold named records. Three link
 * types tie a muster site id to a zone id or a reader id. MusterSiteData carries one list of each
 * link type, which its constructors make non-null but Fill never populates, so the lists hold only
 * what a caller passes in or adds later. The link types and the two named types use -1 as the
 * fallback id.
 */
using System.Collections.Generic;




using System.Data;

using System.Runtime.Serialization;

using Microsoft.VisualBasic;

namespace Ralvaria.Models
{
    /// <summary>
    /// The five fields marked FieldNotSynchronized sit alongside the row columns; of them, only
    /// user and reader_name are set in the code below, and only by the user helpers.
    /// </summary>
    [DataContract()]
    [ParentTable("muster_activities", "id ASC", "name")]
    public class MusterActivityData : ActivityData
    {
        [DataMember()]
        public int muster_id;

        [DataMember()]
        public string status;

        [DataMember()]
        public int muster_site_id;

        [FieldNotSynchronized()]
        [DataMember()]
        public string full_text;

        [FieldNotSynchronized()]
        [DataMember()]
        public string notes;

        [FieldNotSynchronized()]
        [DataMember()]
        public int door_id;

        [FieldNotSynchronized()]
        [DataMember()]
        public string reader_name;

        /// <summary>
        /// Stays null unless the bUserBase constructor or one of the user helpers runs.
        /// </summary>
        [FieldNotSynchronized()]
        [DataMember()]
        public UserData user;

        public MusterActivityData() : base()
        {
        }
        public MusterActivityData(DataRow drAct) : base()
        {
            this.Fill(drAct);
        }

        /// <summary>
        /// Fill runs first. When bUserBase is true, the row must also carry the joined columns
        /// first_name, last_name, badge_no, picture_id and company_name, plus the zone and reader
        /// names, or the DataRow indexer throws.
        /// </summary>
        public MusterActivityData(DataRow drAct, bool bUserBase) : base()
        {
            this.Fill(drAct);
            if (bUserBase)
                this.FillUserBaseData(drAct);
        }
        /// <summary>
        /// Reuses the user_id and badge_no already set on this object, so it must follow Fill; only
        /// the name, picture and company columns are read from the row.
        /// </summary>
        public void FillUserBaseDataFromSelf(DataRow drAct)
        {
            user = new UserData();
            user.id = this.user_id;
            user.badge_no = this.badge_no;
            user.first_name = modSafeCasts.NullToString(drAct["first_name"]);
            user.last_name = modSafeCasts.NullToString(drAct["last_name"]);
            user.picture_id = modSafeCasts.NullToInteger(drAct["picture_id"]);
            user.company_name = modSafeCasts.NullToString(drAct["company_name"]);
            this.zone_start_name = this.zone_start_name;
            this.zone_end_name = this.zone_end_name;
            this.reader_name = this.reader_name;
        }

        /// <summary>
        /// Builds a fresh UserData from the joined columns, replacing any earlier user, and also
        /// fills the zone and reader names, taking the start zone from came_from_zone_name and the
        /// end zone from scanned_zone_name.
        /// </summary>
        private void FillUserBaseData(DataRow drAct)
        {
            user = new UserData();
            user.id = modSafeCasts.NullToInteger(drAct["user_id"]);
            user.first_name = modSafeCasts.NullToString(drAct["first_name"]);
            user.last_name = modSafeCasts.NullToString(drAct["last_name"]);
            user.badge_no = modSafeCasts.NullToString(drAct["badge_no"]);
            user.picture_id = modSafeCasts.NullToInteger(drAct["picture_id"]);
            user.company_name = modSafeCasts.NullToString(drAct["company_name"]);
            this.zone_start_name = modSafeCasts.NullToString(drAct["came_from_zone_name"]);
            this.zone_end_name = modSafeCasts.NullToString(drAct["scanned_zone_name"]);
            this.reader_name = modSafeCasts.NullToString(drAct["reader_name"]);
        }

        /// <summary>
        /// Runs base.Fill and then re-reads shared columns such as id, user_id and timestamp, so
        /// these assignments decide the final values; entry_granted is forced to true for every
        /// muster activity whatever the row holds.
        /// </summary>
        public override void Fill(DataRow drAct)
        {
            base.Fill(drAct);

            this.entry_granted = true;
            muster_id = modSafeCasts.NullToInt(drAct["muster_id"]);
                        
            this.reader_id = modSafeCasts.NullToInt(drAct["reader_id"]);
            this.zone_start_id = modSafeCasts.NullToInt(drAct["zone_start_id"]);
            this.zone_end_id = modSafeCasts.NullToInt(drAct["zone_end_id"]);
            this.badge_no = modSafeCasts.NullToString(drAct["badge_no"]);
            this.status = modSafeCasts.NullToString(drAct["status"]);
            this.user_id = modSafeCasts.NullToInt(drAct["user_id"]);
            this.user_name = modSafeCasts.NullToString(drAct["user_name"]);
            this.timestamp = modSafeCasts.NullToDate(drAct["timestamp"]);
            // id is read here without a fallback, unlike the -1 used by MusterData and the link
            // types.
            this.id = modSafeCasts.NullToInteger(drAct["id"]);
            this.muster_site_id = modSafeCasts.NullToInteger(drAct["muster_site_id"]);
        }

        public override string GetSingularName()
        {
            return "Muster Activity";
        }

        public override string GetPluralName()
        {
            return "Muster Activities";
        }
    }

    [DataContract()]
    [ParentTable("musters", "name ASC", "name")]
    public class MusterData : BaseData
    {
        [NotEmpty()]
        [DataMember()]
        public string name;
        [DataMember()]
        public string description;

        public MusterData() : base()
        {
        }

        public MusterData(DataRow dr) : base()
        {
            Fill(dr);
        }

        /// <summary>
        /// Sets id itself with a -1 fallback instead of calling base.Fill, so only id, name and
        /// description come from the row.
        /// </summary>
        public override void Fill(DataRow dr)
        {
            id = modSafeCasts.NullToInteger(dr["id"], -1);
            name = modSafeCasts.NullToString(dr["name"]);
            description = modSafeCasts.NullToString(dr["description"]);
        }

        public override string GetSingularName()
        {
            return "Muster";
        }

        public override string GetPluralName()
        {
            return "Musters";
        }
    }

    [DataContract()]
    [ParentTable("muster_sites", "name ASC", "name")]
    public class MusterSiteData : BaseData
    {
        /// <summary>
        /// name is tagged NotEmpty and NotDuplicate, whereas MusterData's name is only NotEmpty.
        /// </summary>
        [NotEmpty()]
        [NotDuplicate()]
        [DataMember()]
        public string name;
        [DataMember()]
        public string admin_emails;


        [FieldNotSynchronized(useInSDK = true)]
        [DataMember()]
        public bool set_to_original_zone_on_finish;

        [FieldNotSynchronized()]
        [DataMember()]
        public System.Collections.Generic.List<MusterSitesReaderData> lMusterSitesReaders;

        [FieldNotSynchronized()]
        [DataMember()]
        public System.Collections.Generic.List<MusterSitesMusterToZonesData> lMusterSitesMusterToZones;

        [FieldNotSynchronized()]
        [DataMember()]
        public System.Collections.Generic.List<MusterSitesMonitoredZonesData> lMusterSitesMonitoredZones;

        /// <summary>
        /// The lists are nulled and then replaced with empty ones, so a new site starts with three
        /// empty link lists.
        /// </summary>
        public MusterSiteData() : base()
        {
            this.lMusterSitesReaders = null;
            this.lMusterSitesMusterToZones = null;
            this.lMusterSitesMonitoredZones = null;

            lMusterSitesReaders = new List<MusterSitesReaderData>();
            lMusterSitesMusterToZones = new List<MusterSitesMusterToZonesData>();
            lMusterSitesMonitoredZones = new List<MusterSitesMonitoredZonesData>();
        }

        /// <summary>
        /// The lists are made empty before Fill, which does not touch them, so they stay empty
        /// after construction from a row.
        /// </summary>
        public MusterSiteData(DataRow dr) : base()
        {
            this.lMusterSitesReaders = null;
            this.lMusterSitesMusterToZones = null;
            this.lMusterSitesMonitoredZones = null;

            lMusterSitesReaders = new List<MusterSitesReaderData>();
            lMusterSitesMusterToZones = new List<MusterSitesMusterToZonesData>();
            lMusterSitesMonitoredZones = new List<MusterSitesMonitoredZonesData>();
            Fill(dr);
        }
        /// <summary>
        /// Takes the caller's lists by reference without copying, so later changes on either side
        /// are shared; a null argument is replaced with a new empty list. Fill runs last and leaves
        /// the lists alone.
        /// </summary>
        public MusterSiteData(DataRow dr, System.Collections.Generic.List<MusterSitesReaderData> lMusterSiteReaders, System.Collections.Generic.List<MusterSitesMusterToZonesData> lMusterTo, System.Collections.Generic.List<MusterSitesMonitoredZonesData> lMonitored)
        {
            this.lMusterSitesReaders = null;
            this.lMusterSitesMusterToZones = null;
            this.lMusterSitesMonitoredZones = null;

            this.lMusterSitesReaders = lMusterSiteReaders;
            this.lMusterSitesMusterToZones = lMusterTo;
            this.lMusterSitesMonitoredZones = lMonitored;

            if (this.lMusterSitesReaders == null)
                this.lMusterSitesReaders = new List<MusterSitesReaderData>();

            if (this.lMusterSitesMusterToZones == null)
                this.lMusterSitesMusterToZones = new List<MusterSitesMusterToZonesData>();

            if (this.lMusterSitesMonitoredZones == null)
                this.lMusterSitesMonitoredZones = new List<MusterSitesMonitoredZonesData>();


            Fill(dr);
        }

        /// <summary>
        /// Reads only the four scalar columns, with -1 as the id fallback, and leaves the three
        /// link lists as the constructor set them.
        /// </summary>
        public override void Fill(DataRow dr)
        {
            id = modSafeCasts.NullToInteger(dr["id"], -1);
            name = modSafeCasts.NullToString(dr["name"]);
            admin_emails = modSafeCasts.NullToString(dr["admin_emails"]);
            set_to_original_zone_on_finish = modSafeCasts.NullToBoolean(dr["set_to_original_zone_on_finish"]);
        }

        public override string ToString()
        {
            return name;
        }
        public override string GetSingularName()
        {
            return "Muster Site";
        }

        public override string GetPluralName()
        {
            return "Muster Sites";
        }
    }

    /// <summary>
    /// Links a muster site to a monitored zone; the row id and both linked ids fall back to -1 when
    /// the column is null, and Fill skips base.Fill.
    /// </summary>
    [DataContract()]
    [ParentTable("muster_sites_monitored_zones", "created_at ASC", "name")]
    public class MusterSitesMonitoredZonesData : BaseData
    {
        [DataMember()]
        public int zone_id;
        [DataMember()]
        public int muster_site_id;

        public MusterSitesMonitoredZonesData() : base()
        {
        }

        public MusterSitesMonitoredZonesData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            id = modSafeCasts.NullToInteger(dr["id"], -1);
            zone_id = modSafeCasts.NullToInteger(dr["zone_id"], -1);
            muster_site_id = modSafeCasts.NullToInteger(dr["muster_site_id"], -1);
        }

        public override string GetSingularName()
        {
            return "Muster Site / Monitored Zone";
        }

        public override string GetPluralName()
        {
            return "Muster Site / Monitored Zones";
        }
    }

    /// <summary>
    /// Links a muster site to a reader by id, read the same way as the zone link types.
    /// </summary>
    [DataContract()]
    [ParentTable("muster_sites_readers", "created_at ASC", "name")]
    public class MusterSitesReaderData : BaseData
    {
        [DataMember()]
        public int reader_id;
        [DataMember()]
        public int muster_site_id;

        public MusterSitesReaderData() : base()
        {
        }

        public MusterSitesReaderData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            id = modSafeCasts.NullToInteger(dr["id"], -1);
            reader_id = modSafeCasts.NullToInteger(dr["reader_id"], -1);
            muster_site_id = modSafeCasts.NullToInteger(dr["muster_site_id"], -1);
        }

        public override string GetSingularName()
        {
            return "Muster Site / Muster Reader";
        }

        public override string GetPluralName()
        {
            return "Muster Site / Muster Readers";
        }
    }

    /// <summary>
    /// Links a muster site to a zone through the muster_sites_muster_to_zones table, with the same
    /// -1 fallbacks.
    /// </summary>
    [DataContract()]
    [ParentTable("muster_sites_muster_to_zones", "created_at ASC", "name")]
    public class MusterSitesMusterToZonesData : BaseData
    {
        [DataMember()]
        public int zone_id;
        [DataMember()]
        public int muster_site_id;

        public MusterSitesMusterToZonesData() : base()
        {
        }

        public MusterSitesMusterToZonesData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            id = modSafeCasts.NullToInteger(dr["id"], -1);
            zone_id = modSafeCasts.NullToInteger(dr["zone_id"], -1);
            muster_site_id = modSafeCasts.NullToInteger(dr["muster_site_id"], -1);
        }

        public override string GetSingularName()
        {
            return "Muster Site / Muster to Zone";
        }

        public override string GetPluralName()
        {
            return "Muster Site / Muster to Zones";
        }
    }
}
