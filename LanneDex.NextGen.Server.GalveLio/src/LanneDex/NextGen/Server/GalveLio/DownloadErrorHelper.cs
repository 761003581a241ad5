/*
 * Classifies and logs faults returned by door service router calls. The type argument TException
 * selects which of the two DoorServiceRouterException fault detail types is read. Each check
 * compares typeof(TException), casts the fault to match, and reads its faultCode. The identity
 * checks fall back to matching the fault reason text exactly when no fault code is present.
 * Unrecognised detail types yield false from the identity and hardware checks, and true from the
 * temporary check.
 */
using System;
using ServiceModel = System.ServiceModel;

namespace LanneDex.NextGen.Server.GalveLio
{
    using AccessControlService;

    /// <summary>
    /// The public identity checks are virtual.
    /// </summary>
    public class DownloadErrorHelper<TException>
    {
        public DownloadResult LogErrorAndReturnFailed(Exception ex)
        {
            // Logs the message under a fixed prefix and drops the stack trace.
            Loggers.Download.Error("AAL-E9820: " + ex.Message);
            return DownloadResult.Failed;
        }

        public void LogError(Exception ex, OperationType operationType, string itemId, Type itemType)
        {
            LogError(ex, operationType, itemId, itemType.Name);
        }

        public void LogError(Exception ex, OperationType operationType, string itemId, string itemTypeName)
        {
            Loggers.Download.Error($"Failed to perform {operationType} operation to entity {itemTypeName} with Id {itemId}. {ex.Message}.");
        }

        public virtual bool IsUnknownIdentityError(ServiceModel.FaultException ex, string itemId, string itemTypeName)
        {
            // A fault without detail has no code, so only the reason text can mark it as unknown.
            return IsUnknownIdentityError(faultCode: null, 0, ex.Reason, itemId, itemTypeName);
        }

        public virtual bool IsUnknownIdentityError(ServiceModel.FaultException<TException> dsrEx, string itemId, string itemTypeName)
        {
            // The cast matches TException exactly, so it succeeds for a non-null fault and
            // faultCode is read from its detail.
            if (typeof(TException) == typeof(DoorServiceRouterException))
            {
                var ac = dsrEx as ServiceModel.FaultException<DoorServiceRouterException>;

                return IsUnknownIdentityError((int?)ac?.Detail.faultCode, 0, ac?.Reason, itemId, itemTypeName);
            }
            else if (typeof(TException) == typeof(ManagementService.DoorServiceRouterException))
            {
                var ac = dsrEx as ServiceModel.FaultException<ManagementService.DoorServiceRouterException>;

                return IsUnknownIdentityError((int?)ac?.Detail.faultCode, 0, ac?.Reason, itemId, itemTypeName);
            }

            // Any other TException is never treated as an unknown identity.
            return false;
        }

        public virtual bool IsUnknownIdentityError(ServiceModel.FaultException<TException> dsrEx, string itemId, Type itemType)
        {
            return IsUnknownIdentityError(dsrEx, itemId, itemType.Name);
        }

        private bool IsUnknownIdentityError(int? faultCode, int targetFaultCode, ServiceModel.FaultReason reason, string itemId, string itemTypeName)
        {
            // Fault code 0 counts as unknown identity. A null code compares unequal, so it never
            // matches here.
            var result = faultCode == targetFaultCode;
            const string UnknownEntityMessageTemplate = "Unknown {0} {1}";

            // No fault code when Source = AA Driver.
            // If the Entity doesn't exist in DSR, return a default fault with error message: "Unknown <ENTITY-NAME> <IDENTITY>".
            // For example: "Unknown CARDFORMAT FACAWG26" or "Unknown DOOR-LOCK 100000001-5" or "Unknown SCHEDULE many"
            if(!faultCode.HasValue)
            {
                // The comparison is exact and case-sensitive. For example, itemTypeName "Schedule"
                // with itemId "7" gives "Unknown SCHEDULE 7".
                var defaultFaultMessage = string.Format(UnknownEntityMessageTemplate, itemTypeName.ToUpper(), itemId);
                if(reason.ToString() == defaultFaultMessage)
                {
                    result = true;
                }
            }

            return result;
        }

