/*
 * Defines the area-activity journal log type and the wording of its entries. AreaActivity names
 * AreaFormat as the base type for its message formats and adds one query criterion on the primary
 * object's Guid. AreaFormat holds the tag-name constants and the code enums. Every activity code
 * except None carries a JournalLogArea number from 1 to 6, and these numbers match the MessageId
 * of AreaFormat1 to AreaFormat6. Each of those subclasses pairs a resource key and a default
 * format string with an ordered tag list. AccessDirectionCode and EscortOption are runtime enums
 * whose display names come from the assembly's resources.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.NextGen.Common.LogMessageFormats.Properties;


namespace LanneDex.NextGen.Common.LogMessageFormats { 
public class AreaActivity : JournalLogTypeBase
{
    /// <summary>
    /// Tells the framework which type the message formats of this log type derive from; AreaFormat1
    /// to AreaFormat6 below all derive from AreaFormat.
    /// </summary>
    public override Type FormatBaseType
    {
        get
        {
            return typeof(AreaFormat);
        }
    }

    /// <summary>
    /// Uses the runtime type, so it returns "AreaActivity" here, but a subclass would report its
    /// own class name.
    /// </summary>
    public override string Name
    {
        get
        {
            return GetType().Name;;
        }
    }

    /// <summary>
    /// Builds the resource base name from the simple name of the assembly that defines the runtime
    /// type, so for an assembly named A the result is A.Properties.Resources; each format class
    /// repeats the same getter.
    /// </summary>
    public override string ResourceName 
    { 
        get 
        {
            return GetType().Assembly.GetName().Name + ".Properties.Resources";
        }
    }

    protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
    {
        base.CreateDefaultExpression(expression);

        // Filters PrimaryObjectIdentity as a System.Guid, with the Guid editor adapter for Equals
        // and the object editor adapter for NotEquals. The adapters are named by strings, so the
        // compiler does not catch a rename of those client classes.
        expression.AddCriteria(new MessageTypeQueryCriteria("PrimaryObjectIdentity", Resources.MessageTypeQuery_Area, typeof(Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.AreaGuidEditorAdapter"), new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.NextGen.Client.ClientComponents.Logs.AreaObjectEditorAdapter")));

    }
}

/// <summary>
/// Records on an enum field the number of the format used for that code; it is allowed on fields
/// only, once per field, and is not inherited.
/// </summary>
[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
public class JournalLogAreaAttribute : Attribute
{
    private int _format;

    public int Format
    {
        get
        {
            return _format;
        }
    }

    public JournalLogAreaAttribute(int format)
    {
        _format = format;
    }
}


/// <summary>
/// Base for the area message formats; its constants are the tag names that MessageItemTags refers
/// to, and its enums list the codes and count types those tags carry.
/// </summary>
public class AreaFormat : MessageFormatBase 
{
    public const string TAG_Area = "Area";
    public const string TAG_Area_Code = "AreaCode";
    public const string TAG_Area_Title = "Title";
    public const string TAG_Count_Type = "Type";
    public const string TAG_Count_Value = "CountValue";
    public const string TAG_Info = "Info";
    public const string TAG_Person = "Person";
    public const string CountSetTo = "CountSetTo";
    public const string ByPerson = "ByPerson";
    public const string TAG_RemoveFromArea_RemovalTime = "RemoveFromAreaTime";
    public const string TAG_RemoveFromArea_AreaRemovedFrom = "RemoveFromAreaArea";
    public const string TAG_PersonGroup = "PersonGroup";

    /// <summary>
    /// Every value is numbered explicitly, so inserting a member shifts no other value. The
    /// attribute groups codes by wording: AreaOccupancyCount uses 2, which matches AreaFormat2's
    /// count sentence; PassThroughViolation uses 3, the PGroup codes 4, RemovePersonFromArea 5,
    /// PersonGroupPassThroughViolation 6, and the rest 1.
    /// </summary>
    public enum JournalLogAreaActivityCode
    {
    None = 0,
    [JournalLogArea(1)]
    AreaOccupancyNotConfigured = 1,
    [JournalLogArea(1)]
    AreaOccupancyCountingOnly = 2,
    [JournalLogArea(1)]
    AreaOccupancyCountingForEvent = 3,
    [JournalLogArea(1)]
    AreaOccupancyRestrictionEnabled = 4,
    [JournalLogArea(1)]
    AreaMaximumReached = 5,
    [JournalLogArea(1)]
    AreaMinimumReached = 6,
    [JournalLogArea(4)]
    PGroupMaxReached = 7,
    [JournalLogArea(4)]
    PGroupMinReached = 8,
    [JournalLogArea(1)]
    OneOccupant = 9,
    [JournalLogArea(1)]
    AreaEmpty = 10,
    [JournalLogArea(2)]
    AreaOccupancyCount = 11,
    [JournalLogArea(3)]
    PassThroughViolation = 12,
    [JournalLogArea(1)]
    AreaAccessOverMax = 13,
    [JournalLogArea(1)]
    AreaAccessUnderMin = 14,
    [JournalLogArea(1)]
    AreaClearCounts = 15,
    [JournalLogArea(1)]
    AreaOverMaximum = 16,
    [JournalLogArea(1)]
    AreaUnderMinimum = 17,
    [JournalLogArea(4)]
    PGroupOverMax = 18,
    [JournalLogArea(4)]
    PGroupUnderMin = 19,
    [JournalLogArea(5)]
    RemovePersonFromArea = 20,
    [JournalLogArea(6)]
    PersonGroupPassThroughViolation = 21,
    [JournalLogArea(1)]
    DynamicAreaManagerEnabled = 22,
    [JournalLogArea(1)]
    DynamicAreaManagerDisabled = 23,
    [JournalLogArea(1)]
    TimedPassThroughViolation = 24,
    [JournalLogArea(1)]
    TimedGroupPassThroughViolation = 25,
    }

    public enum JournalLogRemoveFromAreaInfoCode
    {
    RemoveFromAreaDone = 1,
    }

    public enum JournalLogAreaSupervision
    {
    Supervisor = 1,
    Supervisee = 2,
    Escort = 3,
    EscortVisitor = 4,
    PGroup = 5,
    }

    /// <summary>
    /// Members have no explicit values, so they run from None = 0 to ConditionalAdmitCount = 9, and
    /// inserting one in the middle renumbers every member after it.
    /// </summary>
    public enum JournalCountType
    {
        None,
        AreaCount,
        PGroupCount,
        EscortVisitorCount,
        EscortCount,
        SuperviseeCount,
        SupervisorCount,
        DynamicAreaManagerCount,
        ManagedPersonnelCount,
        ConditionalAdmitCount,
    }
}

public class AreaFormat1 : AreaFormat
{
    public override int ObjectID => 1;
    public override int MessageId => 1;
    public override string FormatKey => "AreaFormatString_1";
    public override string DefaultFormatString => "{0}: {1}";
    /// <summary>
    /// The two tags fill "{0}: {1}" with the primary object's name and the area code translated
    /// through resources.
    /// </summary>
    public override FormatTagData[] MessageItemTags => new List<FormatTagData>()
    {
        new FormatTagData("PrimaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData(TAG_Area_Code,
            LogFormatTranslationOptions.Resource)
    }.ToArray();
    public override string ResourceName 
    { 
        get 
        {
            return GetType().Assembly.GetName().Name + ".Properties.Resources";
        }
    }
}

public class AreaFormat2 : AreaFormat
{
    public override int ObjectID => 2;
    public override int MessageId => 2;
    public override string FormatKey => "AreaFormatString_2";
    public override string DefaultFormatString => " {0}:{1} count is set to {2}.";
    /// <summary>
    /// Three tags for three placeholders: the object name, the count type translated through
    /// resources, and the count value under the Name option.
    /// </summary>
    public override FormatTagData[] MessageItemTags => new List<FormatTagData>()
    {
        new FormatTagData("PrimaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData(TAG_Count_Type,
            LogFormatTranslationOptions.Resource),
        new FormatTagData(TAG_Count_Value,
            LogFormatTranslationOptions.Name)
    }.ToArray();
    public override string ResourceName 
    { 
        get 
        {
            return GetType().Assembly.GetName().Name + ".Properties.Resources";
        }
    }
}

public class AreaFormat3 : AreaFormat
{
    public override int ObjectID => 3;
    public override int MessageId => 3;
    public override string FormatKey => "AreaFormatString_3";
    public override string DefaultFormatString => "{0}:area pass-through is violated by {1}";
    public override FormatTagData[] MessageItemTags => new List<FormatTagData>()
    {
        new FormatTagData("PrimaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData("SecondaryObjectName",
            LogFormatTranslationOptions.Name)
    }.ToArray();
    public override string ResourceName 
    { 
        get 
        {
            return GetType().Assembly.GetName().Name + ".Properties.Resources";
        }
    }
}

public class AreaFormat4 : AreaFormat
{
    public override int ObjectID => 4;
    public override int MessageId => 4;
    public override string FormatKey => "AreaFormatString_4";
    /// <summary>
    /// Two object names and then the area code translated through resources; this is the wording
    /// for the personnel-group codes marked with format 4.
    /// </summary>
    public override string DefaultFormatString => "{0}: personnel group '{1}' {2}";
    public override FormatTagData[] MessageItemTags => new List<FormatTagData>()
    {
        new FormatTagData("PrimaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData("SecondaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData(TAG_Area_Code,
            LogFormatTranslationOptions.Resource)
    }.ToArray();
    public override string ResourceName 
    { 
        get 
        {
            return GetType().Assembly.GetName().Name + ".Properties.Resources";
        }
    }
}

public class AreaFormat5 : AreaFormat
{
    public override int ObjectID => 5;
    public override int MessageId => 5;
    public override string FormatKey => "AreaFormatString_5";
    public override string DefaultFormatString => "'{0}' removed from area '{1}' by [{2}] at {3}.";
    /// <summary>
    /// The list holds five tags, but the default string has only four placeholders, {0} to {3}, so
    /// the fifth tag, the area code, does not appear in the default wording.
    /// </summary>
    public override FormatTagData[] MessageItemTags => new List<FormatTagData>()
    {
        new FormatTagData("PrimaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData(TAG_RemoveFromArea_AreaRemovedFrom,
            LogFormatTranslationOptions.Name),
        new FormatTagData("SecondaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData(TAG_RemoveFromArea_RemovalTime,
            LogFormatTranslationOptions.Name),
        new FormatTagData(TAG_Area_Code,
            LogFormatTranslationOptions.Resource)
    }.ToArray();
    public override string ResourceName 
    { 
        get 
        {
            return GetType().Assembly.GetName().Name + ".Properties.Resources";
        }
    }
}

public class AreaFormat6 : AreaFormat
{
    public override int ObjectID => 6;
    public override int MessageId => 6;
    public override string FormatKey => "AreaFormatString_6";
    public override string DefaultFormatString => "'{0}' area pass-through is violated by '{1}' in {2}.";
    public override FormatTagData[] MessageItemTags => new List<FormatTagData>()
    {
        new FormatTagData("PrimaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData("SecondaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData(TAG_PersonGroup,
            LogFormatTranslationOptions.Name)
    }.ToArray();
    public override string ResourceName 
    { 
        get 
        {
            return GetType().Assembly.GetName().Name + ".Properties.Resources";
        }
    }
}

/// <summary>
/// The CardAdmitted query names this class by its full type-name string, so renaming it or moving
/// its namespace breaks that link without a compile error.
/// </summary>
public class AccessDirectionCode : RuntimeEnum<JournalLogAccessDirectionCode>
{
    public AccessDirectionCode()
    { }

    public AccessDirectionCode(string name) : base(name)
    { }

    /// <summary>
    /// Ignores the culture argument: ResourceManager.GetString(string) uses the current UI culture
    /// with the member Name as key, and returns null when no resource has that key.
    /// </summary>
    public override string GetTranslatedName(System.Globalization.CultureInfo cuture)
    {
        return LogMessageFormats.Properties.Resources.ResourceManager.GetString(Name);
    }
}

public class EscortOption : RuntimeEnum<JournalLogEscortOptions>
{
    /// <summary>
    /// Static, so one list is shared by every EscortOption; any name in it is dropped from
    /// GetValues.
    /// </summary>
    private static List<string> _ignoredValues = new List<string>();

    public EscortOption()
    { }

    public EscortOption(string name) : base(name)
    { }

    public override string GetTranslatedName(System.Globalization.CultureInfo cuture)
    {
        return LogMessageFormats.Properties.Resources.ResourceManager.GetString(Name);
    }

    public override IEnumerable<RuntimeEnum> GetValues()
    {
        // Drops ignored names first, then sorts by translated name, so the order follows the
        // current culture's resource strings and not the underlying enum values.
        return base.GetValues().Where(item => !_ignoredValues.Contains(item.Name)).OrderBy(item => item.TranslatedName);
    }
}
}
