/*
 * Describes usp_getPersonnelClearancesForAssaAbloy to the CFStoredProcedureMultipleResults base.
 * The constructor sets one input parameter, the personnel ID, and a column list for each of the
 * two result sets the procedure returns. The overrides give the procedure name and Clearance as
 * the grammar type.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Common.AssaAbloyObjects.StoredProcedures
{
    [DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects.StoredProcedures")]
    public class USP_getPersonnelClearancesForAssaAbloy : CFStoredProcedureMultipleResults
    {
        public USP_getPersonnelClearancesForAssaAbloy(int PersonnelID)
        {
			// Each inner array names the columns read from one result set, in the order the sets
			// are returned: the first has ten columns with dates and a Custom flag, the second has
			// seven with door, schedule and controller IDs.
			this.ReaderPropertiesMultipleResults = new string[][] {
				new String[]{"ObjectID", "ClassType", "Name", "GUID", "ActivationDate", "ExpirationDate", "UseActivationDate", "UseExpirationDate", "LastModifiedTime", "Custom"}
				,new String[]{"ObjectID", "ClassType", "ClearanceID", "DoorID", "ScheduleID", "Name", "ControllerID"}
			};
			this.StoredProcParameters = new DbParameter[]{
				new SqlParameter() {
					// The constructor argument goes in as the @PersonnelID int input, and it is
					// the only parameter sent.
					ParameterName = "@PersonnelID",
					Direction = ParameterDirection.Input,
					SqlDbType = SqlDbType.Int,
					Value = PersonnelID
				}};
        }

        public override Type GrammarType
        {
            get
            {
                return typeof(Clearance);
            }
        }

        public override string StoredProcedureName
        {
            get
            {
                return "usp_getPersonnelClearancesForAssaAbloy";
            }
        }
    }
}
