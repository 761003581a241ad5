/*
 * Defines a COM-visible reader with its type, PIN settings, communication and tamper status, and
 * clearance filtering.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [ComVisible(true), Guid("8564567A-18B2-46c0-AB94-442F03C5E9D7")]
    public interface ICC8xReader : IReader, IControllerReference, IMaintenanceMode
    {
        /// <summary>
        /// The controller is also exposed as an ObjectKey here, beside whatever
        /// IControllerReference supplies.
        /// </summary>
        ObjectKey ControllerObjectKey { get; set; }

        ReaderTypes ReaderType { get; set; }

        bool CardNumsViaKP { get; set; }

        /// <summary>
        /// PinRequiredStatus and PinRequirement share the ReaderPinRequirement type but are
        /// separate properties. Setting one does not set the other through this interface.
        /// </summary>
        ReaderPinRequirement PinRequiredStatus { get; set; }

        ReaderCommStatusType CommunicationOkStatus { get; set; }

        bool TamperStatus { get; set; }
        bool ReaderActiveStatus { get; set; }
        ReaderPinRequirement PinRequirement { get; set; }
        int PINTimeSpecID { get; set; }
        string FirmwareVersionStatus { get; set; }

        ClearanceFilterTypes DefaultClearanceFilterLevel { get; set; }

        bool DualAuthenticationEnabled { get; set; }
    }
}
