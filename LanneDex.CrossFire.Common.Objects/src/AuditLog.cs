/*
 * Represents one persisted audit entry as a bag of column values and turns it into readable text.
 * Typed properties read and write columns through the base indexer. When a column is null they
 * substitute an empty string, a sentinel minimum value or a default. MessageText builds a one-line
 * summary: GetMessageInfo fills an argument array from the primary, operator and secondary fields,
 * and JournalMessageFormats formats it using FormatterID and EditOperation. MessageDetails parses
 * the Fields section of XmlMessage and formats each changed property by its reflected type.
 * AddMessageItem writes XmlMessage; object keys and related objects are built lazily from stored
 * columns and cached, and the culture set through Culture or LocalizationInfo chooses the output
 * language.
 */
using System;
using System.Data;
using System.Xml;
using System.Globalization;
using System.Text;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Extensions;
using System.ComponentModel;
using TORLEVO.Enterprise.Common.Services;
using System.Runtime.Serialization;
using System.Reflection;
using LanneDex.CrossFire.Server.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
   /// <summary>
   /// Defines an Audit log as a persistent object. Logs are created by the database and provide a history of the activities within the database.
   /// </summary>
   [ConfigurableClass(IsGroupable = false), ClassDescription(typeof(AuditLog), "AuditLogDescription")]
   [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
   [AuditLogFetcherOptions]
   [PersistentClass("AuditLogView", true, false, false, "ServerUTC"), Guid("f2daf3a7-ead8-4a8a-a320-c3e7f6ef2389")]
   [DefaultSelectionColumns("EditOperation,ServerUTC,MessageText,MessageDetails")]
   [Shared.UserSelectable]
   [ObjectKeyTagProperties(new string[] { "PrimaryObjectIdentity", "PrimaryPartitionID", "PrimaryObjectType" })]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class AuditLog : DataServiceObject, IAuditLog
    {
        //this is large value so if user specifies in config journal Formatter id greater than 1000000
        //that means user wants to use custom format and not system provided standard format
        public const int AUDIT_LOG_FORMATTER_REF_ID_BASE = 1000000;

        // Controls whether AddMessageItem writes error traces before rethrowing. It is static, so
        // one switch setting covers every AuditLog instance in the process.
        private static TraceSwitch trace = new TraceSwitch("AuditLog Data Service Object", "AuditLog Trace Switch");       

        // Takes the constructing thread's current culture as the default language for MessageText,
        // MessageDetails and the ContinueUpdate suffix. The Culture and LocalizationInfo setters
        // can replace it later.
        public AuditLog()
        {
            _culture = CultureInfo.CurrentCulture;
        }
        
        #region Public Association Properties

        // Returns the runtime type, so an instance of a subclass reports the subclass. The key
        // getters use this value as the fallback type when a stored type name cannot be resolved.
        public override Type ClassType
        {
            get { return GetType(); }
        }

        // Appears as a date column over the cached ServerUTC and ServerLocaleOffset values. It has
        // no PersistentProperty attribute, so nothing is stored under its own name.
        [PropertyCacheEnabled("ServerLocaleOffset,ServerUTC"),
        DynamicView(typeof(AuditLog), DynamicViewColumnType.Text, "JournalLogDateTimeFormat"), ToolTipText(typeof(AuditLog), "AuditLogServerDateTimeToolTipText"), 
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]

        public virtual DateTime ServerDateTime
        {
            get
            {
                // Reads the raw ServerUTC column, the same value the ServerUTC getter returns; no
                // locale offset is applied here.
                object value = this["ServerUTC"];
                return (value==null ? PlatformValues.MinDate : (DateTime)value);
            }
            set
            {
                // The setter never writes ServerUTC. It measures the supplied time against
                // ServerUTC, so assign ServerUTC first; otherwise the offset is measured from
                // PlatformValues.MinDate, which the ServerUTC getter returns for a null column.
                object storedServerUtc = this.ServerUTC;
                if (storedServerUtc == null)
                {
                    this["ServerLocaleOffset"] = 0;
                }
                else
                {
                    DateTime serverUTC = (DateTime)storedServerUtc;
                    // The offset is ServerUTC minus the supplied value, stored in whole minutes.
                    // With ServerUTC at 12:00 and a value of 10:30 the difference is +1h30m, so 90
                    // is stored. AwayFromZero rounding turns 30.5 minutes into 31 and -30.5 into
                    // -31.
                    TimeSpan offset = new TimeSpan(serverUTC.Ticks - value.Ticks);
                    this["ServerLocaleOffset"] = (int)Math.Round(offset.TotalMinutes, 0, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// Gets or sets the textual description of the log as specified in the XMLMessage string. Uses the FormatterID property to look up appropriate GUI formatter data.
        /// </summary>
        [PropertyCacheEnabled("FormatterID,PrimaryObjectType,SecondaryObjectType,PrimaryObjectName,SecondaryObjectName,PrimaryObjectIdentity,SecondaryObjectIdentity,PrimaryPartitionID,SecondaryPartitionID,OperatorName,EditMethod"),
        UserSelectable(UserSelectableParams.Searchable), ToolTipText(typeof(AuditLog), "AuditLogMessageTextToolTipText"), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string MessageText
        {
            get
            {
                // Formatter 0 means no summary. An unset column reads as Int32.MinValue rather
                // than 0, so it does not stop here and goes on to the format lookup.
                if (FormatterID == 0)
                {
                    return "";
                }
                                
                // GetMessageNumber gives how many arguments the chosen format takes. The TagIndex
                // result for the SecondaryObjectName tag picks the branch below: 0 selects the
                // secondary-aware path and any other value selects the plain path.
                int messageCount = JournalMessageFormats.GetMessageNumber(EditOperation.ToString(), FormatterID);
                int index = JournalMessageFormats.TagIndex(EditOperation.ToString(), FormatterID, "SecondaryObjectName");

                string suffix = "";
                //support WD continued update having key as operator name
                if (EditMethod == ObjectEditMethod.ContinueUpdate)
                {
                    CultureInfo previousCulture = Properties.Resources.Culture;
                    // _culture can be null, either because it was assigned null or because the
                    // object was filled by data-contract deserialization, which does not run the
                    // constructor. In that case the thread's current culture is used.
                    if (_culture != null)
                    {
                        Properties.Resources.Culture = _culture;
                    }
                    else
                    {
                        Properties.Resources.Culture = CultureInfo.CurrentCulture;
                    }
                    suffix = " " + Properties.Resources.AuditPersonAsOperator;
                    Properties.Resources.Culture = previousCulture;
                }

                if (index == 0)
                {
                    int skip = 0;
                    // This path always asks GetMessageInfo for secondary data. The array has two
                    // more slots than the format's count so the secondary entries can still be
                    // written when the format counts fewer.
                    object[] info = new object[messageCount+2]; //two extra for primary type and secondary type and swap at the end
                    int actualInfoCount = GetMessageInfo(info, true, ref skip);
                    // GetMessageInfo returns 0 only when PrimaryObjectType is empty, so there is
                    // no summary without a primary type.
                    if (actualInfoCount == 0)
                    {
                        return "";
                    }
                    // clear unused entries
                    if (actualInfoCount < messageCount)
                    {
                        // Only slots below messageCount are blanked. Slots from messageCount up to
                        // the two extras stay null if GetMessageInfo did not reach them. For
                        // example, with messageCount 4 and three items filled, info[3] becomes ""
                        // while info[4] and info[5] stay null.
                        for (int p = actualInfoCount; p < messageCount; p++)
                        {
                            info[p] = "";
                        }
                    }
                    //swap both primary and secondary types
                    object temp = info[0];
                    // Positions 0 and 4 are exchanged before formatting. Position 0 holds the
                    // primary type name. When GetMessageInfo writes all five items (primary type,
                    // primary name, operator, secondary type, secondary name), position 4 holds
                    // the secondary name, so the array becomes secondary name, primary name,
                    // operator, secondary type, primary type.
                    info[0] = info[4];
                    info[4] = temp;
                    // The format key is the enum member name from MessageType, which matches
                    // EditOperation.ToString() for defined members. The suffix is empty unless the
                    // edit method is ContinueUpdate.
                    return JournalMessageFormats.Format(MessageType((int)EditOperation), FormatterID, info, _culture) + suffix;
                }                
                
                // Reached when TagIndex is not 0. If the format takes no arguments, the summary is
                // empty.
                if (messageCount > 0)
                {
                    int skip = 0;
                    // This array is sized exactly to the format's argument count. Secondary data
                    // is requested only when the format contains a SecondaryObjectType tag, so
                    // other formats receive at most primary type, primary name and operator.
                    object[] info = new Object[messageCount];
                    //currently secondary information is in UI just for Audit Object Creation so following way of checkking secondary object information
                    // works fine for that particular case. In future, one can add more format message with Secondary Information
                    int actualInfoCount = GetMessageInfo(info, JournalMessageFormats.HasTag(EditOperation.ToString(), FormatterID, "SecondaryObjectType"), ref skip);
                    if (actualInfoCount == 0)
                    {
                        return "";
                    }

                    // clear unused entries
                    if (actualInfoCount < messageCount)
                    {
                        for (int p = actualInfoCount; p < messageCount; p++)
                        {
                            info[p] = "";
                        }
                    }
                    // Unlike the first path, this one uses EditOperation.ToString() as the key and
                    // exchanges no entries.
                    return JournalMessageFormats.Format(EditOperation.ToString(), FormatterID, info, _culture) + suffix;
                }
                // Reached when the format takes no arguments and TagIndex is not 0.
                return "";
            }
        }

        /// <summary>
        /// Gets or set the textual property changes detail for update operations of the log as specified in the XMLMessage string.
        /// </summary>
        [PropertyCacheEnabled("XmlMessage,EditOperation,PrimaryObjectType,SecondaryObjectType,PrimaryObjectIdentity,SecondaryObjectIdentity,PrimaryPartitionID,SecondaryPartitionID"),
        UserSelectable(UserSelectableParams.Searchable), ToolTipText(typeof(AuditLog), "AuditLogMessageDetailsToolTipText"), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string MessageDetails
        {
            get
            {                
                //only editing operation contains property changes related information for log message
                if (EditOperation == ObjectEditOperation.ObjectCreated)
                {
                    return "";
                }  
                // Both key getters always build a key. When the stored type name cannot be
                // resolved they fall back to ClassType; for a plain AuditLog that is
                // typeof(AuditLog), which the next checks turn into null so property lookups skip
                // it.
                Type primaryType = PrimaryObjectKey.ClassType;
                Type secondaryType = SecondaryObjectKey.ClassType;

                if (primaryType == typeof(AuditLog))
                {
                    primaryType = null;
                }
                if (secondaryType == typeof(AuditLog))
                {
                    secondaryType = null;
                }

                // detailsType names the class whose formats FormatPropertyChanged uses. It starts
                // as the primary type and moves to the secondary type when a field is found only
                // on the secondary type.
                Type detailsType = primaryType;               

                // SaveChanges entries pass the creation check above but still produce no details.
                if (EditOperation == ObjectEditOperation.SaveChanges)
                {                    
                    return "";
                }

                try
                {
                    // The XmlMessage getter already maps a null column to "", so the length test
                    // covers both a missing and an empty message.
                    if (XmlMessage == null || XmlMessage.Length == 0)
                    {
                        return "";
                    }
                    XmlDocument messageDoc = new XmlDocument();
                    // Malformed text makes LoadXml throw XmlException; the catch at the end turns
                    // that into empty details. GetElementsByTagName searches the whole document,
                    // and only the first Fields element is read.
                    messageDoc.LoadXml(XmlMessage);
                    XmlNodeList nodes = messageDoc.GetElementsByTagName("Fields");

                    if (nodes == null || nodes.Count == 0)
                    {
                        return "";
                    }
                    bool firstLine = true;
                    StringBuilder detail = new StringBuilder();
                    // Each child element of Fields is one property, named by its element name. For
                    // example,
                    // <Fields><Name><OldValue>A</OldValue><NewValue>B</NewValue></Name></Fields>
                    // records an update, and <Name>B</Name> records a single value.
                    foreach (XmlNode prop in nodes[0].ChildNodes)
                    {
                        string line;
                        // Both values are reset for each field. isTranslateable picks which
                        // FormatPropertyChanged overload is called, and translationOption tells
                        // the translating overload how to treat the values.
                        bool isTranslateable = false;
                        LogFormatTranslationOptions translationOption = LogFormatTranslationOptions.None;
                        
                        System.ComponentModel.PropertyDescriptor propDescriptor = null;

                        // The field name is matched against the primary type's properties first
                        // and the secondary type's only if that fails. A name present on both
                        // types therefore always resolves against the primary type.
                        if (primaryType != null)
                        {
                            propDescriptor = System.ComponentModel.TypeDescriptor.GetProperties(primaryType)[prop.Name];
                        }
                        if (propDescriptor == null && secondaryType != null)
                        {
                            propDescriptor = System.ComponentModel.TypeDescriptor.GetProperties(secondaryType)[prop.Name];                            
                            if (propDescriptor != null)
                            {
                                detailsType = secondaryType;                                
                            }
                        }

                        // A field element with no content goes to the final else and is formatted
                        // with a null value.
                        if (prop.InnerXml.Length > 0)
                        {
                            // Content that starts with markup is read as OldValue/NewValue
                            // children. Plain text is one value and is handled in the single-value
                            // branch.
                            if (prop.InnerXml.StartsWith("<"))
                            {
                                //this is an update operation , so both old value and new value are defined in xml message.
                                string newValue = "";
                                string oldValue = "";
                                XmlNodeList updatedValueNodes = prop.ChildNodes;
                                // Child elements with other names are ignored. A missing OldValue
                                // or NewValue stays an empty string.
                                foreach (XmlNode childNode in updatedValueNodes)
                                {
                                    if (childNode.Name.Equals("OldValue"))
                                    {
                                        oldValue = childNode.InnerText;
                                    }
                                    else if (childNode.Name.Equals("NewValue"))
                                    {
                                        newValue = childNode.InnerText;
                                    }
                                } 
                                // Without a matching property descriptor, the raw strings go to
                                // FormatPropertyChanged untranslated.
                                if (propDescriptor != null)
                                {
                                    // Enum values are turned into resource keys of the form
                                    // TypeName_Value. For example, an ObjectEditMethod change from
                                    // Unknown to ContinueUpdate becomes ObjectEditMethod_Unknown
                                    // and ObjectEditMethod_ContinueUpdate. Empty values stay
                                    // empty, so a bare prefix is never produced.
                                    if (propDescriptor.PropertyType.IsEnum)
                                    {
                                        isTranslateable = true;

                                        if (translationOption == LogFormatTranslationOptions.None)
                                        {
                                            translationOption = LogFormatTranslationOptions.Resource;
                                        }
                                        //prepend string under which enum string 
                                        //will be put in resource file, otherwise shows
                                        //raw enum string name
                                        if (!string.IsNullOrEmpty(oldValue))
                                        {
                                            oldValue = string.Format("{0}_{1}", propDescriptor.PropertyType.Name, oldValue);
                                        }
                                        if (!string.IsNullOrEmpty(newValue))
                                        {
                                            newValue = string.Format("{0}_{1}", propDescriptor.PropertyType.Name, newValue);
                                        }

                                    }
                                    else if (propDescriptor.PropertyType.FullName.Contains("UdfRuntimeEnum")) //protected , so using just this string to identify udf enum class
                                    {
                                        // Runtime-defined enums are recognized by text in the
                                        // type's full name. They are keyed by the field name
                                        // rather than the type name, so a field Color changing to
                                        // Red becomes Color_Red.
                                        isTranslateable = true;

                                        if (translationOption == LogFormatTranslationOptions.None)
                                        {
                                            translationOption = LogFormatTranslationOptions.Resource;
                                        }
                                        //prepend string under which enum string 
                                        //will be put in resource file, otherwise shows
                                        //raw enum string name
                                        if (!string.IsNullOrEmpty(oldValue))
                                        {
                                            oldValue = string.Format("{0}_{1}", prop.Name, oldValue);
                                        }
                                        if (!string.IsNullOrEmpty(newValue))
                                        {
                                            newValue = string.Format("{0}_{1}", prop.Name, newValue);
                                        }
                                    }
                                    else if (propDescriptor.PropertyType == typeof(System.Type))
                                    {
                                        // Type-valued fields keep their raw text and are passed
                                        // with the Type translation option.
                                        isTranslateable = true;
                                        if (translationOption == LogFormatTranslationOptions.None)
                                        {
                                            translationOption = LogFormatTranslationOptions.Type;
                                        }
                                    }
                                    else if(propDescriptor.PropertyType == typeof(bool))
                                    {
                                        // Boolean values keep their raw text and are translated
                                        // through resources.
                                        isTranslateable = true;

                                        if (translationOption == LogFormatTranslationOptions.None)
                                        {
                                            translationOption = LogFormatTranslationOptions.Resource;
                                        }
                                    }
                                    else if (propDescriptor.PropertyType == typeof(TimeSpan)) //could caused by task trigger property
                                    {
                                        isTranslateable = false; //provide own ToString

                                        if (translationOption == LogFormatTranslationOptions.None)
                                        {
                                            translationOption = LogFormatTranslationOptions.TimeSpan;
                                        }
                                    }
                                    else if (propDescriptor.PropertyType == typeof(DateTime))
                                    {
                                        isTranslateable = false;

                                        // Dates are reformatted only when the property carries
                                        // PersistentPropertyAttribute. Without it, the old and new
                                        // strings pass through exactly as stored.
                                        PersistentPropertyAttribute attr = (PersistentPropertyAttribute)propDescriptor.Attributes[typeof(PersistentPropertyAttribute)];                                        
                                        if (attr != null)
                                        {
                                            if (attr.DateTimeKind == DateTimeKind.Utc)
                                            {
                                                try
                                                {
                                                    DateTime utcLocal = DateTime.UtcNow;
                                                    DateTime nowLocal = DateTime.Now;
                                                    // diff is UTC minus local time now, which is the
                                                    // negative of the machine's current offset;
                                                    // subtracting it shifts a stored UTC value to local
                                                    // time. On a machine at UTC+2, diff is -2h and 10:00
                                                    // becomes 12:00. The offset applied is the one in
                                                    // effect when the text is built.
                                                    TimeSpan diff = new TimeSpan(utcLocal.Ticks - nowLocal.Ticks);
                                                    if (!string.IsNullOrEmpty(oldValue))
                                                    {
                                                        // The stored value is parsed with the invariant
                                                        // culture and rendered with the
                                                        // JournalLogDateTimeFormat resource in the log's
                                                        // culture.
                                                        DateTime dateValue = Convert.ToDateTime(oldValue, System.Globalization.CultureInfo.InvariantCulture);                                               
                                                        dateValue = new DateTime(dateValue.Ticks - diff.Ticks);
                                                        oldValue = dateValue.ToString(Properties.Resources.JournalLogDateTimeFormat, this._culture);
                                                    }

                                                    if (!string.IsNullOrEmpty(newValue))
                                                    {
                                                        DateTime dateValue = Convert.ToDateTime(newValue, System.Globalization.CultureInfo.InvariantCulture);
                                                        dateValue = new DateTime(dateValue.Ticks - diff.Ticks);
                                                        newValue = dateValue.ToString(Properties.Resources.JournalLogDateTimeFormat, this._culture);
                                                    }
                                                }
                                                catch (InvalidCastException) { }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // Dates not marked as UTC are reformatted without
                                                    // any shift.
                                                    if (!string.IsNullOrEmpty(oldValue))
                                                    {
                                                        DateTime dateValue = Convert.ToDateTime(oldValue, System.Globalization.CultureInfo.InvariantCulture);
                                                        oldValue = dateValue.ToString(Properties.Resources.JournalLogDateTimeFormat, this._culture);
                                                    }
                                                    if (!string.IsNullOrEmpty(newValue))
                                                    {
                                                        newValue = Convert.ToDateTime(newValue, System.Globalization.CultureInfo.InvariantCulture).ToString(Properties.Resources.JournalLogDateTimeFormat, this._culture);
                                                    }
                                                }
                                                catch (InvalidCastException) { }
                                            }
                                        }
                                    }
                                    else if (propDescriptor.PropertyType == typeof(Int32))
                                    {
                                        // Int32 fields change only when their DynamicView column
                                        // type is Duration; other Int32 fields keep their raw
                                        // text. The value is a count of seconds, so 90 is shown as
                                        // 00:01:30.
                                        DynamicViewAttribute attr = (DynamicViewAttribute)propDescriptor.Attributes[typeof(DynamicViewAttribute)];
                                        if (attr != null)
                                        {
                                            if (attr.ColumnType == DynamicViewColumnType.Duration)
                                            {
                                                isTranslateable = false;

                                                if (translationOption == LogFormatTranslationOptions.None)
                                                {
                                                    translationOption = LogFormatTranslationOptions.TimeSpan;
                                                }
                                                // Both the old and the new value are converted, so
                                                // both must be numeric text for a Duration field.
                                                int integervalue = Convert.ToInt32(oldValue, System.Globalization.CultureInfo.InvariantCulture);
                                                TimeSpan intervalSeconds = new TimeSpan(0, 0, integervalue);
                                                oldValue = intervalSeconds.ToString();
                                                integervalue = Convert.ToInt32(newValue, System.Globalization.CultureInfo.InvariantCulture);
                                                intervalSeconds = new TimeSpan(0, 0, integervalue);
                                                newValue = intervalSeconds.ToString();
                                            }
                                        }
                                    }
                                    else if (propDescriptor.PropertyType == typeof(Int64))
                                    {
                                        // Int64 durations are read as ticks of 100 ns, not
                                        // seconds. For example, 600000000 ticks is one minute and
                                        // is shown as 00:01:00.
                                        DynamicViewAttribute attr = (DynamicViewAttribute)propDescriptor.Attributes[typeof(DynamicViewAttribute)];
                                        if (attr != null)
                                        {
                                            if (attr.ColumnType == DynamicViewColumnType.Duration)
                                            {
                                                isTranslateable = false;

                                                if (translationOption == LogFormatTranslationOptions.None)
                                                {
                                                    translationOption = LogFormatTranslationOptions.TimeSpan;
                                                }
                                                long integervalue = Convert.ToInt64(oldValue, System.Globalization.CultureInfo.InvariantCulture);
                                                TimeSpan intervalSeconds = new TimeSpan(integervalue);
                                                oldValue = intervalSeconds.ToString();
                                                integervalue = Convert.ToInt64(newValue, System.Globalization.CultureInfo.InvariantCulture);
                                                intervalSeconds = new TimeSpan(integervalue);
                                                newValue = intervalSeconds.ToString();
                                            }
                                        }
                                    }
                                }
                                // Translatable fields use the overload that takes
                                // translationOption; all others use the overload without it.
                                if (isTranslateable)
                                {
                                    line = JournalMessageFormats.FormatPropertyChanged(detailsType, EditOperation.ToString(), this.FormatterID, prop.Name, oldValue, newValue, _culture, isTranslateable, translationOption);
                                   
                                }
                                else
                                {
                                    line = JournalMessageFormats.FormatPropertyChanged(detailsType, EditOperation.ToString(), this.FormatterID, prop.Name, oldValue, newValue, _culture, isTranslateable);
                                }
                            }
                            else //new object operation
                            {
                                // Single-value form: InnerText is the only value recorded for this
                                // field.
                                string propValue = prop.InnerText;
                                if (propDescriptor != null)
                                {
                                    if (propDescriptor.PropertyType.IsEnum)
                                    {
                                        //a little bit different from getting operation info to patch
                                        //enum string from .NET with the one that support localization
                                        //resource with format : ObjectEditOperation_PrimaryObjectChanged, for example ObjectEditOperation_NewObject
                                        isTranslateable = true;

                                        // In this branch, enum and bool fields are marked
                                        // translatable but keep translationOption None. The enum
                                        // text is replaced by the helper's localized name instead
                                        // of being prefixed with the type name.
                                        propValue = AuditLogMessageHelp.GetEnumString(propDescriptor.PropertyType, propValue);
                                    }
                                    else if (propDescriptor.PropertyType == typeof(bool))
                                    {
                                        isTranslateable = true;
                                    }
                                    else if (propDescriptor.PropertyType == typeof(System.Type))
                                    {
                                        isTranslateable = true;

                                        if (translationOption == LogFormatTranslationOptions.None)
                                        {
                                            translationOption = LogFormatTranslationOptions.Type;
                                        }
                                    }
                                    else if (propDescriptor.PropertyType == typeof(TimeSpan))
                                    {
                                        isTranslateable = true;

                                        if (translationOption == LogFormatTranslationOptions.None)
                                        {
                                            translationOption = LogFormatTranslationOptions.TimeSpan;
                                        }
                                    }
                                    else if (propDescriptor.PropertyType == typeof(DateTime))
                                    {
                                        isTranslateable = false;

                                        PersistentPropertyAttribute attr = (PersistentPropertyAttribute)propDescriptor.Attributes[typeof(PersistentPropertyAttribute)];
                                        // Only UTC-marked date properties are changed here. They
                                        // are shifted to local time as in the update branch but
                                        // rendered with the invariant culture, not the log's
                                        // culture. All other dates keep their stored text.
                                        if (attr != null && attr.DateTimeKind == DateTimeKind.Utc)
                                        {
                                            try
                                            {
                                                if (!string.IsNullOrEmpty(propValue))
                                                {
                                                    DateTime dateValue = Convert.ToDateTime(propValue, System.Globalization.CultureInfo.InvariantCulture);
                                                    DateTime utcLocal = DateTime.UtcNow;
                                                    DateTime nowLocal = DateTime.Now;
                                                    TimeSpan diff = new TimeSpan(utcLocal.Ticks - nowLocal.Ticks);
                                                    dateValue = new DateTime(dateValue.Ticks - diff.Ticks);
                                                    propValue = dateValue.ToString(Properties.Resources.JournalLogDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                                                }
                                            }
                                            catch (InvalidCastException) { }
                                        }
                                    }                                    
                                }
                                if (isTranslateable)
                                {
                                    line = JournalMessageFormats.FormatPropertyChanged(detailsType, EditOperation.ToString(), FormatterID, prop.Name, propValue, _culture, isTranslateable, translationOption);
                                }
                                else
                                {
                                    line = JournalMessageFormats.FormatPropertyChanged(detailsType, EditOperation.ToString(), FormatterID, prop.Name, propValue, _culture, isTranslateable);
                                }                                
                            }
                            // Empty formatted lines are dropped. The rest are joined by a
                            // semicolon and Environment.NewLine with no trailing separator, so
                            // three fields give a; b; c on three lines.
                            if (line.Length > 0)
                            {
                                if (!firstLine)
                                {
                                    detail.Append(";").AppendLine();
                                }
                                detail.Append(line);
                                firstLine = false;
                            }
                        }
                        else
                        {
                            // An empty field is formatted against primaryType rather than
                            // detailsType, with a null value and no translation.
                            line = JournalMessageFormats.FormatPropertyChanged(primaryType, EditOperation.ToString(), this.FormatterID, prop.Name, null, _culture, false);
                            if (line.Length > 0)
                            {
                                if (!firstLine)
                                {
                                    detail.Append(";").AppendLine();
                                }
                                detail.Append(line);
                                firstLine = false;
                            }
                        }
                    }
                    return detail.ToString();
                }
                catch (XmlException)
                {
                    // Malformed XmlMessage produces empty details instead of an exception reaching
                    // the caller.
                    return "";
                }
            }                    
            
        }        

        // Exposes PrimaryObjectIdentity under the name ObjectIdentity for journal queries. It is
        // read-only.
        [JournalObjectQueryValueAdapter(PersistentPropertyName = "ObjectIdentity")]
        public Guid ObjectIdentity
        {
            get
            {
                return this.PrimaryObjectIdentity;
            }
        }

        [JournalObjectQueryValueAdapter(PersistentPropertyName="ObjectType")]
        public Type ObjectType
        {
            get
            {
                // An empty PrimaryObjectType returns null without consulting TypeManager.
                if (!string.IsNullOrEmpty(this.PrimaryObjectType))
                {
                    return TypeManager.Instance[this.PrimaryObjectType];
                }
                return null;
            }
        }

        /// <summary>
        /// Describes the primary object that the AuditLog was created for. Useful in queries.
        /// </summary>
        public virtual ObjectKey PrimaryObjectKey
        {
            get
            {
                // The key is built from the stored type and identity columns. It is cached only
                // when the type resolves and the identity is non-empty; otherwise it is rebuilt on
                // every read and picks up columns set later. Once cached, later column changes are
                // not reflected until the setter replaces the key.
                ObjectKey result = this._primaryObjectKey;
              
                if (result == null)
                {
                    Type t = DataUtilities.FindTypeByName(this.PrimaryObjectType);
                    bool addToPropertyCache = (t != null && this.PrimaryObjectIdentity != Guid.Empty);
                    result = new ObjectKey(t == null ? ClassType : t, this.PrimaryObjectIdentity);
                    // The Tag carries the stored name and PrimaryPartitionID. If that column is
                    // null, the tag value is the Int32.MinValue sentinel.
                    result.Tag["Name"] = this.PrimaryObjectName;
                    result.Tag["PartitionID"] = this.PrimaryPartitionID;
                    if (addToPropertyCache)
                    {
                        this._primaryObjectKey = result;
                    }
                }
                return result;
            }
            set
            {
                // Setting the key writes only the type name and identity columns;
                // PrimaryObjectName and PrimaryPartitionID stay as they are. A null key sets the
                // type column to null, sets the identity to Guid.Empty and clears the cache.
                _primaryObjectKey = value;
                if (_primaryObjectKey != null)
                {
                    this.PrimaryObjectType = this._primaryObjectKey.ClassType.FullName;
                    this.PrimaryObjectIdentity = this._primaryObjectKey.Guid;
                }
                else
                {
                    this.PrimaryObjectType = null;
                    this.PrimaryObjectIdentity = Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets the associated primary persistent object.
        /// </summary>
        public virtual DataServiceObject PrimaryObject
        {
            get
            {
                if (this._primaryObject == null)
                {
                    // The object is fetched through the client-server connection on first read,
                    // using PrimaryObjectKey. If the lookup returns null or something other than a
                    // DataServiceObject, the field stays null and the lookup is repeated on the
                    // next read.
                    this._primaryObject = ClientServerConnection.Instance.FindObject(this.PrimaryObjectKey, false) as DataServiceObject;
                }
                return this._primaryObject;
            }
            set
            {
                this._primaryObject = value;
                if (this._primaryObject != null)
                {
                    // An object that has no key gets a new key of its runtime type built with 0,
                    // and that key is passed to the PrimaryObjectKey setter.
                    this.PrimaryObjectKey = this._primaryObject.ObjectKey != null ? this._primaryObject.ObjectKey : new ObjectKey(this._primaryObject.GetType(), 0);
                }
                else
                {                    
                    this.PrimaryObjectKey = null;
                }
            }
        }

        /// <summary>
        /// Describes the secondary object that the AuditLog was created for. Useful in queries.
        /// </summary>
        public virtual ObjectKey SecondaryObjectKey
        {
            get
            {
                // Follows the same build-and-cache rule as PrimaryObjectKey, using the secondary
                // type, identity, name and partition columns.
                ObjectKey result = this._secondaryObjectKey;

                if (result == null)
                {
                    Type t = DataUtilities.FindTypeByName(this.SecondaryObjectType);
                    bool addToPropertyCache = (t != null && this.SecondaryObjectIdentity != Guid.Empty);
                    result = new ObjectKey(t == null ? ClassType : t, this.SecondaryObjectIdentity);
                    result.Tag["Name"] = this.SecondaryObjectName;
                    result.Tag["PartitionID"] = this.SecondaryPartitionID;
                    if (addToPropertyCache)
                    {
                        this._secondaryObjectKey = result;
                    }
                }
                return result;
            }
            set
            {
                _secondaryObjectKey = value;
                if (_secondaryObjectKey != null)
                {
                    this.SecondaryObjectType = this._secondaryObjectKey.ClassType.FullName;
                    this.SecondaryObjectIdentity = this._secondaryObjectKey.Guid;
                }
                else
                {
                    this.SecondaryObjectType = null;
                    this.SecondaryObjectIdentity = Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets the associated secondary persistent object.
        /// </summary>
        public virtual DataServiceObject SecondaryObject
        {
            get
            {
                if (this._secondaryObject == null && SecondaryObjectKey != null)
                {
                    // Same lazy fetch as PrimaryObject, using the secondary key.
                    this._secondaryObject = ClientServerConnection.Instance.FindObject(this.SecondaryObjectKey, false) as DataServiceObject;
                }
                return this._secondaryObject;
            }
            set
            {
                this._secondaryObject = value;
                if (this._secondaryObject != null)
                {
                    this.SecondaryObjectKey = this._secondaryObject.ObjectKey != null ? this._secondaryObject.ObjectKey : new ObjectKey(this._secondaryObject.GetType(), 0);
                }
                else
                {
                    this.SecondaryObjectKey = null;
                }
            }
        }

        public CultureInfo Culture
        {
            // Write-only. Sets the culture used for MessageText, MessageDetails and the
            // ContinueUpdate suffix. A null value makes the suffix fall back to the thread's
            // current culture.
            set { this._culture = value; }
        }

        public LocalizationInfo LocalizationInfo
        {
            set
            {
                this._localizationInfo = value;
                // Also replaces the culture with the one carried by the localization info, so a
                // null value throws when its Culture is read.
                this._culture = _localizationInfo.Culture;
            }
        }
        #endregion        

        /// <summary>
        /// Obtains the identity of the AuditLog.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, PrimaryKey = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogObjectIDToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual Guid GUID
        {
            get
            {
                // Read-only. Validate assigns it for new objects, and until then it reads as
                // Guid.Empty.
                object value = this["GUID"];

                return (Guid)(value == null ? Guid.Empty : value);
            }
        }

        /// <summary>
        /// Obtains the name of the server that the AuditLog resides on.
        /// </summary>
        [PersistentProperty("ServerName", DbType.String, Size = 100, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogServerNameToolTipText"),
        UserSelectable(UserSelectableParams.Searchable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual string ServerName
        {
            get
            {
                // A null column reads as an empty string. The same rule holds for every string
                // property in this class.
                object value = this["ServerName"];

                return (string)(value == null ? "" : value);
            }

            set
            {
                this["ServerName"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the UTC time of when the log was updated. This value should not be updated on the client as it is updated by the server.
        /// </summary>
        [PersistentProperty("ServerUTC", DbType.DateTime, Nullable = false, IsIndex = false, DateTimeKind = DateTimeKind.Utc), 
        DynamicView(typeof(AuditLog), DynamicViewColumnType.DateTime, "JournalLogDateTimeFormat", DateTimeKind = DateTimeKind.Local),
        ToolTipText(typeof(AuditLog), "AuditLogServerUTCToolTipText"), 
        UserSelectable(UserSelectableParams.Searchable),UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual DateTime ServerUTC
        {
            get
            {
                object value = this["ServerUTC"];
                return (value==null ? PlatformValues.MinDate : (DateTime)value);
            }
            set
            {
                // ToUniversalTime shifts Local and Unspecified values by the machine's offset and
                // leaves Utc values unchanged. A caller that passes an already-UTC time must mark
                // it DateTimeKind.Utc to avoid a second shift.
                value = value.ToUniversalTime();
                this["ServerUTC"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the server's UTC offset at the time of the log entry.
        /// </summary>
        [PersistentProperty("ServerLocaleOffset", DbType.Int32, Nullable = false, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogServerLocaleOffsetToolTipText"),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual int ServerLocaleOffset
        {
            get
            {
                object value = this["ServerLocaleOffset"];
                // This property has no setter; the ServerDateTime setter writes the column. A null
                // column reads as Int32.MinValue, a sentinel outside any real minute offset.
                return (value == null ? Int32.MinValue : (Int32)value);
            }
        }

        /// <summary>
        /// Gets or sets the ID of the formatter that describes the log operation. Used to decorate MessageText and MessageDetails.
        /// </summary>
        [PersistentProperty("FormatterID", DbType.Int32, Nullable = false, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogFormatterIDToolTipText"),
        Configurable(ConfigurableParams.StandardVisibility), ControlIntegerRangeValidation(0, int.MaxValue), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual int FormatterID
        {
            get
            {
                object value = this["FormatterID"];
                // Read-only. A null column reads as Int32.MinValue, which MessageText does not
                // treat as the no-formatter case 0.
                return (value == null ? Int32.MinValue : (Int32)value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the operator that caused the log operation. In a log generated internally by the server the OperatorName will be "(System)" 
        /// a log generated by an external enrolment process may be "(Import)"
        /// </summary>
        [PersistentProperty("OperatorName", DbType.String, Size = 100, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogOperatorNameToolTipText"),
        UserSelectable(UserSelectableParams.Searchable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ObjectNameQueryValueAdapter(TargetTypeName = "LanneDex.CrossFire.Common.Objects.Operator"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual string OperatorName
        {
            get
            {
                object value = this["OperatorName"];
                return (string)(value == null ? "" : value);
            }

            set
            {
                this["OperatorName"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the XML-based log message. When decorated it provides a textual description of the operation performed.
        /// </summary>
        [PersistentProperty("XmlMessage", DbType.Xml, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogXmlMessageToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual string XmlMessage
        {
            get
            {
                object value = this["XmlMessage"];
                // AddMessageItem replaces this whole string on each call, and MessageDetails
                // parses it to build the property change text.
                return (string)(value == null ? "" : value);
            }
            set
            {
                this["XmlMessage"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the GUID of an alarm that is linked to this log. If this log is not linked to an alarm this  will be the alarmGUID property set to an NULL GUID.
        /// </summary>
        [PersistentProperty("IncidentGUID", DbType.Guid, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogIncidentGUIDToolTipText")]
        public virtual Guid IncidentGUID
        {
            get
            {
                object value = this["IncidentGUID"];
                return (Guid)(value == null ? new Guid("00000000000000000000000000000000") : value);
            }

            set
            {
                this["IncidentGUID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the primary object involved in the operation.
        /// </summary>
        [PersistentProperty("PrimaryObjectName", DbType.String, Size = 200, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogPrimaryObjectNameToolTipText"),
        UserSelectable(UserSelectableParams.Searchable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ObjectNameQueryValueAdapter, NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual string PrimaryObjectName
        {
            get
            {
                object value = this["PrimaryObjectName"];
                return (string)(value == null ? "" : value);
            }

            set
            {
                this["PrimaryObjectName"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the primary object involved in the operation.
        /// </summary>
        [PersistentProperty("PrimaryObjectType", DbType.String, Size = 300, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogPrimaryObjectTypeToolTipText"),
        UserSelectable(UserSelectableParams.Searchable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), SimpleQueryValueAdapter(EditorAdapterTypeName = "LanneDex.CrossFire.Client.ClientComponents.Query.TypeNameSelectionEditorAdapter"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual string PrimaryObjectType
        {
            get
            {
                object value = this["PrimaryObjectType"];
                return (string)(value == null ? "" : value);
            }

            set
            {
                this["PrimaryObjectType"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the secondary (where applicable) object involved in the operation.
        /// </summary>
        [PersistentProperty("SecondaryObjectName", DbType.String, Size = 200, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogSecondaryObjectNameToolTipText"),
        UserSelectable(UserSelectableParams.Searchable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ObjectNameQueryValueAdapter, NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual string SecondaryObjectName
        {
            get
            {
                object value = this["SecondaryObjectName"];
                return (string)(value == null ? "" : value);
            }

            set
            {
                this["SecondaryObjectName"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the textual type of the secondary object involved in the operation.
        /// </summary>
        [PersistentProperty("SecondaryObjectType", DbType.String, Size = 300, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogSecondaryObjectTypeToolTipText"),
        UserSelectable(UserSelectableParams.Searchable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), SimpleQueryValueAdapter(EditorAdapterTypeName = "LanneDex.CrossFire.Client.ClientComponents.Query.TypeNameSelectionEditorAdapter"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual string SecondaryObjectType
        {
            get
            {
                object value = this["SecondaryObjectType"];
                return (string)(value == null ? "" : value);
            }

            set
            {
                this["SecondaryObjectType"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the edit method that of the operation being audited. This is mapped to the ObjectUpdateMethod enumeration.
        /// </summary>
        [PersistentProperty("EditMethod", DbType.Int32, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogEditMethodToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual ObjectEditMethod EditMethod
        {
            get
            {
                object value = this["EditMethod"];
                // Stored as an integer. A null column reads as Unknown, and casting back does not
                // check that the integer is a defined member.
                return (ObjectEditMethod)(value == null ? ObjectEditMethod.Unknown : value);
            }

            set
            {
                this["EditMethod"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the nature of the operation being audited. This is mapped to the ObjectEditOperation enumeration.
        /// </summary>
        [PersistentProperty("EditOperation", DbType.Int32, Nullable = false, IsIndex = false), UserSelectable(UserSelectableParams.Searchable),
        ToolTipText(typeof(AuditLog), "AuditLogEditOperationToolTipText"), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual ObjectEditOperation EditOperation
        {
            get
            {
                object value = this["EditOperation"];
                // Stored as an integer and cast back without a defined-member check. MessageType
                // turns the same integer into a name, which is null for undefined values.
                return (ObjectEditOperation)(value == null ? ObjectEditOperation.Unknown : value);
            }

            set
            {
                this["EditOperation"] = (int)value;
            }
        }

        /// <summary>
        /// Thread safe sequence number given to the log (0 = unknown). Important for linking multiple commits to one Audit log.
        /// </summary>
        [PersistentProperty("TransactionSequence", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0), UserSelectable(UserSelectableParams.Searchable),
        ToolTipText(typeof(AuditLog), "AuditLogTransactionSequenceToolTipText"), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual Int32 TransactionSequence
        {
            get
            {
                object value = this["TransactionSequence"];
                // A null column reads as Int32.MinValue.
                return (Int32)(value == null ? Int32.MinValue : value);
            }

            set
            {
                this["TransactionSequence"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the GUID of the operator that caused the operation to occur. If in a log generated internally by the backend server the 
        /// OperatorGUID would be a NULL GUID.
        /// </summary>
        [PersistentProperty("OperatorIdentity", DbType.Guid, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogOperatorIdentityToolTipText"),
        UserSelectable(UserSelectableParams.Queryable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual Guid OperatorIdentity
        {
            get
            {
                object value = this["OperatorIdentity"];
                return (Guid)(value == null ? new Guid("00000000000000000000000000000000") : value);
            }

            set
            {
                this["OperatorIdentity"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the GUID of the primary object involved in the operation.
        /// </summary>
        [PersistentProperty("PrimaryObjectIdentity", DbType.Guid, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogPrimaryObjectIdentityToolTipText"),
        UserSelectable(UserSelectableParams.Queryable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails), ObjectIdentityQueryValueAdapter("PrimaryObject")]
        public virtual Guid PrimaryObjectIdentity
        {
            get
            {
                object value = this["PrimaryObjectIdentity"];
                return (Guid)(value == null ? new Guid("00000000000000000000000000000000") : value);
            }

            set
            {
                this["PrimaryObjectIdentity"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the GUID of the secondary object involved in the operation.
        /// </summary>
        [PersistentProperty("SecondaryObjectIdentity", DbType.Guid, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogSecondaryObjectIdentityToolTipText"),
        UserSelectable(UserSelectableParams.Queryable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails), ObjectIdentityQueryValueAdapter("SecondaryObject")]
        public virtual Guid SecondaryObjectIdentity
        {
            get
            {
                object value = this["SecondaryObjectIdentity"];
                return (Guid)(value == null ? new Guid("00000000000000000000000000000000") : value);
            }

            set
            {
                this["SecondaryObjectIdentity"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the data service object's partition ID used for future security enhancements.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1), ToolTipText(typeof(AuditLog), "AuditLogPartitionIDToolTipText"),
        Configurable(ConfigurableParams.StandardVisibility), ControlIntegerRangeValidation(0, Int32.MaxValue), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                // A null column reads as Int32.MinValue, which PartitionKey treats like any other
                // value below 1.
                return (Int32)(value == null ? Int32.MinValue : value);
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets the key value for the Partition object that is associated with a DataServiceObject. This property can be 
        /// set to create the correct Partition caching.
        /// </summary>        
        [PropertyCacheEnabled("PartitionID"), ToolTipText(typeof(AuditLog), "PartitionToolTipText"), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false),
        NoAuditDetail, UserSelectable(UserSelectableParams.Searchable)]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any PartitionID below 1, including the sentinel, gives a partition key with
                // value 0. For example, -5 and Int32.MinValue both give key 0, while 3 gives key
                // 3.
                if (this.PartitionID < 1) return new ObjectKey(typeof(Partition), 0);
                else return new ObjectKey(typeof(Partition), this.PartitionID);
            }
            set
            {
                // A missing key, missing Values or a null first value falls back to the
                // application server's default partition id. Otherwise the first value is unboxed
                // directly, so it must be a boxed int.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Gets or sets the ID of the primary object's partition. This is a convenience property used to find partition names via the data cache.
        /// </summary>
        [PersistentProperty("PrimaryPartitionID", DbType.Int32, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogPrimaryPartitionIDToolTipText"), Configurable(ConfigurableParams.StandardVisibility),
         UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ControlIntegerRangeValidation(0, int.MaxValue), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual Int32 PrimaryPartitionID
        {
            get
            {
                object value = this["PrimaryPartitionID"];
                // A null column reads as Int32.MinValue. PrimaryObjectKey copies this value into
                // its Tag as PartitionID.
                return (Int32)(value == null ? Int32.MinValue : value);
            }
            set
            {
                this["PrimaryPartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the secondary object's partition. This is a convenience property used to find partition names via the data cache.
        /// </summary>
        [PersistentProperty("SecondaryPartitionID", DbType.Int32, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogSecondaryPartitionIDToolTipText"), Configurable(ConfigurableParams.StandardVisibility),
         UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ControlIntegerRangeValidation(0, int.MaxValue), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual Int32 SecondaryPartitionID
        {
            get
            {
                object value = this["SecondaryPartitionID"];
                // A null column reads as Int32.MinValue. SecondaryObjectKey copies this value into
                // its Tag as PartitionID.
                return (Int32)(value == null ? Int32.MinValue : value);
            }
            set
            {
                this["SecondaryPartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the primary object's partition. This is a convenience property used to find partition names.
        /// </summary>
        [PersistentProperty("PrimaryPartitionName", DbType.String, Size = 100, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogPrimaryPartitionNameToolTipText"),
         UserSelectable(UserSelectableParams.Searchable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ObjectNameQueryValueAdapter(TargetTypeName = "LanneDex.CrossFire.Common.Objects.Partition"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual string PrimaryPartitionName
        {
            get
            {
                object value = this["PrimaryPartitionName"];
                // When it is not empty, GetMessageInfo puts this in brackets after the primary
                // name for partitioned types.
                return (string)(value == null ? "" : value);
            }

            set
            {
                this["PrimaryPartitionName"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the secondary object's partition. This is a convenience property used to find partition names.
        /// </summary>
        [PersistentProperty("SecondaryPartitionName", DbType.String, Size = 100, Nullable = true, IsIndex = false), ToolTipText(typeof(AuditLog), "AuditLogSecondaryPartitionNameToolTipText"),
         UserSelectable(UserSelectableParams.Searchable), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ObjectNameQueryValueAdapter(TargetTypeName = "LanneDex.CrossFire.Common.Objects.Partition"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetails)]
        public virtual string SecondaryPartitionName
        {
            get
            {
                object value = this["SecondaryPartitionName"];
                return (string)(value == null ? "" : value);
            }

            set
            {
                this["SecondaryPartitionName"] = value;
            }
        }

        /// <summary>
        /// Adds an aspect of log detail to the XmlMessage.
        /// </summary>
        /// <param name="tag">Tag referencing the data.</param>
        /// <param name="messageItem">String containing data to be added.</param>
        /// <exception cref="ArgumentException">Raised as tag length is zero.</exception>
        public void AddMessageItem(string tag, string messageItem)
        {
            // A null tag or item is ignored without error. An empty tag is different: the private
            // overload raises ArgumentException for it.
            if ((tag == null) || (messageItem == null))
            {
                return;
            }
            AddMessageItem(tag, messageItem, false);
        }

        /// <summary>
        /// Adds an aspect of log detail to the XmlMessage.
        /// </summary>
        /// <param name="tag">Tag referencing the data.</param>
        /// <param name="messageItem">String containing data to be added.</param>
        /// <exception cref="ArgumentException">Raised as tag length is zero.</exception>
        public void AddMessageItem(string tag, object messageItem)
        {
            if ((tag == null) || (messageItem == null))
            {
                return;
            }
            // The runtime type checks are exact, so an instance of an ObjectKey subclass is not
            // inserted as XML; the last branch converts it to text instead.
            if (messageItem.GetType() == typeof(string))
            {
                AddMessageItem(tag, (string)messageItem, false);
                return;
            }
            if (messageItem.GetType() == typeof(ObjectKey))
            {
                ObjectKey objItem = (ObjectKey)messageItem;
                // ObjectKey text is inserted as inner XML, so its ToString output must be
                // well-formed markup. Otherwise the private overload throws
                // MessageLoggingException.
                AddMessageItem(tag, objItem.ToString(), true);
                return;
            }
            // Other values are converted with the invariant culture, so numbers do not depend on
            // the server's locale; for example, 1.5 is always written as 1.5, never 1,5.
            AddMessageItem(tag, Convert.ToString(messageItem, System.Globalization.CultureInfo.InvariantCulture), false);
        }

        protected override void Validate()
        {
            // A new object with no identity gets a fresh GUID written straight to the column,
            // because GUID has no setter. Objects in any other state keep their GUID even if it is
            // empty.
            if ((this.GUID == Guid.Empty)
                && (State == ObjectState.New)
                && (GUID==Guid.Empty))
            {
                this["GUID"] = Guid.NewGuid();
            }

        }
       
        #region Private/Protected Methods

        // Builds permission keys from a result row without loading an AuditLog. At most one key is
        // returned, for the primary object. A null row, missing columns, DBNull values, an empty
        // type name or a type unknown to TypeManager all give an empty array, never null.
        public static ObjectKey[] BuildPermissionKeys(DataRow row, bool populateExtendedData)
        {
            int index = 0;
            ObjectKey primaryObject = null;
            Type type_;
            object value_ = null;

            if (row == null)
            {
                return new ObjectKey[0];
            }

            if (row.Table.Columns.Contains("PrimaryObjectType"))
            {
                value_ = row["PrimaryObjectType"];
                if ((value_ != null) && !(value_ is System.DBNull) && (((string)value_).Length > 0))
                {
                    type_ = TypeManager.Instance[(string)value_];
                    value_ = null;
                    if (row.Table.Columns.Contains("PrimaryObjectIdentity"))
                    {
                        value_ = row["PrimaryObjectIdentity"];
                    }
                    if ((type_ != null) && (value_ != null) && !(value_ is System.DBNull))
                    {
                        primaryObject = new ObjectKey(type_, 0);
                        // The identity can arrive as a byte array or as a Guid. A byte array must
                        // be 16 bytes long for the Guid constructor; any other value type leaves
                        // the key at Guid.Empty.
                        if (value_ is Byte[])
                        {
                            primaryObject.Guid = new Guid((Byte[])value_);
                        }
                        else if (value_ is Guid)
                        {
                            primaryObject.Guid = (Guid)value_;
                        }
                        else
                        {
                            primaryObject.Guid = Guid.Empty;
                        }

                        value_ = null;
                        if (row.Table.Columns.Contains("PrimaryPartitionID"))
                        {
                            value_ = row["PrimaryPartitionID"];
                        }
                        // A null or DBNull partition falls back to partition 1. A value that is
                        // present must be a boxed int for the cast to succeed.
                        if ((value_ != null) && !(value_ is System.DBNull))
                        {
                            primaryObject.Tag.Add("PartitionID", (int)value_);
                        }
                        else
                        {
                            primaryObject.Tag.Add("PartitionID", 1);
                        }
                        // index counts the keys built; with only one possible key it is always 0
                        // or 1.
                        index++;
                    }
                }
            }

            if (index == 0)
            {
                return new ObjectKey[0];
            }
            ObjectKey[] keys = new ObjectKey[index];
            index = 0;
            if (primaryObject != null)
            {
                keys[index++] = primaryObject;
            }
            return keys;
        }

        string MessageType(int id)
        {
            // Returns the ObjectEditOperation member name for the integer, or null when no member
            // has that value.
            return Enum.GetName(typeof(ObjectEditOperation), id);
        }

        // Inserts, replaces or removes one element under the LogMessage root by parsing
        // XmlMessage, editing the DOM and writing the whole document back. When xmlNode is true, a
        // new element receives the item as parsed markup rather than escaped text.
        void AddMessageItem(string tag, string messageItem, bool xmlNode)
        {
            try
            {
                // An empty tag throws ArgumentException. That type is not one of the two caught
                // below, so it reaches the caller unwrapped.
                if (tag.Length == 0)
                {
                    throw new ArgumentException("Null type or empty string tag");
                }
                XmlDocument messageDocument = new XmlDocument();
                // An empty message is seeded with an empty LogMessage root and written back to
                // XmlMessage before parsing. This happens even if the call then adds nothing.
                if (this.XmlMessage.Length == 0)
                {
                    this.XmlMessage = @"<LogMessage></LogMessage>";

                }
                messageDocument.LoadXml(this.XmlMessage);
                // The tag is searched anywhere in the document, and only the first match is used.
                XmlNodeList tagNodes = messageDocument.GetElementsByTagName(tag);
                if (tagNodes.Count > 0)
                {

                    XmlNode tagNode = tagNodes.Item(0);
                    // An existing tag is overwritten with text, or removed when the new item is
                    // empty. Replacement always goes through InnerText, even for ObjectKey items,
                    // so their markup is escaped here. Removal goes through the root, so the match
                    // must be a direct child of the root.
                    if (messageItem.Length > 0)
                    {
                        tagNode.InnerText = messageItem;
                    }
                    else
                    {
                        XmlNode rootElement = messageDocument.DocumentElement;
                        rootElement.RemoveChild(tagNode);
                    }
                }
                else
                {
                    // A new element is created only for a non-empty item. An empty item for a tag
                    // that does not exist changes nothing beyond the seeding above.
                    if (messageItem.Length > 0)
                    {
                        XmlNode tagElement = messageDocument.CreateElement(tag);
                        if (xmlNode)
                        {
                            // InnerXml parses the item as markup; malformed markup raises
                            // XmlException, which is wrapped below.
                            tagElement.InnerXml = messageItem;
                        }
                        else
                        {
                            tagElement.InnerText = messageItem;
                        }
                        XmlNode rootElement = messageDocument.DocumentElement;
                        rootElement.AppendChild(tagElement);
                    }
                }
                // The whole document is serialized back, so every call re-parses and rewrites the
                // full message.
                this.XmlMessage = messageDocument.OuterXml;
            }
            catch (XmlException xmlException)
            {
                // Parse and DOM failures are traced when the static switch allows errors. They are
                // then rethrown as MessageLoggingException, with the method name in the message
                // and the original exception as the inner exception.
                if (trace.TraceError)
                {
                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Exception on processing Audit Xml Message - " + xmlException, new object[0]), "AuditLog Persistent Object");
                }
                throw new Shared.MessageLoggingException(string.Format(Properties.Resources.AuditMessageException, "AuditLog.AddMessageItem"), xmlException);
            }
            catch (InvalidOperationException operationException)
            {
                if (trace.TraceError)
                {
                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Exception on processing Audit Xml Message - " + operationException, new object[0]), "AuditLog Persistent Object");
                }
                throw new Shared.MessageLoggingException(string.Format(Properties.Resources.AuditMessageException, "AuditLog.AddMessageItem"), operationException);
            }
        }

        // Fills info in a fixed order and returns the count written: primary type, primary name
        // (skipped when empty), operator name, then secondary type and name when
        // loadSecondaryObject is true and SecondaryObjectType is set. The first three writes are
        // not checked against info.Length; only the secondary writes are.
        private int GetMessageInfo(object[] info, bool loadSecondaryObject, ref int formatIndex)
        {
            if (String.IsNullOrEmpty(this.PrimaryObjectType))
            {
                return 0;
            }
            int index = 0;         
            Type primaryTypeObj = TypeManager.Instance[this.PrimaryObjectType];
            // A type that TypeManager resolves is written by its full name; an unknown type name
            // is written as stored.
            info[index++] = (primaryTypeObj != null ? primaryTypeObj.FullName : this.PrimaryObjectType);

            if (!string.IsNullOrEmpty(this.PrimaryObjectName))
            {
                // formatIndex records which parts were present: 0 with a primary name and 1
                // without. It gains 100 when secondary data is loaded and a further 2 when the
                // secondary name is empty. For example, no primary name and an unnamed secondary
                // gives 1 + 100 + 2 = 103.
                formatIndex = 0;
                if (primaryTypeObj != null && DataUtilities.IsPartitioned(primaryTypeObj) && this.PrimaryPartitionName.Length > 0)
                {
                    // For partitioned types with a partition name, both are shown together; for
                    // example, Door in partition North gives Door [North].
                    info[index++] = string.Format("{0} [{1}]", this.PrimaryObjectName, this.PrimaryPartitionName);
                }
                else
                {
                    info[index++] = this.PrimaryObjectName;
                }
            }
            else
            {
                formatIndex = 1;
            }


            // The operator name is always written, even when empty. It lands at position 1 without
            // a primary name and at position 2 with one.
            info[index++] = this.OperatorName;
            if (loadSecondaryObject && !String.IsNullOrEmpty(this.SecondaryObjectType))
            {
                formatIndex += 100;
                Type secondaryTypeObj = TypeManager.Instance[this.SecondaryObjectType];

                // Secondary writes stop without error once the array is full, and the returned
                // count then reflects only what fit.
                if (index < info.Length)
                {
                    info[index++] = (secondaryTypeObj != null ? secondaryTypeObj.FullName : this.SecondaryObjectType);
                }
                if (index < info.Length)
                {
                    if (!(this.SecondaryObjectName == null) && this.SecondaryObjectName.Length > 0)
                    {
                        if (secondaryTypeObj != null && DataUtilities.IsPartitioned(secondaryTypeObj) && this.SecondaryPartitionName.Length > 0)
                        {
                            info[index++] = string.Format("{0} [{1}]", this.SecondaryObjectName, this.SecondaryPartitionName);
                        }
                        else
                        {
                            info[index++] = this.SecondaryObjectName;
                        }
                    }
                    else
                    {
                        // Counted only when there was room to consider the secondary name at all.
                        formatIndex += 2;
                    }
                }
            }
            

            // The count lets callers blank the slots that were not filled and detect the
            // no-primary-type case, which returns 0.
            return index;
        }
        #endregion

        #region Public Data Members

        /// <summary>
        /// Describes which object relates to the AuditLog - counterpart to Object property.
        /// </summary>
        [DataMember]
        private ObjectKey _primaryObjectKey;

        /// <summary>
        /// Gets/Sets the primary object involved in the event.
        /// </summary>
        [DataMember]
        private DataServiceObject _primaryObject;

        /// <summary>
        /// Describes which secondary object relates to the AuditLog - counterpart to Object property.
        /// </summary>
        [DataMember]
        private ObjectKey _secondaryObjectKey;

        /// <summary>
        /// Gets/Sets the secondary object involved in the event (where applicable).
        /// </summary>
        [DataMember]
        private DataServiceObject _secondaryObject;

        /// <summary>
        /// Log message culture setting.
        /// </summary>
        private CultureInfo _culture;

        // Keeps the last localization info assigned; its culture is copied into _culture when it
        // is set.
        private LocalizationInfo _localizationInfo;

        #endregion
    }
}
