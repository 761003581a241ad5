/*
 * Compares two non-generic collections for equality, first by count and then element by element in
 * enumeration order, using each element's own Equals.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanneDex.Shared.LdapImport.Api
{
	public sealed class CollectionsUtils
	{
		private CollectionsUtils()
		{
		}

		public static bool CollectionsEqual(System.Collections.ICollection collection1, System.Collections.ICollection collection2)
		{
			// The same reference, including both being null, counts as equal.
			if (collection1 == collection2)
			{
				return true;
			}

			if ((collection1 == null) || (collection2 == null))
			{
				return false;
			}

			if (collection1.Count != collection2.Count)
			{
				return false;
			}

			IEnumerator enumerator1 = collection1.GetEnumerator();
			IEnumerator enumerator2 = collection2.GetEnumerator();

			// The counts already match, so both enumerators run out together.
			while (enumerator1.MoveNext() && enumerator2.MoveNext())
			{
				if (!enumerator1.Current.Equals(enumerator2.Current))
				{
					return false;
				}
			}

			return true;
		}
	}
}
