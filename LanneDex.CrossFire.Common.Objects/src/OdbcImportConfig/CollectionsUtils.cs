using System;
using System.Collections;

namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    /// <summary>
    /// Various utility methods for Collections
    /// </summary>
    public sealed class CollectionsUtils
    {
        #region Constructor
        private CollectionsUtils()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Test if two collections are equal.
        /// </summary>
        /// <param name="collection1">The first collection</param>
        /// <param name="collection2">The second collection</param>
        /// <returns>true if equal, false if not</returns>
        public static Boolean CollectionsEqual(ICollection collection1, ICollection collection2)
        {
            // Two null references are treated as equal here.
            if (Object.ReferenceEquals(collection1, collection2))
            {
                return true;
            }

            if (collection1 == null || collection2 == null)
            {
                return false;
            }

            if (collection1.Count != collection2.Count)
            {
                return false;
            }

            // Compares in enumeration order, so collections holding the same items in different
            // orders are unequal; for dictionaries each item is a key/value pair.
            IEnumerator enum1 = collection1.GetEnumerator();
            IEnumerator enum2 = collection2.GetEnumerator();
            Int32 index = 0;

            //
            // As we already tested the collection lengths they must be the same size
            //
            while (enum1.MoveNext() && enum2.MoveNext())
            {
                // A null element is equal only to another null element.
                if (Object.Equals(enum1.Current, enum2.Current) == false)
                {
                    return false;
                }

                index++;
            }

            return true;
        }
        #endregion
    }
}
