/*
 * Checks a user-defined field value against its UdfFieldDef and the PropertyRef's mandatory flag,
 * and throws a DataServiceException whose ReasonCode is UdfValidationError at the first rule the
 * value breaks. Validate picks one type-specific method by field type. Each of those methods first
 * applies the mandatory test and then a length or range test, while enumerated values are matched
 * against values fetched from EnhancedDataAccess. The methods keep no shared state and can be
 * called in any order. Only the decimal path can change the caller's value, by rounding it through
 * the ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using PropertyRef = LanneDex.CrossFire.Common.Shared.PropertyGroup.PropertyRef;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Holds no fields, so each check depends only on its arguments; the one exception is the
    /// enumerated check, which also reads from EnhancedDataAccess.Instance.
    /// </summary>
    public static class FieldListUDFValidator
    {
        /// <summary>
        /// Validates a UDF field value.
        /// Throws a DataServiceException with a filled ReasonCode property initialized with problems
        /// DataServiceLayerExceptionCode.UdfValidationError when validation fails. Otherwise returns.
        /// </summary>
        /// <param name="def">The UDF definition of the field.</param>
        /// <param name="propRef">The prop ref representing the field.</param>
        /// <param name="fieldName">The field name.</param>
        /// <param name="databaseFieldName">The field's database field name.</param>
        /// <param name="fieldValue">Field value to be validated.</param>
        [CLSCompliant(false)]
        public static void Validate(UdfFieldDef def, PropertyRef propRef, string fieldName, string databaseFieldName, ref Object fieldValue)
        {
            // Field types not listed here fall through to the default case and are accepted with
            // no check at all.
            switch (def.FieldType)
            {
                case UdfFieldType.Character:
                    // Character fields (Alphanumeric is the same type) take this check. It is
                    // passed the database field name, not the display name.
                    ValidateCharacterField(def, propRef, databaseFieldName, fieldValue);
                    break;
                case UdfFieldType.Date:
                    ValidateDateField(def, propRef, databaseFieldName, fieldValue);
                    break;
                case UdfFieldType.DateTime:
                    ValidateDateTimeField(def, propRef, databaseFieldName, fieldValue);
                    break;
                case UdfFieldType.Decimal:
                    // Only the decimal check receives fieldValue by ref, so it is the only branch
                    // that can replace the caller's value.
                    ValidateDecimalField(def, propRef, databaseFieldName, ref fieldValue);
                    break;
                case UdfFieldType.Enumerated:
                    // Unlike the other branches, the enumerated check receives fieldName rather
                    // than the database field name, and it passes that name to GetEnumValues as
                    // the lookup key.
                    ValidateEnumeratedField(def, propRef, fieldName, fieldValue);
                    break;
                case UdfFieldType.Integer:
                    ValidateIntegerField(def, propRef, databaseFieldName, fieldValue);
                    break;
                case UdfFieldType.Time:
                    ValidateTimeField(def, propRef, databaseFieldName, fieldValue);
                    break;
                default:
                    break;
            }
        }

        [CLSCompliant(false)]
        public static void ValidateCharacterField(UdfFieldDef def, PropertyRef propRef, string fieldName, Object fieldValue)
        {
            // A non-string value makes this cast throw InvalidCastException, while null passes
            // through.
            string s = (string)fieldValue;
            //urldecode the string if it is url encoded
            string unescapedUrlString = System.Uri.UnescapeDataString(s ?? string.Empty);
            unescapedUrlString.Replace('+', ' ');
            s = unescapedUrlString;
            //Check if the field is mandatory
            if (string.IsNullOrEmpty(s) && propRef.IsMandatory)
            {
                // The mandatory message takes only the definition's name as its argument, while
                // the min/max message also takes both limits.
                DataServiceException dse = new DataServiceException("UdfValidationError_IsMandatory", typeof(AccessRequestInfo), new object[] { def.Name });
                dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                throw dse;
            }
            //Check the length of the data
            if (s.Length > def.MaxLength || s.Length < def.MinLength)
            {
                // Length is measured after decoding, so "%41%42" counts as 2 characters. An empty
                // value on an optional field still reaches this test, so with MinLength 1 it is
                // rejected here with the min/max message instead of being accepted.
                DataServiceException dse = new DataServiceException("UdfValidationError_MinMax", typeof(AccessRequestInfo), new object[] { def.Name, def.MinLength.ToString(), def.MaxLength.ToString() });
                dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                throw dse;
            }
        }

        [CLSCompliant(false)]
        public static void ValidateDateField(UdfFieldDef def, PropertyRef propRef, string fieldName, Object fieldValue)
        {
            // The value is parsed with the current culture, whereas the bounds below are parsed
            // with the invariant culture. A value that fails to parse or that equals
            // PlatformValues.MicrosoftMinDate counts as empty.
            DateTime cDateTimeSource = new DateTime();
            //Check if the field is mandatory
            if (fieldValue == null || (!DateTime.TryParse(fieldValue.ToString(), out cDateTimeSource)) || cDateTimeSource == PlatformValues.MicrosoftMinDate)
            {
                // An empty value on an optional field drops through, and the range block below
                // skips it because parsing fails again or the date equals MicrosoftMinDate.
                if (propRef.IsMandatory)
                {
                    DataServiceException dse = new DataServiceException("UdfValidationError_IsMandatory", typeof(AccessRequestInfo), new object[] { def.Name });
                    dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                    throw dse;
                }
            }

            //Check that date is within given parameters
            if (fieldValue != null && DateTime.TryParse(fieldValue.ToString(), out cDateTimeSource))
            {
                DateTime cDateTimeMaxValue = new DateTime();
                DateTime cDateTimeMinValue = new DateTime();
                // The range is enforced only when both MinValue and MaxValue parse, so a
                // definition that lacks either bound disables the range test entirely.
                if (DateTime.TryParse(def.MaxValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out cDateTimeMaxValue) &&
                    DateTime.TryParse(def.MinValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out cDateTimeMinValue) &&
                    cDateTimeSource != PlatformValues.MicrosoftMinDate)
                {
                    // Only calendar dates are compared, so any time of day on the MaxValue date
                    // passes, even when MaxValue itself carries an earlier time.
                    if (cDateTimeSource.Date > cDateTimeMaxValue.Date || cDateTimeSource.Date < cDateTimeMinValue.Date)
                    {
                        DataServiceException dse = new DataServiceException("UdfValidationError_MinMax", typeof(AccessRequestInfo), new object[] { def.Name, def.MinValue.ToString(), def.MaxValue.ToString() });
                        dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                        throw dse;
                    }
                }
            }
        }

        [CLSCompliant(false)]
        public static void ValidateDateTimeField(UdfFieldDef def, PropertyRef propRef, string fieldName, Object fieldValue)
        {
            // Follows the same flow as ValidateDateField; only the final comparison differs.
            DateTime cDateTimeSource = new DateTime();
            //Check if the field is mandatory
            if (fieldValue == null || (!DateTime.TryParse(fieldValue.ToString(), out cDateTimeSource)) || cDateTimeSource == PlatformValues.MicrosoftMinDate)
            {
                if (propRef.IsMandatory)
                {
                    DataServiceException dse = new DataServiceException("UdfValidationError_IsMandatory", typeof(AccessRequestInfo), new object[] { def.Name });
                    dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                    throw dse;
                }
            }

            //Check that date is within given parameters
            if (fieldValue != null && DateTime.TryParse(fieldValue.ToString(), out cDateTimeSource))
            {
                DateTime cDateTimeMaxValue = new DateTime();
                DateTime cDateTimeMinValue = new DateTime();
                if (DateTime.TryParse(def.MaxValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out cDateTimeMaxValue) &&
                    DateTime.TryParse(def.MinValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out cDateTimeMinValue) &&
                    cDateTimeSource != PlatformValues.MicrosoftMinDate)
                {
                    // The full date and time are compared, so a value one second past MaxValue
                    // fails.
                    if (cDateTimeSource > cDateTimeMaxValue || cDateTimeSource < cDateTimeMinValue)
                    {
                        DataServiceException dse = new DataServiceException("UdfValidationError_MinMax", typeof(AccessRequestInfo), new object[] { def.Name, def.MinValue.ToString(), def.MaxValue.ToString() });
                        dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                        throw dse;
                    }
                }
            }
        }

        [CLSCompliant(false)]
        public static void ValidateTimeField(UdfFieldDef def, PropertyRef propRef, string fieldName, Object fieldValue)
        {
            // Uses the same mandatory test and bound parsing as the date checks, so a time value
            // must still parse as a DateTime.
            DateTime cDateTimeSource = new DateTime();

            //Check if the field is mandatory
            if (fieldValue == null || (!DateTime.TryParse(fieldValue.ToString(), out cDateTimeSource)) || cDateTimeSource == PlatformValues.MicrosoftMinDate)
            {
                if (propRef.IsMandatory)
                {
                    DataServiceException dse = new DataServiceException("UdfValidationError_IsMandatory", typeof(AccessRequestInfo), new object[] { def.Name });
                    dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                    throw dse;
                }
            }

            //Check that date is within given parameters
            if (fieldValue != null && DateTime.TryParse(fieldValue.ToString(), out cDateTimeSource))
            {
                DateTime cDateTimeMaxValue = new DateTime();
                DateTime cDateTimeMinValue = new DateTime();
                if (DateTime.TryParse(def.MaxValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out cDateTimeMaxValue) &&
                    DateTime.TryParse(def.MinValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out cDateTimeMinValue) &&
                    cDateTimeSource != PlatformValues.MicrosoftMinDate)
                {
                    // Only TimeOfDay is compared and the date parts are ignored. The window does
                    // not wrap past midnight, so a MinValue later in the day than MaxValue makes
                    // every value fail.
                    if (cDateTimeSource.TimeOfDay > cDateTimeMaxValue.TimeOfDay || cDateTimeSource.TimeOfDay < cDateTimeMinValue.TimeOfDay)
                    {
                        DataServiceException dse = new DataServiceException("UdfValidationError_MinMax", typeof(AccessRequestInfo), new object[] { def.Name, def.MinValue.ToString(), def.MaxValue.ToString() });
                        dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                        throw dse;
                    }
                }
            }
        }


        [CLSCompliant(false)]
        public static void ValidateIntegerField(UdfFieldDef def, PropertyRef propRef, string fieldName, Object fieldValue)
        {
            // Int32.MinValue marks a value that did not parse. A value that is not a whole number
            // within Int32 range, such as "1.5", counts as empty.
            int value = Int32.MinValue;

            //Check if the field is mandatory
            if (fieldValue == null || !Int32.TryParse(fieldValue.ToString(), out value))
            {
                if (propRef.IsMandatory)
                {
                    DataServiceException dse = new DataServiceException("UdfValidationError_IsMandatory", typeof(AccessRequestInfo), new object[] { def.Name });
                    dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                    throw dse;
                }
            }

            //Check that number is within given parameters
            int cValueSource = -1;
            // The value -1 acts as the marker for "no bound" on both limits, so a definition whose
            // MinValue or MaxValue is literally -1 gets no range test.
            int cValueMaxValue = -1;
            int cValueMinValue = -1;
            if (fieldValue != null && Int32.TryParse(fieldValue.ToString(), out cValueSource))
            {
                // The bounds accept NumberStyles.Any under the invariant culture, so "1,000"
                // parses as 1000, while the value itself is parsed with the current culture's
                // default integer style.
                Int32.TryParse(def.MinValue, NumberStyles.Any, CultureInfo.InvariantCulture, out cValueMinValue);
                Int32.TryParse(def.MaxValue, NumberStyles.Any, CultureInfo.InvariantCulture, out cValueMaxValue);
                // A value equal to Int32.MinValue skips the range test.
                if (cValueMinValue != -1 && cValueMaxValue != -1 && cValueSource != Int32.MinValue)
                {
                    // Both bounds are inclusive: with min 1 and max 10, the values 1 and 10 pass
                    // and 11 fails.
                    if (cValueSource < cValueMinValue || cValueSource > cValueMaxValue)
                    {
                        DataServiceException dse = new DataServiceException("UdfValidationError_MinMax", typeof(AccessRequestInfo), new object[] { def.Name, def.MinValue.ToString(), def.MaxValue.ToString() });
                        dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                        throw dse;
                    }
                }
            }
        }


        /// <summary>
        /// Get the number of places of decimal used in given number. 
        /// </summary>
        /// <param name="d">The decimal number.</param>
        /// <param name="i">The number of the current decimal (0 = first etc).</param>
        private static int GetDecimals(decimal d, int i = 0)
        {
            // Scales the number by 10^i and tests whether the result is whole. For 1.25, i=0 gives
            // 1.25, i=1 gives 12.5 and i=2 gives 125, which is whole, so the method returns 2.
            decimal multiplied = (decimal)((double)d * Math.Pow(10, i));

            if (Math.Round(multiplied) == multiplied)
            {
                return i;
            }

            // Makes one recursive call per decimal place found, so the recursion depth equals the
            // place count.
            return GetDecimals(d, i + 1);
        }

        [CLSCompliant(false)]
        public static void ValidateDecimalField(UdfFieldDef def, PropertyRef propRef, string fieldName, ref Object fieldValue)
        {
            double valueD = Double.MinValue;

            //Check for existence if field is mandatory
            if (fieldValue == null || !Double.TryParse(fieldValue.ToString(), out valueD))
            {
                if (propRef.IsMandatory)
                {
                    DataServiceException dse = new DataServiceException("UdfValidationError_IsMandatory", typeof(AccessRequestInfo), new object[] { def.Name });
                    dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                    throw dse;
                }
            }

            // Null leaves after the mandatory test, so every later step works on a non-null value.
            // An unparsable non-null value continues and is rejected by the decimal parse below,
            // even when the field is optional.
            if (fieldValue == null)
            {
                return;
            }

            //Check that number is within given parameters
            double cValueSource = -1;
            double cValueMaxValue = -1;
            double cValueMinValue = -1;
            if (Double.TryParse(fieldValue.ToString(), out cValueSource))
            {
                // The bounds are parsed as doubles under the invariant culture, and -1 again means
                // "no bound". The range test is inclusive and skipped when the value does not
                // parse as a double.
                Double.TryParse(def.MinValue, NumberStyles.Any, CultureInfo.InvariantCulture, out cValueMinValue);
                Double.TryParse(def.MaxValue, NumberStyles.Any, CultureInfo.InvariantCulture, out cValueMaxValue);

                if (cValueMinValue != -1 && cValueMaxValue != -1)
                {
                    if (cValueSource < cValueMinValue || cValueSource > cValueMaxValue)
                    {
                        DataServiceException dse = new DataServiceException("UdfValidationError_MinMax", typeof(AccessRequestInfo), new object[] { def.Name, def.MinValue.ToString(), def.MaxValue.ToString() });
                        dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                        throw dse;
                    }
                }
            }

            //Check that field value is decimal
            decimal result;
            // The value is parsed a second time as a decimal for the rounding below. The default
            // decimal style does not allow exponents, so "1e5" passes the double parse and range
            // test but is rejected here as not a valid decimal.
            if (!decimal.TryParse(fieldValue.ToString(), out result))
            {
                DataServiceException dse = new DataServiceException("UdfValidationError_NotValidDecimal", typeof(AccessRequestInfo), new object[] { def.Name });
                dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                throw dse;
            }

            // FieldDetails is used as the number of decimal places allowed for this field.
            int nofDecimals = def.FieldDetails;
            // A value of zero never needs rounding, so GetDecimals is not called for it.
            if (result != 0)
            {
                int decimals = GetDecimals(result);
                if (nofDecimals < decimals)
                {
                    // Extra places are rounded instead of rejected, and the caller's value becomes
                    // a string in the current culture: with FieldDetails 2, 3.14159 becomes
                    // "3.14". Math.Round on a decimal rounds halves to even, so 2.345 becomes
                    // "2.34".
                    fieldValue = Math.Round(result, nofDecimals).ToString();
                }
            }
        }

        [CLSCompliant(false)]
        public static void ValidateEnumeratedField(UdfFieldDef def, PropertyRef propRef, string fieldName, Object fieldValue)
        {
            // The as operator yields null for any non-string, so valueDisplayString is null
            // whenever fieldValue is not a string.
            string valueDisplayString = fieldValue as string;
            // Only null or an empty string counts as missing. A non-string value such as an int
            // skips both this test and the lookup below and is accepted.
            if (fieldValue == null || fieldValue is string && string.IsNullOrEmpty(valueDisplayString))
            {
                if (propRef.IsMandatory)
                {
                    DataServiceException dse = new DataServiceException("UdfValidationError_IsMandatory", typeof(AccessRequestInfo),
                        new object[] { def.Name });
                    dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                    throw dse;
                }
            }

            //Check against the valid values.
            if (fieldValue is string && !string.IsNullOrEmpty(valueDisplayString))
            {
                object fieldValueKey = null;
                //Get the valid enumerated values from the backend
                Object[] enumerations = EnhancedDataAccess.Instance.GetEnumValues(def.RelatedObjectClassType, fieldName, null);
                foreach (Dictionary<string, Object> enumVal in enumerations)
                {
                    // A match on either the stored value or its display name is accepted. The
                    // comparison is ordinal and case-sensitive, and the first matching entry wins.
                    if (valueDisplayString.Equals(enumVal["Value"] as string) || valueDisplayString.Equals(enumVal["DisplayName"] as string))
                    {
                        fieldValueKey = enumVal["Value"];
                        break;
                    }
                }
                // fieldValueKey only records that a match was found; the caller's value is not
                // replaced with the key.
                if (fieldValueKey == null)
                {
                    DataServiceException dse = new DataServiceException("UdfValidationError_Enumerations", typeof(AccessRequestInfo), new object[] { def.Name });
                    dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                    throw dse;
                }
            }
        }
    }
}