        public virtual bool IsDuplicateIdentityError(ServiceModel.FaultException<TException> dsrEx, string itemId, Type itemType)
        {
            if (typeof(TException) == typeof(DoorServiceRouterException))
            {
                var ac = dsrEx as ServiceModel.FaultException<DoorServiceRouterException>;

                // For duplicates the fault code compared against is 1.
                return IsDuplicateIdentityError((int?)ac?.Detail.faultCode, 1, ac?.Reason, itemId, itemType);
            }
            else if (typeof(TException) == typeof(ManagementService.DoorServiceRouterException))
            {
                var ac = dsrEx as ServiceModel.FaultException<ManagementService.DoorServiceRouterException>;

                return IsDuplicateIdentityError((int?)ac?.Detail.faultCode, 1, ac?.Reason, itemId, itemType);
            }

            return false;
        }

        private bool IsDuplicateIdentityError(int? faultCode, int targetFaultCode, ServiceModel.FaultReason reason, string itemId, Type itemType)
        {
            var result = faultCode == targetFaultCode;
            // Built from the type name in upper case. For example, a type named Door with id "5"
            // gives "Duplicate DOOR Entity 5".
            var DuplicateEntityMessageTemplate = "Duplicate " + itemType.Name.ToUpper() + " Entity " + itemId;

            // No fault code when Source = AA Driver. So need to check for default faults
            if (!faultCode.HasValue)
            {
                var defaultFaultMessage = DuplicateEntityMessageTemplate;
                if (reason.ToString() == defaultFaultMessage)
                {
                    result = true;
                }
            }

            return result;
        }

        public bool IsTemporaryError(ServiceModel.FaultException<TException> dsrEx)
        {
            if (typeof(TException) == typeof(DoorServiceRouterException))
            {
                var errorCode = (dsrEx as ServiceModel.FaultException<DoorServiceRouterException>)?.Detail?.faultCode;

                if (errorCode != null)
                {
                    // Only these five codes count as temporary; any other code returns false.
                    return errorCode == FaultCode.ENTITY_IN_USE
                        || errorCode == FaultCode.HARDWARE_COMMUNICATION
                        || errorCode == FaultCode.COMMAND_TIMEOUT
                        || errorCode == FaultCode.ACCESSPOINT_COMMUNICATION
                        || errorCode == FaultCode.INTERNAL_ERROR;
                }

                // A fault without detail or fault code is treated as temporary.
                return true;
            }

            else if (typeof(TException) == typeof(ManagementService.DoorServiceRouterException))
            {
                var errorCode = (dsrEx as ServiceModel.FaultException<ManagementService.DoorServiceRouterException>)?.Detail?.faultCode;

                if (errorCode != null)
                {
                    return errorCode == ManagementService.FaultCode.ENTITY_IN_USE
                        || errorCode == ManagementService.FaultCode.HARDWARE_COMMUNICATION
                        || errorCode == ManagementService.FaultCode.COMMAND_TIMEOUT
                        || errorCode == ManagementService.FaultCode.ACCESSPOINT_COMMUNICATION
                        || errorCode == ManagementService.FaultCode.INTERNAL_ERROR;
                }

                return true;
            }

            // An unrecognised TException is treated as temporary.
            return true;
        }

        public bool IsHardwareCommunicationError(ServiceModel.FaultException<TException> dsrEx)
        {
            // Only the DoorServiceRouterException resolved in this namespace is checked. The
            // ManagementService type, or any other type, returns false.
            if (typeof(TException) == typeof(DoorServiceRouterException))
            {
                var errorCode = (dsrEx as ServiceModel.FaultException<DoorServiceRouterException>)?.Detail?.faultCode;

                return errorCode == FaultCode.HARDWARE_COMMUNICATION;
            }

            return false;
        }
    }
}
