namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    using System;
    using System.CodeDom;
    using System.Data.Common;
    using System.Runtime.Serialization;
    
    using LanneDex.CrossFire.Common.Core;
    
    /// <summary>
    /// Handles the conversion of the unsupported BLOB field types into a class we can work with
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class OracleDataConversion : CrossFireDataConverter
    {
        /// <summary>
        /// Converts a valid datatype for Oracle after examining the object to be converted
        /// against the known list of Oracle unsupported types (currently Guid and bool)
        /// </summary>
        /// <param name="valueToConvert">Object to be converted to a supported datatype</param>
        /// <returns>A compliant object ready for Oracle use</returns>
        public override object ConvertToSupportedType(object valueToConvert)
        {
            // A null value throws here because GetType is called before any type check, so callers
            // must not pass null.
            Type TypeToConvert = valueToConvert.GetType();
            
            if ( TypeToConvert == typeof( Guid )) //Convert to an array of bytes
            {
                // Guid.ToByteArray gives 16 bytes in mixed byte order, and the Guid(byte[])
                // constructor in ConvertFromUnsupportedType reads that same order back, so the two
                // must stay paired.
                return ((Guid)valueToConvert).ToByteArray();
            }
            else if (TypeToConvert == typeof(bool)) //Convert to a single byte value
            {
                // true becomes 1 and false becomes 0.
                return Convert.ToByte( valueToConvert );
            }

            // Every type other than Guid and bool is handled by the base converter.
            return base.ConvertToSupportedType(valueToConvert);
        }

        /// <summary>
        /// Converts the passed in unsupported data type from Oracle back into its C# native form
        /// </summary>
        /// <param name="value">Object supported by Oracle to return into native form for C#</param>
        /// <param name="typeToConvertTo">Datatype to convert back to</param>
        /// <returns>An object in its native datatype form</returns>
        public override object ConvertFromUnsupportedType( Object value, Type typeToConvertTo )
        {
            if ( typeToConvertTo == typeof( Guid )) //Convert from an array of bytes
            {
                // The value must be a 16-byte array. Any other length makes the Guid constructor
                // throw.
                return new Guid((byte[]) value );
            }
            else if (typeToConvertTo == typeof(bool)) //Convert from a single byte value
            {
                // Any nonzero byte reads back as true, so only 0 maps to false.
                return Convert.ToBoolean(value);
            }

            return base.ConvertFromUnsupportedType(value, typeToConvertTo);
        }
    }  
}
