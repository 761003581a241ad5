/*
 * Defines the card-admitted journal log type, the query filters it offers, and the wording of its
 * messages. CardAdmitted names CardAdmittedFormat as its format base type and adds six default
 * criteria. Three of them are Guid filters on the primary, secondary and third object identities,
 * and three filter tags inside the XmlMessage field. CardAdmittedFormat holds the tag names and
 * the admit codes, each code marked with a JournalLogCardAdmitCode number. CardAdmittedFormat1
 * differs from CardAdmittedFormat0 by adding the CHUID tag to its wording, and CardAdmittedFormat0
 * also supplies XML option strings keyed by format IDs.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.NextGen.Common.LogMessageFormats.Properties;


namespace LanneDex.NextGen.Common.LogMessageFormats { 
public class CardAdmitted : JournalLogTypeBase
{
    public override Type FormatBaseType
    {
        get
        {
            return typeof(CardAdmittedFormat);
        }
    }

    public override string Name
    {
        get
        {
            return GetType().Name;;
        }
    }

    public override string ResourceName 
    { 
        get 
        {
            return GetType().Assembly.GetName().Name + ".Properties.Resources";
        }
    }

    protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
    {
        // The base criteria go in first; this override only appends to the expression and removes
        // nothing.
        base.CreateDefaultExpression(expression);

        expression.AddCriteria(new MessageTypeQueryCriteria("PrimaryObjectIdentity", Resources.MessageTypeQuery_Personnel, typeof(Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.PersonnelGuidEditorAdapter"), new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.NextGen.Client.ClientComponents.Logs.PersonnelObjectEditorAdapter")));

        expression.AddCriteria(new MessageTypeQueryCriteria("SecondaryObjectIdentity", Resources.MessageTypeQuery_TargetObjects, typeof(Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.CardApplicableGuidEditorAdapter"), new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.NextGen.Client.ClientComponents.Logs.CardApplicableObjectEditorAdapter")));

        // An XmlMessage criterion targets a tag inside the message XML; the tag name here is the
        // member name returned by JournalXmlTagCardAdmitted.Direction.ToString(), and the value
        // type string is the full name of AccessDirectionCode in AreaActivity.cs.
        expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagCardAdmitted.Direction.ToString(), Resources.MessageTypeQuery_Direction, "LanneDex.NextGen.Common.LogMessageFormats.AccessDirectionCode", QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));

        // The literal "EscortOptions" is the same text as TAG_EscortOptions below, and the value
        // type is the EscortOption class from AreaActivity.cs.
        expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", "EscortOptions", Resources.MessageTypeQuery_EscortOption, "LanneDex.NextGen.Common.LogMessageFormats.EscortOption", QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));

        // Filters the third object identity as an area Guid, with the same pair of adapters as the
        // AreaActivity primary-object criterion.
        expression.AddCriteria(new MessageTypeQueryCriteria("ThirdObjectIdentity", Resources.MessageTypeQuery_AreaLookup, typeof(Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.AreaGuidEditorAdapter"), new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.NextGen.Client.ClientComponents.Logs.AreaObjectEditorAdapter")));

        // A string filter on the Area tag of the message XML; Equals and Contains both use the
        // area-name selection adapter.
        expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagCardAdmitted.Area.ToString(), Resources.MessageTypeQuery_AreaNames, typeof(string).FullName, new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.AreaNameSelectionEditorAdapter"), new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Contains, "LanneDex.NextGen.Client.ClientComponents.Logs.AreaNameSelectionEditorAdapter")));

    }
}

/// <summary>
/// Same shape as JournalLogAreaAttribute: fields only, one per field, not inherited, holding a
/// format number that is read-only after construction.
/// </summary>
[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
public class JournalLogCardAdmitCodeAttribute : Attribute
{
    private int _format;

    public int Format
    {
        get
        {
            return _format;
        }
    }

    public JournalLogCardAdmitCodeAttribute(int format)
    {
        _format = format;
    }
}


/// <summary>
/// EnteringArea, EscortedBy and EscortOptionDec are not tag names; they are passed as the third
/// argument of the area, escort and escort-option FormatTagData entries.
/// </summary>
public class CardAdmittedFormat : MessageFormatBase 
{
    public const string TAG_Access_AdmitCode = "AdmitCode";
    public const string TAG_Access_Direction = "Direction";
    public const string TAG_Access_Options = "Options";
    public const string TAG_Access_Chuid = "CHUID";
    public const string TAG_Access_CardData = "CardData";
    public const string TAG_Access_Area = "Area";
    public const string EnteringArea = "EnteringArea";
    public const string TAG_Escort = "Escort";
    public const string EscortedBy = "EscortedBy";
    public const string TAG_EscortOptions = "EscortOptions";
    public const string EscortOptionDec = "EscortOptionDec";

    /// <summary>
    /// Codes 1 to 13 carry format number 0, AdmitNoPersonnel carries 5 and AdmitUnknown 10; no
    /// member has the value 0.
    /// </summary>
    public enum JournalLogCardAdmitCode
    {
        [JournalLogCardAdmitCode(0)]
        Admit = 1,
        [JournalLogCardAdmitCode(0)]
        DoorUnused = 2,
        [JournalLogCardAdmitCode(0)]
        Noticed = 3,
        [JournalLogCardAdmitCode(0)]
        Duress = 4,
        [JournalLogCardAdmitCode(0)]
        Host = 5,
        [JournalLogCardAdmitCode(0)]
        Manual = 6,
        [JournalLogCardAdmitCode(0)]
        Deleted = 7,
        [JournalLogCardAdmitCode(0)]
        DirectionIN = 8,
        [JournalLogCardAdmitCode(0)]
        DirectionOUT = 9,
        [JournalLogCardAdmitCode(0)]
        ExtReaderStatusMsg = 10,
        [JournalLogCardAdmitCode(0)]
        GroupAccess = 11,
        [JournalLogCardAdmitCode(0)]
        PinOnlyAccess = 12,
        [JournalLogCardAdmitCode(0)]
        ComplexCHUID = 13,
        [JournalLogCardAdmitCode(5)]
        AdmitNoPersonnel = 14,
        [JournalLogCardAdmitCode(10)]
        AdmitUnknown = 15,
    }
}

public class CardAdmittedFormat0 : CardAdmittedFormat
{
    public override int ObjectID => 5;
    public override int MessageId => 0;
    public override string FormatKey => "CardAdmittedFormatString_0";
    /// <summary>
    /// Placeholders do not follow tag order. Tags 0 to 3 (person, secondary object, direction,
    /// options) fill {0} to {3}. Area (tag 4) fills {4} at the end, while escort (tag 5) and escort
    /// options (tag 6) fill {5} and {6} before "at".
    /// </summary>
    public override string DefaultFormatString => "Admitted  '{0}' {6} {5} at '{1}' {2} ({3}){4}.";
    public override FormatTagData[] MessageItemTags => new List<FormatTagData>()
    {
        new FormatTagData("PrimaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData("SecondaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData(TAG_Access_Direction,
            LogFormatTranslationOptions.Resource),
        new FormatTagData(TAG_Access_Options,
            LogFormatTranslationOptions.Resource),
        new FormatTagData(TAG_Access_Area,
            LogFormatTranslationOptions.Name, EnteringArea),
        new FormatTagData(TAG_Escort,
            LogFormatTranslationOptions.Name, EscortedBy),
        new FormatTagData(TAG_EscortOptions,
            LogFormatTranslationOptions.Resource, EscortOptionDec)
    }.ToArray();
    /// <summary>
    /// Returns an Options XML string with three Option elements, each marked NotExist="True":
    /// FormatID 3 with the CHUID and Options tags, FormatID 2 with CHUID, and FormatID 3 again with
    /// Options alone. The doubleQuote variable only supplies the attribute quotes.
    /// </summary>
    public override string MessageOptions
    {
        get
        {
            string doubleQuote = "\"";
            string Options = "<Options>" +
                    "<Option NotExist=" + doubleQuote + "True" + doubleQuote + ">" +
                        " <FormatID>3</FormatID>" +
                        " <Tag>" + TAG_Access_Chuid + "</Tag>" +
                        " <Tag>" + TAG_Access_Options + "</Tag>" +
                    "</Option>" +
                    " <Option NotExist=" + doubleQuote + "True" + doubleQuote + ">" +
                        " <FormatID>2</FormatID>" +
                        " <Tag>" + TAG_Access_Chuid + "</Tag>" +
                    " </Option>" +
                    " <Option NotExist=" + doubleQuote + "True" + doubleQuote + ">" +
                        " <FormatID>3</FormatID>" +
                        " <Tag>" + TAG_Access_Options + "</Tag>" +
                    " </Option>" +
                " </Options>";
            return Options;
        }
    }
    /// <summary>
    /// One Option links FormatID 1 and the DisplayCardInJournal configuration to the CHUID tag.
    /// FormatID 1 equals the MessageId of CardAdmittedFormat1, the only format here whose tags
    /// include CHUID.
    /// </summary>
    public override string ConfigurationOptions
    {
        get 
        {
            return "<Options> " +
                "<Option>" +
                    "<FormatID>1</FormatID>" +
                    "<Configuration>DisplayCardInJournal</Configuration>" +
                    "<Tag>" + TAG_Access_Chuid + "</Tag>" +
                "</Option>" +
            "</Options>";
        }
    }
    public override string ResourceName 
    { 
        get 
        {
            return GetType().Assembly.GetName().Name + ".Properties.Resources";
        }
    }
}
public class CardAdmittedFormat1 : CardAdmittedFormat
{
    public override int ObjectID => 6;
    public override int MessageId => 1;
    public override string FormatKey => "CardAdmittedFormatString_1";
    /// <summary>
    /// Same as format 0, but with CHUID inserted as tag 4 and shown in parentheses after the
    /// person's name; this moves area, escort and escort options to {5}, {6} and {7}.
    /// </summary>
    public override string DefaultFormatString => "Admitted '{0}' ({4}) {7} {6} at '{1}' {2} ({3}){5}.";
    public override FormatTagData[] MessageItemTags => new List<FormatTagData>()
    {
        new FormatTagData("PrimaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData("SecondaryObjectName",
            LogFormatTranslationOptions.Name),
        new FormatTagData(TAG_Access_Direction,
            LogFormatTranslationOptions.Resource),
        new FormatTagData(TAG_Access_Options,
            LogFormatTranslationOptions.Resource),
        new FormatTagData(TAG_Access_Chuid,
            LogFormatTranslationOptions.Name),
        new FormatTagData(TAG_Access_Area,
            LogFormatTranslationOptions.Name, EnteringArea),
        new FormatTagData(TAG_Escort,
            LogFormatTranslationOptions.Name, EscortedBy),
        new FormatTagData(TAG_EscortOptions,
            LogFormatTranslationOptions.Resource, EscortOptionDec)
    }.ToArray();
    public override string ResourceName 
    { 
        get 
        {
            return GetType().Assembly.GetName().Name + ".Properties.Resources";
        }
    }
}
}
