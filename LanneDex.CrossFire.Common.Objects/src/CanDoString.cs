using System;

using Properties = LanneDex.CrossFire.Common.Objects.Properties;

namespace LanneDex.CrossFire.Common.Objects
{
   /// <summary>
   /// Encapsulates CanDo string into a class that can be used as a key
   /// for lookup tables.
   /// </summary>
   public class CanDoString : IComparable
   {
      #region Private members

      private string _string;

      #endregion

      #region Constructors

      /// <summary>
      /// Creates a new instance of CanDoString and checks the value of
      /// the string given.
      /// </summary>
      /// <param name="str"></param>
      public CanDoString(string str)
      {
         if (str == null || str.Length == 0)
         {
            // Null or empty values are rejected.
            throw new ArgumentException(Properties.Resources.VerbNames, str);
         }
         else if (str.Contains("."))
         {
            //Get the name of the action without the device type.
            _string = str.Substring(str.LastIndexOf('.') + 1);
         }
         else
         {
            _string = str;
         }
      }

      #endregion

      #region Properties

      /// <summary>
      /// String value of CanDoString
      /// </summary>
      public string StringValue
      {
         get
         {
            return _string;
         }
         set
         {
            if (value == null || value.Length == 0)
            {
               // The setter applies the same rules as the constructor so keys stay comparable.
               throw new ArgumentException(Properties.Resources.VerbNames, this.StringValue);
            }
            else if (value.Contains("."))
            {
               //Get the name of the action without the device type.
               _string = value.Substring(value.LastIndexOf('.') + 1);
            }
            else
            {
               _string = value;
            }
         }
      }

      #endregion

      #region IComparable Members

      /// <summary>
      /// Makes a comparison of a given object and returns either 0
      /// if strings are equal, 1 if given object is less lexicographically
      /// and -1 otherwise
      /// </summary>
      /// <param name="obj"></param>
      /// <returns></returns>
      public int CompareTo(object obj)
      {
         // A different type sorts before; a null argument throws.
         int res = -1;
         // Checks types
         if (GetType() == obj.GetType())
         {
            res = StringValue.CompareTo(((CanDoString)obj).StringValue);
         }
         return res;
      }

      #endregion

      #region Overrides

      /// <summary>
      /// Compares two CanDo strings
      /// </summary>
      /// <param name="obj"></param>
      /// <returns></returns>
      public override bool Equals(object obj)
      {
         // Ordinal-by-culture comparison of the stripped names, matching CompareTo so keys agree
         // with sorting.
         return obj != null && GetType() == obj.GetType() && StringValue.CompareTo(((CanDoString)obj).StringValue) == 0; 
      }

      /// <summary>
      /// Returns a hash code to be used as a key build upon 
      /// the internal string used by the CanDo instance.
      /// </summary>
      /// <returns></returns>
      public override int GetHashCode()
      {
         return StringValue.GetHashCode();
      }

      /// <summary>
      /// Returns a string representation of this object
      /// </summary>
      /// <returns></returns>
      public override string ToString()
      {
         return StringValue.ToString();
      }

      #endregion
   }
}
