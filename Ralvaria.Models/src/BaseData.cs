/*
 * Supplies the shared base for the row models. It holds the common columns (id, external_id,
 * external_data, deleted_at) and a list of pending dependencies. Reflection helpers link enum
 * values, classes and table names. Subclasses override Fill to read their own columns and call
 * base.Fill for the shared ones. GetTypeFromApplicationDataType resolves an enum value to a class,
 * and GetXPETypeFromTableName uses it to find the class whose ParentTable carries a given name.
 * The == and != operators compare two models field by field, and MapBaseDataDependencies pushes
 * this object's id into the objects listed in lstDependencies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Runtime.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Models
{
    // The KnownType list lets the data contract serializer write and read each listed subclass
    // where a BaseData is declared, such as BaseDataDependency.data or the items of a List of
    // BaseData.
    [Serializable]
    [KnownType(typeof(ActivityFormFieldData))]
    [KnownType(typeof(AlarmActivityData))]
    [KnownType(typeof(AlertData))]
    [KnownType(typeof(AlertsMusterActivityData))]
    [KnownType(typeof(BadgeActivityData))]
    [KnownType(typeof(BadgeData))]
    [KnownType(typeof(BadgeInvalidStatusesData))]
    [KnownType(typeof(BadgeLayoutData))]
    [KnownType(typeof(BadgePrinterData))]
    [KnownType(typeof(BadgeTypeData))]
    [KnownType(typeof(CompanyData))]
    [KnownType(typeof(ClientSettingsData))]
    [KnownType(typeof(DoorData))]
    [KnownType(typeof(EventActivityData))]
    [KnownType(typeof(EventData))]
    [KnownType(typeof(EventsCompaniesData))]
    [KnownType(typeof(EventsGroupsData))]
    [KnownType(typeof(EventsUsersData))]
    [KnownType(typeof(EventsZonesData))]
    [KnownType(typeof(FingerprintData))]
    [KnownType(typeof(FreedomMemoryData))]
    [KnownType(typeof(GroupData))]
    [KnownType(typeof(GroupHolidayData))]
    [KnownType(typeof(GroupReaderData))]
    [KnownType(typeof(GroupUserData))]
    [KnownType(typeof(GroupZoneData))]
    [KnownType(typeof(HolidayData))]
    [KnownType(typeof(MusterActivityData))]
    [KnownType(typeof(MusterData))]
    [KnownType(typeof(MusterSiteData))]
    [KnownType(typeof(MusterSitesReaderData))]
    [KnownType(typeof(MusterSitesMonitoredZonesData))]
    [KnownType(typeof(MusterSitesMusterToZonesData))]
    [KnownType(typeof(PictureData))]
    [KnownType(typeof(PreRegistrationData))]
    [KnownType(typeof(ReaderData))]
    [KnownType(typeof(ReaderActivityData))]
    [KnownType(typeof(ReaderProfileData))]
    [KnownType(typeof(RFIDReaderData))]
    [KnownType(typeof(RoleData))]
    [KnownType(typeof(TimezoneData))]
    [KnownType(typeof(TimezoneIntervalData))]
    [KnownType(typeof(TimezoneDateData))]
    [KnownType(typeof(TimezonesUserData))]
    [KnownType(typeof(UDFData))]
    [KnownType(typeof(UserData))]
    [KnownType(typeof(UserLastZoneData))]
    [KnownType(typeof(UsersNTIDsData))]
    [KnownType(typeof(UsersUDFsData))]
    [KnownType(typeof(UserZoneData))]
    [KnownType(typeof(VerifyActivityData))]
    [KnownType(typeof(VisitorData))]
    [KnownType(typeof(WatchListData))]
    [KnownType(typeof(ZoneData))]
    [DataContract]
    public class BaseData
    {
        [DataMember] public int id;
        [DataMember] public string external_id;
        [DataMember] public string external_data;
        [DataMember] public string deleted_at;
        // Starts as an empty list from the constructor. MapBaseDataDependencies walks its entries,
        // and the != comparison skips it.
        [DataMember] public List<BaseDataDependency> lstDependencies;
        public BaseData()
        {
            lstDependencies = new List<BaseDataDependency>();
        }

        #region Functions
        // Both name methods return "" here; the models override them with display text.
        public virtual string GetSingularName()
        {
            return "";
        }

        public virtual string GetPluralName()
        {
            return "";
        }

        // id is required and becomes -1 when null. external_id and external_data may be absent
        // from the table and then become "". If deleted_at is absent, the field keeps whatever it
        // held before, which is null on a new object.
        public virtual void Fill(DataRow dr)
        {
            id = modSafeCasts.NullToInteger(dr["id"], -1);
            if (dr.Table.Columns.Contains("external_id"))
            {
                external_id = modSafeCasts.NullToString(dr["external_id"], "");
            }
            else
            {
                external_id = "";
            }
            if (dr.Table.Columns.Contains("external_data"))
            {
                external_data = modSafeCasts.NullToString(dr["external_data"], "");
            }
            else
            {
                external_data = "";
            }
            if (dr.Table.Columns.Contains("deleted_at"))
            {
                // Both DBNull and a null reference give null. Any other value is converted to its
                // string form.
                if ((dr["deleted_at"] == System.DBNull.Value) || (dr["deleted_at"] == null))
                {
                    deleted_at = null;
                }
                else
                {
                    deleted_at = Conversions.ToString(dr["deleted_at"]);
                }
            }
        }

        // Relies on the class name matching the enum member name exactly, inside the
        // Ralvaria.Models assembly. If no class matches, GetType returns null.
        public static Type GetTypeFromApplicationDataType(modXPEModelDataTypes.ApplicationDataTypes tdata)
        {
            // For example, ApplicationDataTypes.UserData builds "Ralvaria.Models.UserData,
            // Ralvaria.Models".
            return System.Type.GetType("Ralvaria.Models." + tdata.ToString() + ", Ralvaria.Models");
        }

        // Returns the first enum value, in enum order, whose class has a ParentTable whose
        // table_name equals the argument by case-sensitive string equality, or Unknown if none
        // does. For example, a class tagged ParentTable("badge_types", ...) is found by
        // "badge_types" but not by "Badge_Types".
        public static modXPEModelDataTypes.ApplicationDataTypes GetXPETypeFromTableName(string sTableName)
        {
            foreach (modXPEModelDataTypes.ApplicationDataTypes type in Enum.GetValues(typeof(modXPEModelDataTypes.ApplicationDataTypes)))
            {
                // Unknown, VisitorData and UserLastZoneData are never tested, so no table name can
                // map to them.
                if ((type != modXPEModelDataTypes.ApplicationDataTypes.Unknown) && (type != modXPEModelDataTypes.ApplicationDataTypes.VisitorData) && (type != modXPEModelDataTypes.ApplicationDataTypes.UserLastZoneData))
                {
                    try
                    {
                        // If the type can't be resolved, GetCustomAttribute throws on the null
                        // type. If the type has no ParentTable, the cast gives null and reading
                        // table_name throws. Both cases land in the catch.
                        if (((ParentTable)Attribute.GetCustomAttribute(GetTypeFromApplicationDataType(type), typeof(ParentTable))).table_name == sTableName)
                            return type;
                    }
                    catch (Exception ex)
                    {
                        System.Exception e = ex;
                        // Each failing enum value shows one modal message box, and the loop then
                        // goes on with the next value rather than stopping the search.
                        Interaction.MsgBox(e.Message, MsgBoxStyle.OkOnly, null);
                    }

                }
            }
            return modXPEModelDataTypes.ApplicationDataTypes.Unknown;
        }

        // Returns a new list, never null, and empty for any parent type other than the six
        // handled. Each entry pairs a dependent type with two column names. Most name a column
        // such as user_id first and id second, while the PictureData, host_id and reader entries
        // reverse this, naming id first.
        public static List<TableDependencyInfo> GetDependentTableList(modXPEModelDataTypes.ApplicationDataTypes parentType)
        {
            List<TableDependencyInfo> mappers = new List<TableDependencyInfo>();
            switch (parentType)
            {
                case modXPEModelDataTypes.ApplicationDataTypes.UserData:
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.BadgeData, "user_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.GroupUserData, "user_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.UserZoneData, "user_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.UsersUDFsData, "user_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.TimezonesUserData, "user_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.PictureData, "id", "picture_id"));
                    // UserData lists itself through host_id, and UserLastZoneData is linked id to
                    // id.
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.UserData, "id", "host_id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.UsersNTIDsData, "user_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.UserLastZoneData, "id", "id"));
                    break;

                case modXPEModelDataTypes.ApplicationDataTypes.GroupData:
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.GroupUserData, "group_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.GroupReaderData, "group_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.GroupZoneData, "group_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.GroupHolidayData, "group_id", "id"));
                    break;

                case modXPEModelDataTypes.ApplicationDataTypes.TimezoneData:
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.TimezoneIntervalData, "timezone_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.TimezoneDateData, "timezone_id", "id"));
                    break;

                case modXPEModelDataTypes.ApplicationDataTypes.MusterSiteData:
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.MusterSitesMonitoredZonesData, "muster_site_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.MusterSitesMusterToZonesData, "muster_site_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.MusterSitesReaderData, "muster_site_id", "id"));
                    break;

                case modXPEModelDataTypes.ApplicationDataTypes.ZoneData:
                    // DoorData appears twice, once for zone_1_id and once for zone_2_id.
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.DoorData, "zone_1_id", "id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.DoorData, "zone_2_id", "id"));
                    break;

                case modXPEModelDataTypes.ApplicationDataTypes.DoorData:
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.ReaderData, "id", "external_entry_reader_id"));
                    mappers.Add(new TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes.ReaderData, "id", "external_exit_reader_id"));
                    break;
            }
            return mappers;
        }
        #endregion

        // Builds one "&name=value\r\n" line per public field, inherited ones included; for
        // example, id 5 contributes "&id=5\r\n". Reflection does not guarantee field order, and
        // the string is returned typed as object.
        public object PrintFieldValues()
        {
            string fieldValues = "";
            System.Reflection.FieldInfo[] fields = this.GetType().GetFields();
            for (int i = 0, loopTo = fields.Length - 1; i <= loopTo; i++)
            {
                System.Reflection.FieldInfo field = fields[i];
                fieldValues += "&" + field.Name + "=" + modSafeCasts.NullToString(field.GetValue(this), "") + "\r\n";
            }

            return fieldValues;
        }

        #region Compare
        // == is the negation of !=, so both follow one rule. BaseData does not override Equals, so
        // Equals keeps reference identity unless a subclass overrides it.
        public static bool operator ==(BaseData item1, BaseData item2)
        {
            return !(item1 != item2);
        }

        // Two nulls match, and null against non-null differs. Objects of different runtime types
        // always differ, even when one derives from the other. Otherwise every public field is
        // compared except id, lstDependencies and any field marked FieldNotSynchronized, so two
        // rows with different ids but the same contents compare equal.
        public static bool operator !=(BaseData item1, BaseData item2)
        {
            if ((object)item1 == null && (Object)item2 != null)
            {
                return true;
            }
            else if ((object)item1 != null && (Object)item2 == null)
            {
                return true;
            }
            else if ((object)item1 == null && (Object)item2 == null)
            {
                return false;
            }
            else if(item1.GetType() != item2.GetType())
            {
                return true;
            }

            System.Reflection.FieldInfo[] fields = item1.GetType().GetFields();
            for (int i = 0, loopTo = fields.Length - 1; i <= loopTo; i++)
            {
                System.Reflection.FieldInfo field = fields[i];
                bool fieldIgnored = false;
                if (field.Name != "lstDependencies" && field.Name != "id")
                {
                    foreach (System.Reflection.CustomAttributeData attr in field.CustomAttributes)
                    {
                        // Any FieldNotSynchronized attribute excludes the field, whatever its
                        // useInSDK value.
                        if (attr.AttributeType == typeof(FieldNotSynchronized))
                        {
                            fieldIgnored = true;
                            break;
                        }
                    }
                    if (!fieldIgnored)
                    {
                    System.Type type_value = field.FieldType;
                    if ((type_value == typeof(DateTime) || type_value == typeof(DateTime?)))
                    {
                        // updated_at, zone_updated_at and created_at are compared exactly. Other
                        // date fields drop their whole milliseconds first, so 10:00:00.250 and
                        // 10:00:00.900 match but 10:00:00 and 10:00:01 do not; ticks finer than a
                        // millisecond are kept.
                        if (field.Name != "updated_at" && field.Name != "zone_updated_at" && field.Name != "created_at")
                        {
                            DateTime val1 = Conversions.ToDate(field.GetValue(item1));
                            DateTime val2 = Conversions.ToDate(field.GetValue(item2));
                            
                            // Ignore milliseconds
                            val1 = val1.AddMilliseconds(0 - val1.Millisecond);
                            val2 = val2.AddMilliseconds(0 - val2.Millisecond);

                            if (DateTime.Compare(val1, val2) != 0)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (Operators.ConditionalCompareObjectNotEqual(field.GetValue(item1), field.GetValue(item2), false))
                            {
                                return true;
                            }
                        }
                    }
                    else if (type_value == typeof(byte[]))
                    {
                        byte[] val1 = (byte[])field.GetValue(item1);
                        byte[] val2 = (byte[])field.GetValue(item2);
                        // Two null byte arrays match; a null against a non-null array counts as a
                        // difference.
                        if ((val1 == null) != (val2 == null) || (val1 != null && !val1.SequenceEqual(val2)))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // Other fields use Visual Basic object comparison with text compare off,
                        // so strings compare case-sensitively.
                        if (Operators.ConditionalCompareObjectNotEqual(field.GetValue(item1), field.GetValue(item2), false))
                        {
                            return true;
                        }
                    }
                }
                }
            }
            return false;
        }
        #endregion

        // Writes this object's current id into the field named field_to_map on each dependency's
        // data object, or into a property of that name if no such field exists; a name matching
        // neither is skipped silently. The id is read at call time, so call this once id holds its
        // final value. For example, with id 42 and a dependency ("user_id", badge), badge.user_id
        // becomes 42. A member whose type can't take an int makes SetValue throw.
        public void MapBaseDataDependencies()
        {
            foreach (BaseDataDependency mapper in lstDependencies)
            {
                System.Type childBaseDataType = mapper.data.GetType();
                System.Reflection.FieldInfo field = childBaseDataType.GetField(mapper.field_to_map);
                if(field != null)
                {
                    field.SetValue(mapper.data, id);
                }
                else
                {
                    System.Reflection.PropertyInfo prop = childBaseDataType.GetProperty(mapper.field_to_map);
                    if(prop != null)
                    {
                        prop.SetValue(mapper.data, id);
                    }
                }
            }
        }
    }
}
