/*
 * Wraps a DataSet field map that is written and read as an XML element through the FieldMap
 * property. A mapper is built around a supplied DataSet or copied from another mapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Data.OleDb;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    [Serializable]
    public sealed class FieldMapper
    {
        private Guid _guid = Guid.NewGuid();

        [XmlElement]
        public DataSet FieldMap { get => _fieldMap; set => _fieldMap = value; }

        private DataSet _dataSchema;
        private DataSet _fieldMap;
        private List<Type> _selectedTables = new List<Type>();

        private FieldMapper()
        {
            _dataSchema = new DataSet();
        }

        /// <summary>
        /// The DataSet is held by reference, so later changes made through it show in this mapper.
        /// </summary>
        public FieldMapper(DataSet fieldMap)
        {
            _fieldMap = fieldMap;
        }

        public FieldMapper(FieldMapper src)
        {
            // DataSet.Clone copies tables, relations and constraints but no rows, so the copy gets
            // the map's structure without its data.
            _fieldMap = src._fieldMap.Clone();
        }

        #region Actions


        public static bool GetPropertyBool(PropertyCollection properties, string name)
        {
            bool b = false;
            if( properties.ContainsKey(name) )
            {
                object o = properties[name];
            }
            return b;
        }
        #endregion
    }
}
