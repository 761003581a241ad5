/*
 * Describes recorder device activity and driver system messages for the journal log as a set of
 * format classes. Each format class returns a fixed MessageId, a resource key, an English default
 * text with numbered placeholders and an ordered array of tag descriptors. NVR4DeviceActivity
 * names the empty NVR4DeviceActivityFormat base through FormatBaseType, and the fourteen recorder
 * formats, ids 1 to 14, derive from that base. The two 5540 formats derive from
 * SystemActivityFormat and SystemErrorFormat instead. No state is shared: every property returns a
 * constant or a freshly built array, so the classes can be read in any order.
 */
namespace CalmeLio.Common.VideoEdge4.Common
{
	using System;
	using System.Collections.Generic;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.Shared;
	using CalmeLio.Common.VideoEdge4.Common.Properties;

	#region NVR4DeviceActivity

	/// <summary>
	/// Journal log type for recorder device activity; FormatBaseType ties it to every format class
	/// derived from NVR4DeviceActivityFormat.
	/// </summary>
	public class NVR4DeviceActivity : JournalLogTypeBase
	{
		#region JournalLogTypeBase Overrides

		/// <summary>
		/// This property returns a Type, not an instance. The message definitions live in the
		/// classes derived from that type. A new recorder format that derived from LogMessageFormat
		/// directly, instead of NVR4DeviceActivityFormat, would not be the type named here.
		/// </summary>
		public override Type FormatBaseType
		{
			get { return typeof(NVR4DeviceActivityFormat); }
		}

		/// <summary>
		/// The type name doubles as the journal type name and matches the NVR4DeviceActivity
		/// resource key, so renaming the class changes the stored name.
		/// </summary>
		public override string Name
		{
			// GetType() is evaluated on the running object. An instance of this class therefore
			// yields "NVR4DeviceActivity", while an instance of a subclass would report the
			// subclass's own name instead.
			get { return this.GetType().Name; }
		}

		#endregion
	}

	#endregion

	#region NVR4DeviceActivityFormat

	/// <summary>
	/// Empty base that groups the recorder device formats under NVR4DeviceActivity through its
	/// FormatBaseType.
	/// </summary>
	public class NVR4DeviceActivityFormat : LogMessageFormat
	{
	}

	/// <summary>
	/// This is the first of fourteen recorder formats. They differ only in MessageId, FormatKey and
	/// DefaultFormatString, and every one returns the same two-entry tag list of PrimaryObjectName
	/// then DeviceStateCode.
	/// </summary>
	public class VE4DeviceActivityFormatHardDriveFailure : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		/// <summary>
		/// Must stay unique among the NVR4DeviceActivityFormat classes and equal
		/// DeviceActivityMessageFormats.HardDriveFailure.
		/// </summary>
		public override int MessageId
		{
			// This is a literal rather than (int)DeviceActivityMessageFormats.HardDriveFailure.
			// The compiler therefore does not catch a mismatch between the class and the enum; the
			// two must be kept equal by hand.
			get { return 1; }
		}

		/// <summary>
		/// Resource key for the localized text; the Resources class reads the same key, and
		/// DefaultFormatString is the English fallback text.
		/// </summary>
		public override string FormatKey
		{
			// Each recorder key is the prefix VE4DeviceActivityFormatString_ followed by the exact
			// name of its DeviceActivityMessageFormats member, here HardDriveFailure.
			get { return "VE4DeviceActivityFormatString_HardDriveFailure"; }
		}

		public override string DefaultFormatString
		{
			get { return "Server hard driver failure on Server '{0}'."; }
		}

		/// <summary>
		/// Tag order follows the placeholders: PrimaryObjectName fills {0}. DeviceStateCode has no
		/// placeholder in the default text but is still carried and translated.
		/// </summary>
		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			// The getter builds a new List and copies it to a new array on every read. Each caller
			// gets its own array, so changing its entries does not alter what later reads return.
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	/// <summary>
	/// Message 2 copies the hard drive failure format apart from its id, key and text. Any change
	/// to the shared tag list has to be repeated by hand in each of the fourteen classes.
	/// </summary>
	public class VE4DeviceActivityFormatRebooted : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		public override int MessageId
		{
			// This matches DeviceActivityMessageFormats.Rebooted = 2.
			// JournalLogDeviceStateCodes.Rebooted is also 2, because that enum counts Unknown as
			// 0.
			get { return 2; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_Rebooted"; }
		}

