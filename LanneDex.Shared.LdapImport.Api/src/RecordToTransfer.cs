using System;
using System.Collections.Generic;
using System.Text;

namespace LanneDex.Shared.LdapImport.Api
{
    /// <summary>
    ///     This class holds information about each of the individual records that are retrieved 
    ///     from the LDAP Server that need to be transferred to PACS Server
    /// </summary>
    [Serializable]
    public sealed class RecordToTransfer
    {

        /// <summary>
        ///     Current LDAP Operation of the record
        /// </summary>
        private Operation _operation;

        /// <summary>
        ///     Current Credential LDAP Operation of the record
        /// </summary>
        private Operation _cardOperation;

        /// <summary>
        ///     distinguished name of the record
        /// </summary>
        private String _distinguishedName;

        /// <summary>
        ///     container of the fields (holds multi values)
        /// </summary>
        private SortedDictionary<String, String[]> _fieldList = new SortedDictionary<String, String[]>();

        /// <summary>
        ///     container of child records (holds multi values)
        /// </summary>
        private List<RecordToTransfer> _childRecords = new List<RecordToTransfer>();

        /// <summary>
        ///     Constructor should always be called to type both Operations
        /// </summary>
        /// <param name="operation">
        ///     Current LDAP Record Operation
        /// </param>
        /// <param name="cardOperation">
        ///     Current LDAP Credential Operation
        /// </param>
        public RecordToTransfer(Operation operation, Operation cardOperation)
        {
            // Both operations are stored separately because a record and its credentials can be
            // given different operations, and each can be changed later through its own property.
            _operation = operation;
            _cardOperation = cardOperation;
        }

        /// <summary>
        ///     This constructor should be used for testing purposes ONLY
        /// </summary>
        public RecordToTransfer()
        {
            // Unknown marks a record built without a real operation for either the record or its
            // credentials.
            _operation = Operation.Unknown;
            _cardOperation = Operation.Unknown;
        }

        /// <summary>
        ///     Return the count of fields in this record (not including child records)
        /// </summary>
        /// 
        /// <value>
        ///     number of non child record fields in this record
        /// </value>
        public int CountFields
        {
            get
            {
                // Counts only this record's own fields; child records are counted separately by
                // CountChildren.
                return _fieldList.Count;
            }
        }


        /// <summary>
        ///     Returns the distinguished name of the record
        /// </summary>
        /// 
        /// <value>
        ///     Distinguished name of the record
        /// </value>
        public String DistinguishedName
        {
            set
            {
                _distinguishedName = value;
            }
            get
            {
                return _distinguishedName;
            }
        }

        /// <summary>
        ///     Current LDAP Operation of record <br />
        ///     it is intended that this property can be changed 
        ///     to mark an individual record for deletion etc
        /// </summary>
        /// 
        /// <value>
        ///     current LDAP Operation of record
        /// </value>
        public Operation CurrentOperation
        {
            set
            {
                _operation = value;
            }
            get
            {
                return _operation;
            }
        }


        /// <summary>
        ///     Current Credential LDAP Operation of record <br />
        ///     it is intended that this property can be changed 
        ///     to mark an individual record for deletion etc
        /// </summary>
        /// 
        /// <value>
        ///     current LDAP Operation of Credentials
        /// </value>
        public Operation CurrentCardOperation
        {
            set
            {
                _cardOperation = value;
            }
            get
            {
                return _cardOperation;
            }
        }

        /// <summary>
        ///     Returns all the keys for the field names
        /// </summary>
        /// 
        /// <value>
        ///     the keys for the field names
        /// </value>
        public ICollection<String> Keys
        {
            get
            {
                // This is a live view of the sorted key collection, in the dictionary's default
                // string order. Adding or clearing fields while enumerating it throws.
                return _fieldList.Keys;
            }
        }

        /// <summary>
        ///     adds the field specified by its name and 
        ///     array of values to the record. This method 
        ///     insures multi values are added to a field
        /// </summary>
        /// 
        /// <param name="fieldName">
        ///     name of the field
        /// </param>
        /// <param name="values">
        ///     one or more values that belong to the field
        /// </param>
        public void AddField(String fieldName, String[] values)
        {
            // Rejecting null and empty arrays means every stored field holds at least one value,
            // which ToString(int, int) relies on.
            if ((values == null) || (values.Length == 0))
            {
                throw new ArgumentException("Values array argument must be not null or empty");
            }
            // Add throws ArgumentException if the field name already exists and
            // ArgumentNullException for a null name. To replace a field, clear the fields and add
            // them again.
            _fieldList.Add(fieldName, values);
        }

