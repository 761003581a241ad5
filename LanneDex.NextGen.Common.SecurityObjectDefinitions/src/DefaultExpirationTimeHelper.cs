using System;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Encapsulates the information required to default agreement expiration
    /// </summary>
    public class DefaultExpirationTimeHelper
    {
        /// <summary>
        /// Private parameter-less constructor for deserialization (.Net Serialization scheme will have to create this)
        /// </summary>
        private DefaultExpirationTimeHelper()
        { }

        /// <summary>
        /// Default constructor, initializes the fields with the provided parameters.
        /// </summary>
        /// <param name="type">The type of timespan used for expiration; days, years, hours, and whether or not a specific time of day should be used too.</param>
        /// <param name="expirationTimespan">This value will be added to the activation time to get the expired time.</param>
        /// <param name="specificTime">This DateTime provides the time of day to use in the expiration; only provide a value if the type indicates, or we may ignore it.</param>
        public DefaultExpirationTimeHelper(ExpirationType type, int expirationTimespan, DateTime? specificTime = null)
        {
            // Only the unit bits are compared, so SpecificTime can be combined with any unit.
            // Exactly one of Years, Days or Hours must be set; none, or two together, throws.
            ExpirationType dateSpanVal = type & (ExpirationType.Hours | ExpirationType.Days | ExpirationType.Years);
            if ((dateSpanVal != ExpirationType.Years) && (dateSpanVal != ExpirationType.Hours) && (dateSpanVal != ExpirationType.Days))
            {
                throw new ArgumentException("The Expiration Type must be one of Years, Days, or Hours, and can't combine these values.");
            }
            // A specific time without the SpecificTime flag is accepted and stored, but the
            // calculation ignores it.
            if (((type & ExpirationType.SpecificTime) != 0) && (specificTime == null))
            {
                throw new ArgumentException("The Expiration Type indicates that a specific time should be used, but no specific time was provided.");
            }
            TypeOfExpiration = type;
            ExpirationTimespan = expirationTimespan;
            // When no time is given, ExpirationSpecificTime stays DateTime.MinValue, which the
            // calculation treats as "no specific time".
            if (specificTime != null)
            {
                ExpirationSpecificTime = specificTime.Value;
            }
        }

        /// <summary>
        /// Default constructor, initializes the fields with the provided parameters.
        /// </summary>
        /// <param name="type">The type of timespan used for expiration; days, years, hours, and whether or not a specific time of day should be used too.</param>
        /// <param name="expirationTimespan">This value will be added to the activation time to get the expired time.</param>
        /// <param name="expProp">The property name of the property that will be used in case any cardholder has a non-zero expiration value for that property. </param>
        /// <param name="propClassType">Full class anme</param>
        /// <param name="ignoreYear">Whether to use the year from the whenActive date or the database</param>
        /// <param name="specificTime">This DateTime provides the time of day to use in the expiration; only provide a value if the type indicates, or we may ignore it.</param>
        public DefaultExpirationTimeHelper(ExpirationType type, int expirationTimespan, string expProp, string propClassType, bool ignoreYear, DateTime? specificTime = null)
        {
            // Same unit rule as the other constructor: exactly one of Years, Days or Hours,
            // optionally combined with SpecificTime.
            ExpirationType dateSpanVal = type & (ExpirationType.Hours | ExpirationType.Days | ExpirationType.Years);
            if ((dateSpanVal != ExpirationType.Years) && (dateSpanVal != ExpirationType.Hours) && (dateSpanVal != ExpirationType.Days))
            {
                throw new ArgumentException("The Expiration Type must be one of Years, Days, or Hours, and can't combine these values.");
            }
            if (((type & ExpirationType.SpecificTime) != 0) && (specificTime == null))
            {
                throw new ArgumentException("The Expiration Type indicates that a specific time should be used, but no specific time was provided.");
            }
            TypeOfExpiration = type;
            ExpirationTimespan = expirationTimespan;
            if (specificTime != null)
            {
                ExpirationSpecificTime = specificTime.Value;
            }
            // Only this constructor sets these three properties. The other one leaves them null
            // and false.
            ExpirationBasedOnProperty = expProp;
            ExpirationPropertyClassType = propClassType;
            ExpirationIgnoreYear = ignoreYear;
        }

        /// <summary>
        /// The type of timespan used for expiration; days, years, hours, and whether or not a specific time of day should be used too.
        /// </summary>
        /// <value>The type of expiration.</value>
        public ExpirationType TypeOfExpiration{ get; set; }
        
        /// <summary>
        /// This value will be added to the activation time to get the expired time.
        /// </summary>
        /// <value>The expiration timespan is the number of days, years (!), or hours to add.</value>
        public int ExpirationTimespan { get; set; }
        
        /// <summary>
        /// The property name of the property that will be used in case any cardholder has a non-zero expiration value for that property.
        /// </summary>
        /// <value>The expiration based on property.</value>
        public string ExpirationBasedOnProperty {get; set; }

        /// <summary>
        /// Full class name
        /// </summary>
        /// <value>The expiration property class type.</value>
        public string ExpirationPropertyClassType { get; set; }

        /// <summary>
        /// Whether to use the year from the whenActive date or the database
        /// </summary>
        /// <value><c>true</c> if [expiration ignore year]; otherwise, <c>false</c>.</value>
        public bool ExpirationIgnoreYear { get; set; }

        /// <summary>
        /// This DateTime provides the time of day to use in the expiration; only provide a value if the type indicates, or we may ignore it.
        /// </summary>
        /// <value>The expiration specific time.</value>
        public DateTime ExpirationSpecificTime { get; set; }

        /// <summary>
        /// Calculate the expiration time based on the activation time.
        /// </summary>
        /// <param name="activeTime">The time a card is expected to become active</param>
        /// <returns>The new expiration time.  The specific time is calculated literally (NOT ajusted for DST)</returns>
        public DateTime CaclulateDefaultExpiration(DateTime activeTime)
        {
            DateTime newExpirationTime;

            // TypeOfExpiration has a public setter, so the unit is checked again here and a value
            // that bypassed the constructor check throws.
            switch (TypeOfExpiration & (ExpirationType.Hours | ExpirationType.Days | ExpirationType.Years))
            {
                case ExpirationType.Years:
                    // ExpirationTimespan is not range-checked. A negative value moves the result
                    // earlier, and a result outside the DateTime range throws
                    // ArgumentOutOfRangeException. AddYears from 29 Feb lands on 28 Feb when the
                    // target year has no leap day.
                    newExpirationTime = activeTime.AddYears(ExpirationTimespan);
                    break;
                case ExpirationType.Days:
                    newExpirationTime = activeTime.AddDays(ExpirationTimespan);
                    break;
                case ExpirationType.Hours:
                    newExpirationTime = activeTime.AddHours(ExpirationTimespan);
                    break;
                default:
                    throw new InvalidOperationException("Could not calculate default expiration:  The Expiration Type is not valid");
            }

            if ((TypeOfExpiration & ExpirationType.SpecificTime) == ExpirationType.SpecificTime)
            {
                // we don't want to run offsets, since all the client machines will have different calculated offsets.  Instead take
                // the date part of the calculated expiration and replace its time of day with the specific time.
                if (ExpirationSpecificTime > DateTime.MinValue)
                {
                    // Only the time of day changes; the calculated date stays. For example, an
                    // activation of 10 Mar 14:30 plus 5 days gives 15 Mar 14:30, and a specific
                    // time of 23:59 turns that into 15 Mar 23:59. The result can be earlier than
                    // the calculated value on that same day.
                    newExpirationTime = newExpirationTime.Subtract(newExpirationTime.TimeOfDay);
                    newExpirationTime = newExpirationTime.Add(ExpirationSpecificTime.TimeOfDay);
                }
            }
            return newExpirationTime;
        }

        /// <summary>
        /// Overload to handle expiration date based on a property value
        /// </summary>
        public DateTime CaclulateDefaultExpiration(DateTime activeTime, DateTime propValue, bool ignoreYear)
        {
            DateTime newExpirationTime;
            DateTime toUseAsBase;
            // A propValue at DateTime.MinValue (the default) means the property has no value, so
            // the calculation falls back to the activation time.
            if (propValue > DateTime.MinValue)
            {
                toUseAsBase = propValue;
            }
            else
            {
                toUseAsBase = activeTime;
            }

            // The ignoreYear argument is used here, not the ExpirationIgnoreYear property. The
            // base keeps its month and day but takes the year of activeTime. The day is clamped to
            // that month's length, so 29 Feb 2000 with an activation in 2023 becomes 28 Feb 2023.
            if (ignoreYear)
            {
                int day = 1;
                int month = 1;
                int year = 1990;

                day = toUseAsBase.Day;

                month = toUseAsBase.Month;

                year = activeTime.Year;

                // reset dates
                toUseAsBase = new DateTime(year, month, Math.Min(day, DateTime.DaysInMonth(year, month)));
                toUseAsBase = toUseAsBase.Subtract(toUseAsBase.TimeOfDay);
                // The time of day comes from activeTime, not from propValue. The rebuilt value has
                // DateTimeKind.Unspecified whatever the Kind of the inputs was.
                toUseAsBase = toUseAsBase.Add(activeTime.TimeOfDay);

            }

            switch (TypeOfExpiration & (ExpirationType.Hours | ExpirationType.Days | ExpirationType.Years))
            {
                case ExpirationType.Years:
                    newExpirationTime = toUseAsBase.AddYears(ExpirationTimespan);
                    break;
                case ExpirationType.Days:
                    newExpirationTime = toUseAsBase.AddDays(ExpirationTimespan);
                    break;
                case ExpirationType.Hours:
                    newExpirationTime = toUseAsBase.AddHours(ExpirationTimespan);
                    break;
                default:
                    throw new InvalidOperationException("Could not calculate default expiration:  The Expiration Type is not valid");
            }

            // The specific time is applied after the span is added, so it replaces the time that
            // came from activeTime.
            if ((TypeOfExpiration & ExpirationType.SpecificTime) == ExpirationType.SpecificTime)
            {
                // we don't want to run offsets, since all the client machines will have different calculated offsets.  Instead take
                // the date part of the calculated expiration and replace its time of day with the specific time.
                if (ExpirationSpecificTime > DateTime.MinValue)
                {
                    newExpirationTime = newExpirationTime.Subtract(newExpirationTime.TimeOfDay);
                    newExpirationTime = newExpirationTime.Add(ExpirationSpecificTime.TimeOfDay);
                }
            }
            return newExpirationTime;
        }
    }
}
