/*
 * Declares the event contract exposed to COM under a fixed GUID, combining IObject,
 * IDataServiceObject and IMaintenanceMode with one time-zone field. It covers the event's
 * configuration (texts, priority, arming, latching, acknowledgement and clearing rules, time
 * limits), three query methods, and links to schedules, controller, operators, partition and maps.
 * An implementing class must supply every member, inherited ones included.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{	
	/// <summary>
	/// Because the interface is COM-visible, the order of its members sets the vtable that COM
	/// clients bind to, so reordering or inserting members can break those clients, while appending
	/// is the least disruptive change.
	/// </summary>
	[ComVisible(true)]
	[Guid("AAAB247E-4CEC-42bb-966E-EE4E37FD1A78")]
	public interface IXFEvent : IObject, IDataServiceObject, IMaintenanceMode
	{
		#region Data Service Layer Fields

		int TimeZoneID { get; set; }

		#endregion

		#region Interface

		bool AckAlwaysClears { get; set; }
        AcknowledgedStatus Acknowledged { get; set; }
        string ActivateText { get; set; }
        long ActivationDelay { get; set; }
        EventStateCode ActiveStatus { get; set; }
        bool AllowAckWhileActive { get; set; }
		bool Annunciate { get; set; }
        bool ArmedDefault { get; set; }
        EventStateCode ArmedStatus { get; set; }
        string DeactivateText { get; set; }
        string Description { get; set;}
		bool DisplayOnActivate { get; set; }
		bool DisplayOnDeactivate { get; set; }
		bool Enabled { get; set; }
		/// <summary>
		/// EventIfNotAckedID and MaxNoAckTime pair an int reference with a long limit; the clearing
		/// settings further down repeat this shape with EventIfNotClearedID and MaxNoClearTime.
		/// </summary>
		int EventIfNotAckedID { get; set; }
		System.Guid GUID { get; set; } 
		string Instructions { get; set;}
		int LastModifiedByID { get; set; }
		System.DateTime LastModifiedTime { get; set;}
		bool LatchEvent { get; set; }
		long MaxNoAckTime { get; set; }
        long MinActiveTime { get; set; }
		string Name { get; set; }
		bool NeedMsgLog { get; set; }
		int Priority { get; set; }
		bool Protected { get; set; }
		bool RequireAck { get; set; }
		bool ResetEvent { get; set; }
		bool SetEvent { get; set; }
		bool Silenced { get; set; }
		bool DefaultRecord { get; set; }
		bool Template	{ get; set; }

		//NewObjectSpec
		bool IsArmed();

		//NewObjectSpec
		bool IsEnabledAndArmed();

		//NewObjectSpec
		bool IsTimeZoneMismatch(Type targetType, int targetID);

		#endregion

		#region Nonpersistent members

        /// <summary>
        /// From here most links are declared twice, as an int ID and as an ObjectKey, so a target
        /// can be reached through either form.
        /// </summary>
        int ActiveScheduleID { get; set; }
		int ArmScheduleID { get; set; }
		ObjectKey ArmScheduleKey { get; set; }
		ObjectKey ActiveScheduleKey { get; set; }
		int ControllerID { get; set; }
		/// <summary>
		/// ControllerClassType is a System.Type, so it can name any class as the controller's kind,
		/// alongside ControllerID and ControllerObjectKey.
		/// </summary>
		Type ControllerClassType { get; set; }
		ObjectKey ControllerObjectKey { get; set; }
		int AcknowledgerID { get; set; }
        ObjectKey AcknowledgerObjectKey { get; set; }

        bool EventBreakthrough { get; set; }
		System.DateTime LastActiveCauseOn { get; set; }
		int ResetterID { get; set; }
		ObjectKey ResetterObjectKey { get; set; }
		int PartitionID { get; set; }
		ObjectKey PartitionKey { get; set; }
        bool SendToJournal { get; set; }
        
        int MapID { get; set; }
        int UnifiedMapID { get; set; }
		
		//NewObjectSpec convenience members
        System.DateTime AcknowledgedTime { get; set; }
        System.DateTime LatchTime { get; set; }
		ObjectKey MapKey { get; set; }
        ObjectKey UnifiedMapKey { get; set; }

		#endregion

		#region New V3.50 members

		bool RequireClear { get; set; }
		bool MessageRequiredWhenCleared {
			get;
			set;
		}
		bool AllowClearWhileActive {
			get;
			set;
		}
		int EventIfNotClearedID {
			get;
			set;
		}
		long MaxNoClearTime {
			get;
			set;
		}
		bool RequireAckOnReactivation {
			get;
			set;
		}
		bool RemainSilent {
			get;
			set;
		}
		bool AckOperatorCannotClear {
			get;
			set;
		}
		int ClearerID {
			get;
			set;
		}
		ObjectKey ClearerObjectKey {
			get;
			set;
		}

	    #endregion
        bool LogAllCausesToJournal { get; set; }
        System.DateTime ActivationDateTime { get; set; }
        string EventMessage { get; set; }
        DialupValues Dialup { get; set; }
        bool IsMonitoringActive { get; set; }
        EventContext EventContextParameters { get; set; }
    }	

}
