namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Common image states shared by all client components.
	/// </summary>
	public enum CommonImageState
	{
		/// <summary>
		/// The object is offline, or its state is not known: the object monitor's value when the
		/// server is disconnected and when the object has no monitor state yet.
		/// </summary>
		Offline = -1,

		/// <summary>
		/// The object is disabled.
		/// </summary>
		Disabled = -2,

		/// <summary>
		/// The object is held offline (074's video servers).
		/// </summary>
		OfflineHold = -5,

		/// <summary>
		/// The object is held on test (074's video servers).
		/// </summary>
		OntestHold = -6,

		/// <summary>
		/// The object is not registered (066's application servers, 107's doors).
		/// </summary>
		NotRegistered = -7,

		/// <summary>
		/// The object's state is not valid (107's doors).
		/// </summary>
		ImageStateNotValid = -8,

		/// <summary>
		/// The operator has no privilege to see the object (066's manual actions).
		/// </summary>
		NoPrivilegeToSee = -9,

		/// <summary>
		/// Communication with the object failed (066's application servers).
		/// </summary>
		CommunicationError = -10,
        /// <summary>
        /// The following states are read by 107's hardware components (controllers, inputs,
        /// outputs, readers) when a monitor state number is not one of their own.
        /// </summary>
        ControllerOffline = -12,
        SupervisedNotPresent = -13,
        ControllerNotEnabled = -14,
        ModuleObjectError = -15,
        NotApplicable = -16,
        NotPolled = -17,
        BadState = -18,
        Missing = -19,
        Exclamation = -20,
        FailedMaterialised = -21,

	}
}
