/*
 * Exposes a read-only, persisted pairing of an operator ID with a role ID, mapped by attributes to
 * the stored "OperatorRolePairView". Each of its three properties reads its named column through
 * the base class indexer and turns a null result into int.MinValue. None of them has a setter, so
 * this class itself never changes its values.
 */
using System;
using System.Data;

using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;


namespace LanneDex.CrossFire.Common.Objects
{
    [Guid("D5A81CF7-04E0-463F-9D4E-700C5FFFF9C2")]
    [ConfigurableClass(IsGroupable = false, IsMapable = false), CanMonitor(false)]
    [PersistentClass("OperatorRolePairView", true)]
    [LookUpID(typeof(TORLEVO.Enterprise.Common.Services.CoreRole), "RoleKey", "RoleID", "ObjectID", "Name")]

    [UserSelectable(UserSelectableParams.SupportsSorting)]
    [ClassDescription(typeof(OperatorRolePairView), "PrivilegeDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [CLSCompliant(false)]

    public class OperatorRolePairView : DataServiceObject, IOperatorRolePairView
    {
        public OperatorRolePairView()
        {
        }

        /// <summary>
        /// ObjectID is the primary key and the only indexed column of the three.
        /// </summary>
        [PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true, IsIndex = true)]
        public virtual int ObjectID
        {
            get
            {
                object operationResult = this["ObjectID"];
                // int.MinValue is the null marker, well below the 0 lower bound placed on
                // OperatorID and RoleID, so a missing value stays distinguishable from a real ID
                // of 0.
                if (operationResult == null)
                    return int.MinValue;
                // This unboxes the value, so a stored value that is not a boxed int throws
                // InvalidCastException.
                return (int)operationResult;
            }
        }

        /// <summary>
        /// OperatorID is required, and configured values must lie between 0 and int.MaxValue.
        /// </summary>
        [PersistentProperty("OperatorID", System.Data.DbType.Int32, IsIndex = false)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [Configurable(ConfigurableParams.Required)]
        public virtual int OperatorID
        {
            get
            {
                object operationResult = this["OperatorID"];
                // A null result gives the same int.MinValue marker as ObjectID.
                if (operationResult == null)
                    return int.MinValue;
                return (int)operationResult;
            }
        }

        /// <summary>
        /// RoleID carries the same required flag and 0 to int.MaxValue range as OperatorID.
        /// </summary>
        [PersistentProperty("RoleID", System.Data.DbType.Int32, IsIndex = false)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [Configurable(ConfigurableParams.Required)]
        public virtual int RoleID
        {
            get
            {
                object operationResult = this["RoleID"];
                if (operationResult == null)
                    return int.MinValue;
                return (int)operationResult;
            }
        }
    }
}
