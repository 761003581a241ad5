/*
 * Implements the door action that files a clearance request for a cardholder at a door: Validate
 * checks a configured action, and Execute creates and saves an access request. Validate requires a
 * target type and a target ID of at least 1, that the ID resolves to a Clearance, and that the
 * clearance has an approval rule, throwing an invalid-input DataServiceException otherwise.
 * Execute quietly does nothing for missing input, a failed duplicate check, or an existing timed
 * pairing of the person with that clearance, and otherwise persists a new card-swipe access
 * request.
 */
using System;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [ClassDescription(typeof(RequestClearanceDoorActionItem), "RequestClearanceDoorActionItem"), CLSCompliant(false), CanMonitor(false)]
    public class RequestClearanceDoorActionItem : IDoorActionItemProcessor
    {
        public void Validate(IDoorActionItem item)
        {
            // The first two checks throw the same RequestClearanceNoClearance fault, so a missing
            // target and an unknown clearance look alike to the caller.
            if (item.TargetType == null || item.TargetID < 1)
            {
                var exception = new DataServiceException("RequestClearanceNoClearance", typeof(DoorActionItem))
                {
                    ReasonCode = DataServiceLayerExceptionCode.InvalidInput
                };
                throw exception;
            }

            var clearance = ClientServerConnection.Instance.FindObject(typeof(Clearance), item.TargetID, false) as Clearance;
            if (clearance == null)
            {
                var exception = new DataServiceException("RequestClearanceNoClearance", typeof(DoorActionItem))
                {
                    ReasonCode = DataServiceLayerExceptionCode.InvalidInput
                };
                throw exception;
            }

            if (!clearance.HasApprovalRule)
            {
                var exception = new DataServiceException("RequestClearanceInvalidApprovalRule", typeof(DoorActionItem))
                {
                    ReasonCode = DataServiceLayerExceptionCode.InvalidInput
                };
                throw exception;
            }
        }

        public void Execute(IDoorActionItem doorAction, IPersonnel cardHolder, DataServiceObject door)
        {

            if (doorAction == null || cardHolder == null || doorAction.TargetID < 1)
            {
                return;
            }

            // A false result from the duplicate check stops here, before any query or save.
            if (!AccessRequestInfo.ValidateForDuplicateRequests(cardHolder, doorAction.TargetID))
            {
                return;
            }

            string filter = "PersonnelID = ? AND ClearanceID = ?";
            object[] args = { cardHolder.ObjectID, doorAction.TargetID };

            // Any PersonnelClearancePairTimed row matching this person's ObjectID and the target
            // clearance ends the action without a request; NoTracking is passed as the collection
            // option.
            var persClears = ClientServerConnection.Instance.FindCollection(typeof(PersonnelClearancePairTimed), filter, args, null, CollectionOptions.NoTracking) as IDataServiceCollection;
            if (persClears != null && persClears.Count > 0)
            {
                return;
            }

            DateTime now = DateTime.Now;


            AccessRequestInfo access = AccessRequestInfo.NewAccessRequestByCardSwipe(cardHolder, doorAction.TargetID, now, door);

            if (access != null)
            {
                var result = ClientServerConnection.Instance.PersistObject(access, null);

                // something is wrong...
                if (result.Fault != null || result.Exception != null)
                {
                    // A failed save is only written to the trace, not thrown; the trace shows the
                    // fault message when there is one, else the exception text.
                    System.Diagnostics.Trace.WriteLine(string.Format("Unabled to save Access Request- for Request Clearance Door Action (door: {0}  personnelID: {1}) {2}", doorAction.DoorName, cardHolder.ObjectKey.Values[0].ToString(), result.Fault != null ? result.Fault.Message : result.Exception.ToString()));
                }
            }
        }
    }
}
