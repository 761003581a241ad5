/*
 * Supplies cached filter strings used to select doors, inputs and elevators as tour stop devices.
 * The first read of any of the three properties while its field is null calls
 * InitializeWhereClauses, which fills all three fields at once from the type registry. Later reads
 * return the cached string.
 */
using System.Linq;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    public partial class GuardTourEditControl
    {
        #region Properties
        private string BaseDoorWhereClause
        {
            get
            {
                if (_baseDoorWhereClause == null)
                {
                    InitializeWhereClauses();
                }
                return _baseDoorWhereClause;
            }
        }

        private string BaseInputWhereClause
        {
            get
            {
                if (_baseInputWhereClause == null)
                {
                    InitializeWhereClauses();
                }
                return _baseInputWhereClause;
            }
        }

        private string BaseElevatorWhereClause
        {
            get
            {
                if (_baseElevatorWhereClause == null)
                {
                    InitializeWhereClauses();
                }
                return _baseElevatorWhereClause;
            }
        }
        #endregion

        #region Utility Functions

        /// <summary>
        /// Creates where clauses for each device type.
        /// </summary>
        private void InitializeWhereClauses()
        {
            // get ElevatorWhereClause
            string parentDeviceKeyWhereClause = string.Join(" OR ",
                (TypeManager.Instance.FindConstructableDerivations(typeof(Controller)).Select(type => "ParentClassType = '" + type.FullName + "'")).ToArray());

            // Matches non-template readers whose parent class is any constructable Controller
            // type. With controller types A and B, this gives (Template = 0) AND (ReaderID > 0)
            // AND (ParentClassType = 'A' OR ParentClassType = 'B').
            _baseElevatorWhereClause = string.Format("(Template = 0) AND (ReaderID > 0) AND ({0})", parentDeviceKeyWhereClause);

            // get DoorWhereClause
            string doorScsRelationInfoList = string.Join(" OR ",
                (TypeManager.Instance.FindConstructableDerivations(typeof(Door)).Select(type => "ClassType = '" + type.FullName + "'")).ToArray());

            _baseDoorWhereClause = string.Format("(Template = 0) AND ({0})", doorScsRelationInfoList);

            // get InputWhereClause
            string inputScsRelationInfoList = string.Join(" OR ",
                (TypeManager.Instance.FindTypesByBase(typeof(Input)).Select(type => "ClassType = '" + type.FullName + "'")).ToArray());

            // Unlike the door and elevator lists, which use FindConstructableDerivations, the
            // input class list comes from FindTypesByBase.
            _baseInputWhereClause = string.Format("(Template = 0) AND ({0})", inputScsRelationInfoList);
        }
        #endregion
    }
}