		public override string DefaultFormatString
		{
			get { return "Server reboot on Server '{0}'."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatRAIDDegraiding : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		public override int MessageId
		{
			get { return 3; }
		}

		public override string FormatKey
		{
			// The spelling RAIDDegraiding is shared by this key and by the enum members of the
			// same name. Keep it identical in all of them, because changing it in one place alone
			// separates the key from its enum member.
			get { return "VE4DeviceActivityFormatString_RAIDDegraiding"; }
		}

		public override string DefaultFormatString
		{
			get { return "Server RAID is degrading on Server '{0}'."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	/// <summary>
	/// Named with a DSC prefix unlike its siblings, but its FormatKey uses the VE4 prefix, which is
	/// the key the resources hold.
	/// </summary>
	public class DSCDeviceActivityFormatSwitchedToBackupServer : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		/// <summary>
		/// Id 4 lines up with DeviceActivityMessageFormats.SwitchedToBackupServer even though the
		/// class name carries a different prefix. The id and the key follow the enum member, not
		/// the class name.
		/// </summary>
		public override int MessageId
		{
			get { return 4; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_SwitchedToBackupServer"; }
		}

		public override string DefaultFormatString
		{
			get { return "Server switched backup server on Server '{0}'."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatFailoverOccurred : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		/// <summary>
		/// Ids 1 to 6 are the server-level messages, and their default texts end with the server
		/// name in {0}. Ids 7 to 10 put a camera name in the same slot instead.
		/// </summary>
		public override int MessageId
		{
			get { return 5; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_FailoverOccurred"; }
		}

		public override string DefaultFormatString
		{
			get { return "Server failover occurred on Server '{0}'."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatOverheating : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		public override int MessageId
		{
			get { return 6; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_Overheating"; }
		}

		public override string DefaultFormatString
		{
			get { return "Server overheating on Server '{0}'."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatBeginDryContact : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		/// <summary>
		/// From here the ids come in begin/end pairs: 7 and 8 for the dry contact alarm, 9 and 10
		/// for the user alarm. The two texts in each pair differ only in "started" versus "ended".
		/// </summary>
		public override int MessageId
		{
			get { return 7; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_BeginDryContact"; }
		}

		/// <summary>
		/// Camera-level message: {0} is the camera name taken from PrimaryObjectName, not a server
		/// name as in messages 1 to 6.
		/// </summary>
		public override string DefaultFormatString
		{
			get { return "NetVideo Activity: camera dry contact alarm started on VideoEdge4.0 Video Camera '{0}'."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatEndDryContact : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		public override int MessageId
		{
			// This closes the pair opened by id 7. Its key and id are separate from message 7's,
			// so the start and end entries stay distinct even though they share the same tags.
			get { return 8; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_EndDryContact"; }
		}

		public override string DefaultFormatString
		{
			get { return "NetVideo Activity: camera dry contact alarm ended on VideoEdge4.0 Video Camera '{0}'."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatBeginUserAlarm : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		public override int MessageId
		{
			get { return 9; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_BeginUserAlarm"; }
		}

		public override string DefaultFormatString
		{
			// The wording matches message 10 except for "started". The two keys need separate
			// resource entries so their translations stay distinct.
			get { return "NetVideo Activity: camera user alarm started on VideoEdge4.0 Video Camera '{0}'."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatEndUserAlarm : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		public override int MessageId
		{
			get { return 10; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_EndUserAlarm"; }
		}

		public override string DefaultFormatString
		{
			get { return "NetVideo Activity: camera user alarm ended on VideoEdge4.0 Video Camera '{0}'."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatRecorderStateNormal : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		public override int MessageId
		{
			// Ids 11 to 14 report status states. Unlike messages 1 to 10, their default texts put
			// the server name near the start of the sentence rather than at the end.
			get { return 11; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_RecorderStateNormal"; }
		}

		/// <summary>
		/// Here {0} is placed mid-sentence; translations of this key must keep exactly one
		/// placeholder for PrimaryObjectName.
		/// </summary>
		public override string DefaultFormatString
		{
			get { return "VideoEdge4 Server '{0}' recorder state normal."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatStorageStatusNormal : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		public override int MessageId
		{
			get { return 12; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_StorageStatusNormal"; }
		}

		/// <summary>
		/// The English text says "storage state" while the enum member and key say
		/// StorageStatusNormal. Only the FormatKey has to follow the enum name; the wording is free
		/// text.
		/// </summary>
		public override string DefaultFormatString
		{
			get { return "VideoEdge4 Server '{0}' storage state normal."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatProtectionStatusNone : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		public override int MessageId
		{
			get { return 13; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_ProtectionStatusNone"; }
		}

		public override string DefaultFormatString
		{
			get { return "VideoEdge4 Server '{0}' protection state normal."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	public class VE4DeviceActivityFormatProtectionStatusMonitor : NVR4DeviceActivityFormat
	{
		#region JournalLogTypeBase Overrides

		public override int MessageId
		{
			// 14 is the highest recorder format id. JournalLogDeviceStateCodes continues past it
			// with Connected = 15, Offline = 16 and Reconnecting = 17, and none of those three has
			// a format class alongside these.
			get { return 14; }
		}

		public override string FormatKey
		{
			get { return "VE4DeviceActivityFormatString_ProtectionStatusMonitor"; }
		}

		public override string DefaultFormatString
		{
			get { return "VideoEdge4 Server '{0}' protection status monitor."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Resource)
				}.ToArray();
			}
		}

		#endregion
	}

	#endregion

	#region SystemActivity

	#region SystemActivityFormat5540

	/// <summary>
	/// Driver start and stop entry. MessageId 5540 is shared with SystemErrorFormat5540; they are
	/// told apart by base class, SystemActivityFormat versus SystemErrorFormat.
	/// </summary>
	public class SystemActivityFormat5540 : SystemActivityFormat
	{
		#region JournalLogTypeBase Overrides

		/// <summary>
		/// This is the same value as SystemErrorFormat5540.MessageId and as the DriverActivity and
		/// DriverError enum values. The id alone therefore does not say which of the two journals
		/// an entry belongs to.
		/// </summary>
		public override int MessageId
		{
			get { return 5540; }
		}

		public override string FormatKey
		{
			// Unlike the recorder keys, this key ends in the numeric id rather than a member name.
			get { return "SystemActivityFormatString_5540"; }
		}

		/// <summary>
		/// For example, ActivityCode Started on node "SRV01" reads "VideoEdge4.0 Integration driver
		/// Started on computer 'SRV01'." once ActivityCode is translated.
		/// </summary>
		public override string DefaultFormatString
		{
			get { return "System Activity: VideoEdge4.0 Integration driver {0} on computer '{1}'."; }
		}

		/// <summary>
		/// Order matters: ActivityCode maps to {0} and Node to {1}; swapping the entries swaps the
		/// text.
		/// </summary>
		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			get
			{
				// Of these two tag names, only ActivityCode has a SystemActivityJournalTags
				// member; Node exists only as this string. As in the recorder formats, a new array
				// is built on each read.
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("ActivityCode", LogFormatTranslationOptions.Resource),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("Node", LogFormatTranslationOptions.None)
				}.ToArray();
			}
		}

		#endregion
	}

	#endregion

	#region SystemErrorFormat5540

	/// <summary>
	/// Driver error entry with the same 5540 id as the activity format; the three tags fill {0}
	/// activity, {1} error text and {2} computer.
	/// </summary>
	public class SystemErrorFormat5540 : SystemErrorFormat
	{
		#region JournalLogTypeBase Overrides

		/// <summary>
		/// This is kept equal to SystemErrorMessageFormats.DriverError = 5540, mirroring how the
		/// activity format matches DriverActivity.
		/// </summary>
		public override int MessageId
		{
			get { return 5540; }
		}

		public override string FormatKey
		{
			// The key shares the 5540 suffix with the activity key and differs only in its
			// SystemError prefix. That prefix keeps the two resource entries separate despite the
			// shared id.
			get { return "SystemErrorFormatString_5540"; }
		}

		public override string DefaultFormatString
		{
			// There are three placeholders for three tags. For example, if ActivityCode renders as
			// Start, ErrorMessage is "timeout" and Node is "SRV01", the text reads "VideoEdge4.0
			// Integration driver Start error: timeout on computer 'SRV01'.".
			// JournalLogSystemErrorCodes spells that member Start, while the activity codes use
			// Started.
			get { return "VideoEdge4.0 Integration driver {0} error: {1} on computer '{2}'."; }
		}

		public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
		{
			// ErrorMessage and Node are marked None and ActivityCode is marked Resource. Only the
			// code tag is flagged for resource lookup, so the error text and computer name carry
			// whatever value was stored.
			get
			{
				// ActivityCode uses TranslateAndDecrypt here, while the activity format uses plain
				// Translate; a change to either option changes how the stored code is rendered.
				return new List<LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData>()
				{
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("ActivityCode", LogFormatTranslationOptions.Resource),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("ErrorMessage", LogFormatTranslationOptions.None),
					new LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData("Node", LogFormatTranslationOptions.None)
				}.ToArray();
			}
		}

		#endregion
	}

	#endregion

	#endregion
}