        /// <summary>
        ///     adds a field with one value to the record
        /// </summary>
        /// 
        /// <param name="fieldName">
        ///     name of the field 
        /// </param>
        /// <param name="oneValue">
        ///     one value in this case, this method creates a one
        ///     value string array and adds it to the record
        /// </param>
        public void AddField(String fieldName, String oneValue)
        {
            // The single-value overload never produces an empty array, but the value itself may be
            // null.
            _fieldList.Add(fieldName, new String[] { oneValue });
        }

        /// <summary>
        ///     finds the values associated with the field
        /// </summary>
        /// 
        /// <param name="fieldName">
        ///     name of the field to find
        /// </param>
        /// 
        /// <returns>
        ///     Array of values associated with the field, if field not found method returns null
        /// </returns>
        public String[] FindField(String fieldName)
        {
            String[] values;

            // The stored array itself is returned, so changes a caller makes to its elements
            // change this record.
            if (_fieldList.TryGetValue(fieldName, out values))
            {
                return values;
            }
            return null;
        }

        /// <summary>
        ///     clears this record of all fields including multi values
        /// </summary>
        public void ClearFields()
        {
            _fieldList.Clear();
        }

        /// <summary>
        ///     adds a child record to this record
        /// </summary>
        /// 
        /// <param name="child">
        ///      the child record to be added
        /// </param>
        public void AddChildRecord(RecordToTransfer child)
        {
            // No check is made for null or for the same child being added twice.
            _childRecords.Add(child);
        }

        /// <summary>
        ///     number of child records added
        /// </summary>
        /// 
        /// <value>
        ///     the number of child records
        /// </value>
        public int CountChildren
        {
            get
            {
                return _childRecords.Count;
            }
        }


        /// <summary>
        ///     Gets or sets child record specified by index
        /// </summary>
        /// 
        /// <param name="index">
        ///     the index of the child record
        /// </param>
        /// 
        /// <value>
        ///     the child record specified by index
        /// </value>
        public RecordToTransfer this[int index]
        {
            set
            {
                // Throws ArgumentOutOfRangeException when the index is not below CountChildren,
                // for both get and set.
                _childRecords[index] = value;
            }
            get
            {
                return _childRecords[index];
            }
        }

        /// <summary>
        ///     clears all child record
        /// </summary>
        public void ClearChildRecords()
        {
            _childRecords.Clear();
        }

        /// <summary>
        ///     returns a string of the distinguished name and the 
        ///     field names
        /// </summary>
        /// 
        /// <returns>
        ///     a string that represents this object
        /// </returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Only field names are listed here, not values; use ToString(int, int) for the full
            // tree.
            sb.Append("DN:    " + DistinguishedName + " fields: ");
            foreach (String key in Keys)
            {
                sb.Append(key + " ");
            }
            return sb.ToString();
        }


        /// <summary>
        ///     Recursively builds a string representation of the tree including all
        ///     the children and child children.
        /// </summary>
        /// 
        /// <param name="firstIndent">
        ///     the number of spaces for indenting the first line
        /// </param>
        /// <param name="indentIncrement">
        ///     the number of spaces to add for the next indentation level
        /// </param>
        /// 
        /// <returns>
        ///     A string representation of the current record including all children
        /// </returns>
        public String ToString(int firstIndent, int indentIncrement)
        {
            String line = "";
            String indent = "";
            // PadLeft on an empty string gives exactly firstIndent spaces, for example 4 gives "
            // ". A negative count throws.
            indent = indent.PadLeft(firstIndent, ' ');

            String indentStep = "";
            indentStep = indentStep.PadLeft(indentIncrement, ' ');

            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            line = indent + "DN:    " + DistinguishedName + Environment.NewLine;
            sb.Append(line);
            foreach (String key in Keys)
            {
                line = indent + indentStep + key;
                String[] values = FindField(key);
                // A single value is printed on the name's line. More values print a count line
                // followed by one value per line, indented one more level.
                if (values.Length == 1)
                {
                    line = line + " = " + values[0] + Environment.NewLine;
                    sb.Append(line);
                }
                else if (values.Length > 1)
                {
                    line = line + ":  (n= " + values.Length + ")" + Environment.NewLine;
                    sb.Append(line);
                    foreach (String v in values)
                    {
                        line = indent + indentStep + indentStep + v + Environment.NewLine;
                        sb.Append(line);
                    }
                }
            }
            foreach (RecordToTransfer rtt in _childRecords)
            {
                // Each child level adds indentIncrement. For example, with (0, 2) a grandchild's
                // DN line starts with 4 spaces. Recursion has no depth limit, so a record added as
                // its own descendant never returns.
                sb.Append(rtt.ToString(firstIndent + indentIncrement, indentIncrement));
            }
            return sb.ToString();
        }
    }
}
