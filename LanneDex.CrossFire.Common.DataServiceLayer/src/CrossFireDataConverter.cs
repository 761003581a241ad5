using System;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
   /// <summary>
   /// Converts types to a representation which is supported within serialization.
   /// </summary>
   [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
   public class CrossFireDataConverter : IDataConverter
   {
      /// <summary>
      /// Converts different types to supported serializable types
      /// </summary>
      /// <param name="valueToConvert">The value to convert.</param>
      /// <returns>The supported value</returns>
      public virtual object ConvertToSupportedType(object valueToConvert)
      {
         // A null value fails this test and is returned unchanged.
         if (valueToConvert is Type)
         {
            //Type is not supported in WCF serialization
            return ((Type)valueToConvert).FullName;
         }
         // All other values pass through as is, so the caller must ensure they are serializable.
         return valueToConvert;
      }

      /// <summary>
      /// Converts to unsupported type.
      /// </summary>
      /// <param name="value">The value.</param>
      /// <param name="typeToConvertTo">The type to convert to.</param>
      /// <returns>Converted type</returns>
      public virtual object ConvertFromUnsupportedType(object value, Type typeToConvertTo)
      {
         // No reverse mapping happens here, so a Type sent as its full name arrives as that
         // string.
         return value;
      }
   }
}
