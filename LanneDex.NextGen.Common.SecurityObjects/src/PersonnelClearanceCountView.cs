/*
 * Exposes a read-only persisted view row that pairs a personnel record and an app server with a
 * clearance count and a Custom flag. Every property reads its value by column name through the
 * DataServiceObject indexer. A missing value becomes a sentinel instead of an error, so callers
 * must test for int.MinValue, or accept that false may also mean unset. PersonnelID and
 * AppServerID together form the primary key.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using System.Data;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Diagnostics.CodeAnalysis;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Defines a PersonnelClearanceCountView
    /// </summary>
    [ClassDescription(typeof(PersonnelClearanceCountView), "PersonnelClearancePairDescription")]
    [Guid("ADC6D4CC-1CEE-4c84-9A21-AAD812FB4A3F")]
    [PersistentClass("PersonnelClearanceCountView", true)] 
    [CLSCompliant(false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class PersonnelClearanceCountView : DataServiceObject, IPersonnelClearanceCountView
    {
        #region Properties

        /// <summary>
        /// Gets the Personnel ID
        /// </summary>
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [ConfigurableAttribute(ConfigurableParams.NonConfigurable)]
        [ToolTipText(typeof(PersonnelClearanceCountView), "ControllerPartitionIDToolTipText")]
        [PersistentProperty("PersonnelID", DbType.Int32, Nullable=false, IsIndex = false, PrimaryKey=true)]
        public virtual int PersonnelID
        {
            get
            {
                object value = this["PersonnelID"];
                // A null column yields int.MinValue rather than 0, because 0 passes the declared
                // range check and could be a real ID. A non-null value of another type makes the
                // cast throw.
                if (value == null)
                    return int.MinValue;

                return (int)value;
            }
        }

        /// <summary>
        /// Gets the AppServerID
        /// </summary>
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [ConfigurableAttribute(ConfigurableParams.NonConfigurable)]
        [ToolTipText(typeof(PersonnelClearanceCountView), "ControllerPartitionIDToolTipText")]
        [PersistentProperty("AppServerID", DbType.Int32, Nullable=false, IsIndex = false, PrimaryKey=true)]
        public virtual int AppServerID
        {
            get
            {
                object value = this["AppServerID"];
                // Uses the same int.MinValue sentinel as PersonnelID, so a row missing either key
                // column has no usable key.
                if (value == null)
                    return int.MinValue;

                return (int)value;
            }
        }

        /// <summary>
        /// Gets the ClearanceCount
        /// </summary>
        [ConfigurableAttribute(ConfigurableParams.NonConfigurable)]
        [ToolTipText(typeof(PersonnelClearanceCountView), "ControllerPartitionIDToolTipText")]
        [PersistentProperty("ClearanceCount", DbType.Int32, Nullable = false, IsIndex = false)]
        public virtual int ClearanceCount
        {
            get
            {
                object value = this["ClearanceCount"];
                // The column is declared non-nullable, yet a null still maps to int.MinValue. A
                // negative count therefore means the value was absent, not a real count.
                if (value == null)
                    return int.MinValue;

                return (int)value;
            }
        }

        /// <summary>
        /// Gets Custom
        /// </summary>
        [ConfigurableAttribute(ConfigurableParams.NonConfigurable)]
        [ToolTipText(typeof(PersonnelClearanceCountView), "ControllerPartitionIDToolTipText")]
        [PersistentProperty("Custom", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool Custom
        {
            get
            {
                object value = this["Custom"];

                // Null maps to false, which matches the declared default, so an unset flag and an
                // explicit false cannot be told apart here.
                if (value == null)
                    return false;

                return (bool)value;
            }
        }
        #endregion
    }
}
