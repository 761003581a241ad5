/*
 * Event data carrying a DSR GUID together with its new availability status.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DsrAvailabilityEventArgs : EventArgs
    {
        public DsrAvailabilityEventArgs(Guid dsrGuid, DsrAvailabilityStatus availabilityStatus)
        {
            this.DsrGuid = dsrGuid;
            this.AvailabilityStatus = availabilityStatus;
        }

        public Guid DsrGuid { get; }

        public DsrAvailabilityStatus AvailabilityStatus { get; }
    }
}
