using System;
using System.Collections.Generic;

namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// The schema the import uses.
	/// </summary>
	[Serializable]
	public sealed class LdapSchema
	{
		/// <summary>
		/// Keys compare case-insensitively, so two attributes whose names differ only in case
		/// cannot both be added.
		/// </summary>
		SortedDictionary<string, LdapAttribute> _attributeList = new SortedDictionary<string, LdapAttribute>(StringComparer.InvariantCultureIgnoreCase);
		LdapSchema _child;
		/// <summary>
		/// Kept sorted by LdapAttribute's own ordering so two schemas with the same match keys
		/// compare equal element by element.
		/// </summary>
		List<LdapAttribute> _matchingAttributes = new List<LdapAttribute>();

		/// <summary>
		/// The copy shares the LdapAttribute objects with this schema and drops the child link.
		/// </summary>
		public LdapSchema Clone()
		{
			LdapSchema clone = new LdapSchema();

			clone._attributeList = new SortedDictionary<string, LdapAttribute>(this._attributeList, StringComparer.InvariantCultureIgnoreCase);
			clone._child = null;
			clone._matchingAttributes = new List<LdapAttribute>(this._matchingAttributes);
			return clone;
		}

		/// <summary>
		/// Returns amount of attributes in the structure.
		/// </summary>
		public int CountAttributes { get { return _attributeList.Count; } }
		/// <summary>
		/// Enumerates names in sorted, case-insensitive order.
		/// </summary>
		public ICollection<string> Keys { get { return _attributeList.Keys; } }

		/// <summary>
		/// Adds attribute to list.
		/// </summary>
		/// <param name="ldapAttribute"></param>
		public void AddAttribute(LdapAttribute ldapAttribute)
		{
			// Throws if an attribute with the same name (ignoring case) is already present, before
			// the match key list is touched.
			_attributeList.Add(ldapAttribute.LdapAttributeName, ldapAttribute);

			if (ldapAttribute.Matching)
			{
				_matchingAttributes.Add(ldapAttribute);
				// Re-sorted after every insert so the order never depends on the order attributes
				// were added.
				_matchingAttributes.Sort();
			}
		}

		/// <summary>
		/// Removes attribute from list.
		/// </summary>
		/// <param name="ldapAttribute"></param>
		public void DeleteAttribute(LdapAttribute ldapAttribute)
		{
			_attributeList.Remove(ldapAttribute.LdapAttributeName);

			// Only the first match key that compares equal is removed; breaking out also avoids
			// modifying the list while it is enumerated.
			foreach (LdapAttribute att in _matchingAttributes)
			{
				if (att.CompareTo(ldapAttribute) == 0)
				{
					_matchingAttributes.Remove(att);
					break;
				}
			}
		}

		/// <summary>
		/// Returns null if the specified attribute is not found in the schema.
		/// </summary>
		/// <param name="ldapAttributeName"></param>
		/// <returns></returns>
		public LdapAttribute FindAttribute(string ldapAttributeName)
		{
			LdapAttribute val;
			if (_attributeList.TryGetValue(ldapAttributeName, out val))
			{
				return val;
			}
			return null;
		}

		/// <summary>
		/// Clears the lists from entries.
		/// </summary>
		public void Clear()
		{
			_attributeList.Clear();
			_matchingAttributes.Clear();
		}

		/// <summary>
		/// Returns amount of registered matching attributes in the structure
		/// </summary>
		public int MatchKeysCount { get { return _matchingAttributes.Count; } }

		/// <summary>
		/// Returns the live list, so changes made through it bypass the sorting done in
		/// AddAttribute.
		/// </summary>
		public ICollection<LdapAttribute> MatchKeys()
		{
			return _matchingAttributes;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			LdapSchema lSchemaObj = obj as LdapSchema;
			if (lSchemaObj == null)
			{
				return false;
			}

			if (this == lSchemaObj)
			{
				return true;
			}

			// Relies on both dictionaries enumerating in the same sorted order, so equal content
			// compares equal pair by pair.
			if (!CollectionsUtils.CollectionsEqual(_attributeList, lSchemaObj._attributeList))
			{
				return false;
			}
			if (!Object.Equals(_child, lSchemaObj._child))
			{
				return false;
			}
			if (!CollectionsUtils.CollectionsEqual(_matchingAttributes, lSchemaObj._matchingAttributes))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns true for null or a non-schema, treating them as a change; only the match key
		/// lists are compared.
		/// </summary>
		public bool MatchFieldsChanged(object obj)
		{
			if (obj == null)
			{
				return true;
			}

			LdapSchema lcSchemaObj = obj as LdapSchema;
			if (lcSchemaObj == null)
			{
				return true;
			}

			if (this == lcSchemaObj)
			{
				return false;
			}

			if (CollectionsUtils.CollectionsEqual(_matchingAttributes, new List<LdapAttribute>(lcSchemaObj.MatchKeys())))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Content-based hash over the attribute names, so schemas that compare equal hash
		/// the same.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = _attributeList.Count;
			foreach (string key in _attributeList.Keys)
			{
				hash = unchecked(hash * 31 + StringComparer.InvariantCultureIgnoreCase.GetHashCode(key));
			}
			return hash;
		}

		public static string SerializeToXml(LdapSchema schema)
		{
			throw new NotImplementedException("This method is not implemented.");
		}

		public static object DeserializeFromXml(string xml)
		{
			throw new NotImplementedException("This method is not implemented.");
		}
	}
}
