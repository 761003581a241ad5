using System;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// ICrossFireEvent interface
    /// </summary>
    public interface ICrossFireEvent
    {
        /// <summary>
        /// GUID.
        /// </summary>      
        Guid GUID { get;}

        /// <summary>
        /// Event name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Instruction dispalyed to the user when the event occurs.
        /// </summary>
        string Instructions { get; }

        /// <summary>
        /// Event activation Text .
        /// </summary>      
        string ActivateText { get; }


        /// <summary>
        /// Indicates whether acknowledgement of this event requires a text message.
        /// </summary>
        bool MessageRequiredWhenAcknowledged { get; }

        /// <summary>
        /// Indicates whether clearing this event requires a text message.
        /// </summary>
        bool MessageRequiredWhenCleared { get;}

        /// <summary>
        /// Indicates whether acknowledgement of this event requires operator credentials.
        /// </summary>
        bool CredentialsRequiredToAcknowledge { get;}

        /// <summary>
        /// Indicates whether clearing this event requires operator credentials.
        /// </summary>
        bool CredentialsRequiredToClear { get;}

        /// <summary>
        /// Event Priority. Lower number is higher priority.
        /// </summary>
        int EventPriority { get; }

        /// <summary>
        /// Indicates whether this shown event is to be granted an EventBreakThrough, which will
        /// display it in front of a filtered EventMonitorPane.
        /// </summary>
        bool EventBreakthrough { get; }

        /// <summary>
        /// A full type name to the System.Type of the Core Object that is represented
        /// </summary>
        string TypeFullName { get; }

		/// <summary>
		/// Get/Set PartitionID 
		/// </summary>
		int PartitionID
		{
			// Writable, unlike the other members, so the partition can be assigned after the event
			// is built.
			get;
			// Implementers must accept setting; the interface places no range on the value.
			set;
		}
    }
}
