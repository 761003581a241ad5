using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IHardwareDriver Interface
	/// <summary>
	/// The interface definition for the HardwareDriver object.
	/// This interface contains definition of generated and common methods.
	/// </summary>
	[ComVisible(true), Guid("E984D082-E911-48b1-863A-834094B2E204")]
	public interface IHardwareDriver : IObject, IDataServiceObject
	{
		/// <summary>
		/// Gets or sets the driver type
		/// </summary>
		string DriverType
		{
			// The driver type is held as a string.
			get; 
            set;
		}

		/// <summary>
		/// Gets or sets the driver status
		/// </summary>
		DriverStatus DriverStatus
		{
			// Current status; update DriverStatusTime whenever this changes.
			get; 
            set;
		}

        /// <summary>
        /// Gets or sets the driver status time.
        /// </summary>
        DateTime DriverStatusTime
        {
            // The time at which DriverStatus was last set.
            get;
            set;
        }

		/// <summary>
		/// Perform necessary actions for the driver when it is started.
		/// </summary>
		void DriverStarted();

        /// <summary>
		/// Perform necessary actions for the driver when it is shutdown.
		/// </summary>
		void DriverShutdown();

        /// <summary>
        /// Gets the number of entries in the hardware audit client log file
        /// </summary>
        int ClientHardwareAuditCount
        {
            // Read-only count of entries in the client-side audit log.
            get;
        }

        /// <summary>
        /// Gets the flag indicating whether a full download is needed by the client drivers
        /// </summary>
        bool NeedFullDownload
        {
            // Read-only; true when client drivers need a full download.
            get;
        }

        /// <summary>
        /// Gets or sets the date time for a table to trigger a change.
        /// </summary>
        DateTime ForceObjectChange
        {
            // Writing a new time here is how a table change is triggered.
            get;
            set;
        }

		/// <summary>
		/// Gets or sets the encrypted custom driver settings in XML format.
		/// </summary>
		string DriverXmlData
		{
			// Holds encrypted XML; write only encrypted content here.
			get;
			set;
		}
	}
	#endregion
}
