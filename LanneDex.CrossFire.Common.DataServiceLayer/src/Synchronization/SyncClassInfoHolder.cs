/*
 * Carries the sync description of one persistent class: its schema and table names, its CLR type,
 * its column descriptions and three flags. Every property reads or writes one private field with
 * no checks, so values remain exactly as the last caller set them.
 */
using System;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.DataServiceLayer.Synchronization
{
	public class SyncClassInfoHolder
	{
		/// <summary>
		/// Nothing is set here, so the names, ObjectType and Columns start as null and every flag
		/// starts as false until a caller assigns them.
		/// </summary>
		public SyncClassInfoHolder()
		{
		}

		public string SchemaName
		{
			get
			{
				return schemaName;
			}
			set
			{
				schemaName = value;
			}
		}

        public bool IsLinkTable
        {
            get
            {
                return isLinkTable;
            }
            set
            {
                isLinkTable = value;
            }
        }
        
        public Type ObjectType
		{
			get
			{
				return objectType;
			}
			set
			{
				objectType = value;
			}
		}

		public SyncColumnInfoHolder[] Columns
		{
			get
			{
				// Returns the same array that was assigned, not a copy, so changes to its elements
				// are seen through every reference to it.
				return columns;
			}
			set
			{
				columns = value;
			}
		}

        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }
        
        public bool OwnsPersistentClassAttribute
        {
            get
            {
                return ownsPersistentClassAttribute;
            }
            set
            {
                ownsPersistentClassAttribute = value;
            }
        }

        public bool ClassShouldSync
        {
            get
            {
                return classShouldSync;
            }
            set
            {
                classShouldSync = value;
            }
        }

		private string	schemaName;
		private bool	isLinkTable;
        private bool    ownsPersistentClassAttribute;
        private bool    classShouldSync;
        private string  tableName;

		private Type objectType;
		private SyncColumnInfoHolder[] columns;
	}
}
