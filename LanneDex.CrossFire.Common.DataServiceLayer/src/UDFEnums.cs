using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{    
    public enum UdfFieldType
    {
        Character = 1,
        Integer = 2,
        Logical = 3,
        DateTime = 4,
        Date = 5,
        Time = 6,

        /// <summary>
        /// Values 7 to 10 exist because the database has no separate columns for these kinds.
        /// </summary>
        Enumerated  = 7, // for display enumerated strings
        MultiLine = 8, // for display text strings
        Decimal = 9,
        Identity = 10, // we need 7, 8, 9 and 10 since the DB for historical reason don't have separated distinct colums
        Custom = 11, // custom udf's
        // names 088's user-defined fields give the types; a time span and a related-object reference are types of their own
        Timespan = 12,
        RelatedObjectReferenceAggregation = 13,
        // names the server's user-defined fields give the types; a multiple choice list, a
        // picture and the special marker field are types of their own
        MultiList = 14,
        Picture = 15,
        Special = 16,
    }

    /// <summary>
    /// This is a Flags enum: Unrestricted = 5 is Local (1) | Global (4). NotMASLocal (2) is not
    /// part of it.
    /// </summary>
    [System.Flags]
    public enum UDFLocatlity
    {
        Unrestricted = 5,
        Local = 1,
        NotMASLocal = 2,
        Global = 4,
    }

    /// <summary>
    /// The scale runs from 1 (not required) to 3 (required system-wide); no member is 0.
    /// </summary>
    public enum UdfMandatory
    {        
        [EnumMemberAttribute()]
        NotMandatory = 1,       
        [EnumMemberAttribute()]
        MandatoryInPartition = 2,   
        [EnumMemberAttribute()]
        MandatoryInSystem = 3,
    }

    public enum UdfUniqueness
    {
        [EnumMemberAttribute()]
        NotUnique = 1,
        [EnumMemberAttribute()]
        UniqueInPartition = 2,   
        [EnumMemberAttribute()]
        UniqueInSystem = 3,
    }

    /// <summary>
    /// Unknown = 0 is the default value for an unset field.
    /// </summary>
    public enum UdfAutoIncrement
    {
        [EnumMemberAttribute()]
        Unknown = 0,
        [EnumMemberAttribute()]
        NoAutoIncrement = 1,
        [EnumMemberAttribute()]
        AutoIncrementInPartition = 2,
        [EnumMemberAttribute()]
        AutoIncrementInSystem = 3
    }
}
