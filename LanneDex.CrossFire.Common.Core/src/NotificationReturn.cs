/*
 * Declares the notification return kinds as a data-contract enum. It is a plain enumeration, not a
 * set of flags, so each member holds one distinct integer from -1 through 55, and OR-ing members
 * gives no meaningful value. Each member carries EnumMember without an explicit Value, so the data
 * contract serializer writes the member name: renaming a member changes what is exchanged, while
 * renumbering does not.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// NotificationReturn
	/// </summary>
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	public enum NotificationReturn
	{
		/// <summary>
		/// Unknown
		/// </summary>
		[EnumMember()]
		Unknown = -1,
		/// <summary>
		/// Actual
		/// </summary>
		[EnumMember()]
		Actual = 0,
		/// <summary>
		/// NotificationObject
		/// </summary>
		[EnumMember()]
		NotificationObject = 1,
		/// <summary>
		/// Optimized
		/// </summary>
		[EnumMember()]
		Optimized = 2,
		/// <summary>
		/// WebNotificationObject
		/// </summary>
		[EnumMember()]
		WebNotificationObject = 3,
		/// <summary>
		/// None is 4, not zero, so a default or uninitialized value of this type reads as Actual.
		/// </summary>
		[EnumMember()]
		None = 4,
		[EnumMember()]
		Tx = 5,
		[EnumMember()]
		RetrieveProperties = 6,
		[EnumMember()]
		NotificationWithProperties = 7,
		[EnumMember()]
		CrossFireGetChangedProperties = 8,
		[EnumMember()]
		OptimizedNoConfirm = 9,
        // members used by callers across the parts, added after the original ones
        [EnumMember()] DataRetrieved = 10,
        [EnumMember()] Delegate = 11,
        [EnumMember()] UpdatedObjects = 12,
        /// <summary>
        /// Async (13) and Asynchronous (18) are separate values, as are Sync (25) and Synchronous
        /// (35), and Immediate (21) and ImmediateNotification (27). A check for one never matches
        /// the other.
        /// </summary>
        [EnumMember()] Async = 13,
        [EnumMember()] Multiple = 14,
        [EnumMember()] SentOnce = 15,
        [EnumMember()] ReturnEvenIfChanged = 16,
        [EnumMember()] ReturnImmediately = 17,
        [EnumMember()] Asynchronous = 18,
        [EnumMember()] HandlerGetsUnfilteredDataAsync = 19,
        [EnumMember()] HandlerGetsFullData = 20,
        [EnumMember()] Immediate = 21,
        [EnumMember()] Object = 22,
        [EnumMember()] Type = 23,
        [EnumMember()] VisibilityOnly = 24,
        [EnumMember()] Sync = 25,
        [EnumMember()] AnyClients = 26,
        [EnumMember()] ImmediateNotification = 27,
        [EnumMember()] NotifyOnlyApplicationServer = 28,
        [EnumMember()] ReadingComplete = 29,
        [EnumMember()] NotifyWithChangeObject = 30,
        [EnumMember()] NotifyClientAndCallbacks = 31,
        /// <summary>
        /// All is the single value 32, not a union of the members above.
        /// </summary>
        [EnumMember()] All = 32,
        [EnumMember()] ReturnAfterAllCallbacks = 33,
        [EnumMember()] SentToClient = 34,
        [EnumMember()] Synchronous = 35,
        [EnumMember()] NotificationReturnObject = 36,
        [EnumMember()] KeepExistingArguments = 37,
        [EnumMember()] FaultClientOnly = 38,
        [EnumMember()] Normal = 39,
        [EnumMember()] NoResponse = 40,
        [EnumMember()] TopOfTransactionStack = 41,
        [EnumMember()] AttributedAssociation = 42,
        [EnumMember()] NotifyWithInvokedFields = 43,
        [EnumMember()] Queued = 44,
        [EnumMember()] ObjectID = 45,
        [EnumMember()] DataServiceObjectProxy = 46,
        [EnumMember()] SyncedProperties = 47,
        [EnumMember()] Customer = 48,
        [EnumMember()] Message = 49,
        [EnumMember()] Trim = 50,
        [EnumMember()] DeltaObject = 51,
        [EnumMember()] CompleteTagCollection = 52,
        [EnumMember()] DataServiceObject = 53,
        [EnumMember()] ObjectKeyWithFilteredChanges = 54,
        /// <summary>
        /// Values run without gaps up to 55, so the next free value is 56.
        /// </summary>
        [EnumMember()] DataObject = 55,
    }
}
