/*
 * Exposes a door's object ID and its in and out reader IDs through the persistent class
 * TwoFactoriStarDoorView. Each getter reads a column through the base indexer and returns
 * int.MinValue when the value is null. The reader IDs are read-only here, and ClassType reports
 * the instance's runtime type.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Runtime.Serialization;


namespace LanneDex.NextGen.Common.SecurityObjects
{
    [Guid("7CC916EF-7786-4D82-A7F8-A909743AB02F")]
    [PersistentClass("TwoFactoriStarDoorView",true)]
    [ClassDescription(typeof(TwoFactoriStarDoor), "TwoFactoriStarDoorDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [UserSelectable(UserSelectableParams.ObjectNameSelectableForInsert)]
    [ConfigurableClass(IsExportable = false)]
    public class TwoFactoriStarDoor : DataServiceObject, iTwoFactoriStarDoor
    {
        #region Interface implementations
        #endregion

        #region Object

      [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
      [UserSelectable(UserSelectableParams.ObjectNameSelectableForInsert)]
      [ConfigurableAttribute(ConfigurableParams.Update | ConfigurableParams.Query)]
      [ControlIntegerRangeValidation(int.MinValue,
          int.MaxValue)]
      public int ObjectID
      {
          // Unlike the reader IDs, this one is settable, writing straight to the ObjectID column.
          get
          {
              object item = this["ObjectID"];
              if (item == null) return int.MinValue;
              return ((int) item);
          }
          set { this["ObjectID"] = value; }
      }


      [PersistentProperty("inReaderID", DbType.Int32, IsIndex = false)]
      [UserSelectable(UserSelectableParams.ObjectNameSelectableForInsert)]
      [ConfigurableAttribute(ConfigurableParams.Update | ConfigurableParams.Query)]
      [ControlIntegerRangeValidation(int.MinValue,
          int.MaxValue)]
      public virtual int  InReaderID
      {
          // Reads the lowercase "inReaderID" column. A null gives int.MinValue, so a positive-ID
          // test treats it as no reader.
          get
          {
              object item = this["inReaderID"];
              if (item == null) return int.MinValue;
              return ((int) item);
          }
          
      }

      [PersistentProperty("outReaderID", DbType.Int32, IsIndex = false)]
      [UserSelectable(UserSelectableParams.ObjectNameSelectableForInsert)]
      [ConfigurableAttribute(ConfigurableParams.Update | ConfigurableParams.Query)]
      [ControlIntegerRangeValidation(int.MinValue,
          int.MaxValue)]
      public virtual int OutReaderID
      {
          // Reads the "outReaderID" column with the same int.MinValue result for null.
          get
          {
              object item = this["outReaderID"];
              if (item == null) return int.MinValue;
              return ((int) item);
          }
          
      }


      /// <summary>
        /// Database backing for ClassType
        /// </summary>
        [ PersistentProperty("ClassType", DbType.String, Size=300, PrimaryKey=false, Nullable=false)]
        public virtual  Type ClassType 
        {
            // GetType is not virtual, so a subclass instance reports its own type.
            get
            {
                return base.GetType();
            }
        }
      #endregion
    }
}
