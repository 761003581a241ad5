using System;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    /// <summary>
    /// This class contains the mapping between the cardholders in CCure and the external datasource
    /// </summary>
    [Serializable]
    public sealed class ODBCSchema
    {
        #region Fields

         /// <summary>
         /// Keyed by attribute name, so adding a second attribute with the same name throws from
         /// SortedDictionary.Add, and enumeration is in key order, which Equals relies on.
         /// </summary>
         private SortedDictionary<string, ODBCAttribute> _attributeList = new SortedDictionary<string, ODBCAttribute>();
        /// <summary>
        /// Holds only attributes with Matching set, kept sorted by name so two schemas with the
        /// same match keys compare equal element by element.
        /// </summary>
        private List<ODBCAttribute> _matchingAttributes = new List<ODBCAttribute>();
        private ODBCSchema _child;
        #endregion

        /// <summary>
        /// Makes a deep copy of the OdbcImportConfig object.
        /// </summary>
        public ODBCSchema Clone()
        {
            // The dictionary and list are new containers, but the ODBCAttribute instances are
            // shared with this schema; they are immutable, so sharing them is harmless.
            ODBCSchema schema = new ODBCSchema()
            {
                _attributeList = new SortedDictionary<string, ODBCAttribute>(_attributeList),
                _child = null,
                _matchingAttributes = new List<ODBCAttribute>(_matchingAttributes)
            };

            return schema;
        }
        
        /// <summary>
        /// Gets the attribute count
        /// </summary>

        public int CountAttributes { get { return (_attributeList.Count); } }
        /// <summary>
        /// Get the attribute keys
        /// </summary>

        public ICollection<String> Keys { get { return (_attributeList.Keys); } }
        /// <summary>
        /// Add a new attribute
        /// </summary>
        /// <param name="odbcAttribute"></param>
        public void AddAttribute(ODBCAttribute odbcAttribute)
        {
            // Throws if the name is already present; in that case the matching list is left
            // unchanged.
            _attributeList.Add(odbcAttribute.OdbcAttributeName, odbcAttribute);
            if (odbcAttribute.Matching == true)
            {
                _matchingAttributes.Add(odbcAttribute);
                // Re-sorting after every add keeps the list ordered by CompareTo, that is by
                // attribute name.
                _matchingAttributes.Sort();
            }
        }

        /// <summary>
        /// Delete an attribute.
        /// </summary>
        public void DeleteAttribute(ODBCAttribute ODBCAttribute)
        {
            _attributeList.Remove(ODBCAttribute.OdbcAttributeName);

            // Removal breaks out right after the first hit, so modifying the list during the
            // foreach does not fault; only one entry with an equal name is removed.
            foreach (ODBCAttribute attrb in _matchingAttributes)
            {
                if (attrb.CompareTo(ODBCAttribute) == 0) // match found
                {
                    _matchingAttributes.Remove(attrb); //  remove from _matchingAttributes
                    break;
                }
            }
        }

        /// <summary>
        /// Find an attribute.
        /// </summary>
        /// <param name="ODBCAttributeName">The name of the attribute to find.</param>
        public ODBCAttribute FindAttribute(String ODBCAttributeName)
        {
            ODBCAttribute attrb;
            // Returns null rather than throwing when the name is unknown; a null name throws from
            // the dictionary.
            if (_attributeList.TryGetValue(ODBCAttributeName, out attrb))
            {
                return (attrb);
            }
            return null;
        }

        /// <summary>
        /// Clear all Keys.
        /// </summary>
        public void Clear()
        {
            _attributeList.Clear();
            _matchingAttributes.Clear();
        }

        public int MatchKeysCount { get { return _matchingAttributes.Count; } }        

        /// <summary>
        /// Returns the live list, not a copy, so callers can change the schema's match keys through
        /// it.
        /// </summary>
        public ICollection<ODBCAttribute> MatchKeys()
        {
            return (_matchingAttributes);
        }

        #region Compare
        /// <summary>
        /// Equals method.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ODBCSchema odbcSchema = obj as ODBCSchema;

            if (odbcSchema == null)
            {
                return false;
            }

            if (Object.ReferenceEquals(this, odbcSchema))
            {
                return true;
            }

            // 
            // Use object equals for _child
            // 
            // 
            // Both the attribute lists must be the same for the configurations to be equal
            // Also check for the matching attributes list.
            //
            return (CollectionsUtils.CollectionsEqual(_attributeList, odbcSchema._attributeList) == true &&
                    object.Equals(this._child, odbcSchema._child) == true &&
                    CollectionsUtils.CollectionsEqual(_matchingAttributes, odbcSchema._matchingAttributes) == true);
        }
        #endregion

        #region MatchFields
        /// <summary>
        /// Checks if the match fields have been modified from the previous configuration
        /// </summary>
        /// <param name="obj"></param>
        public bool MatchFieldsChanged(Object obj)
        {
            if (obj == null)
            {
                return true;
            }

            ODBCSchema odbcSchema = obj as ODBCSchema;

            if (odbcSchema == null)
            {
                return true;
            }

            if (Object.ReferenceEquals(this, odbcSchema))
            {
                return false;
            }
            //  Match the previous and current match fields list

            if (CollectionsUtils.CollectionsEqual(_matchingAttributes, (List<ODBCAttribute>)odbcSchema.MatchKeys()) == false)
            {
                return true;
            }
            
            return false;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Uses reference identity even though Equals compares contents, so equal schemas can hash
        /// differently.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
        
    } // end-class ODBCSchema       
}
