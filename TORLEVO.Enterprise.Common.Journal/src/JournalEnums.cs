using System;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
  /// <summary>
  /// Enumeration for the actions the Journal can contain
  /// </summary>
  [DataContract(Namespace = "TORLEVO.Enterprise.Common.Journal")]
  public enum JournalMessageActionType
  {
    /// <summary>
    /// Action start
    /// </summary>
    [EnumMember]
    Begin,
    /// <summary>
    /// Action end
    /// </summary>
    [EnumMember]
    End,
    /// <summary>
    /// None (results equivalent to Begin)
    /// </summary>
    [EnumMember]
    None
  }

  /// <summary>
  /// Enumeration for the result the Journal can contain. Use to identify the stage an action is at.
  /// </summary>
  [DataContract(Namespace = "TORLEVO.Enterprise.Common.Journal")]
  public enum JournalResult
  {
    /// <summary>
    /// Unknown result.
    /// </summary>
    [EnumMember]
    Unknown = -1,
    /// <summary>
    /// Sucess
    /// </summary>
    [EnumMember]
    Success = 0,
    /// <summary>
    /// Failed
    /// </summary>
    [EnumMember]
    Failed = 1,
    /// <summary>
    /// Executing.
    /// </summary>
    [EnumMember]
    Executing = 2
  }

  /// <summary>
  /// Enumeration for the log message types
  /// </summary>
  [DataContract(Namespace = "TORLEVO.Enterprise.Common.Journal")]
  [Flags]
  public enum JournalMessageSystemType : byte
  {
    /// <summary>
    /// None defined
    /// </summary>
    [EnumMember]
    None = 0,
    /// <summary>
    /// Victor
    /// </summary>
    [EnumMember]
    victor = 1,
    /// <summary>
    /// CCure
    /// </summary>
    [EnumMember]
    CCure = 2,
    [EnumMember]
    IntersiteFormatted = 4,
    [EnumMember]
    SystemActivity = 8
  }


  /// <summary>
  /// Identify which enum is being checked.
  /// </summary>
  public enum JournalLogOperatorLoginCode
  {
    /// <summary>
    /// Ordinal values run from 0 to 3 in this order: LoggedIn, LoginAttemptRejected, LoggedOut,
    /// Disconnected. The StateCode values documented on JournalXmlTagOperatorLogin use a different
    /// numbering (disconnected = 0, logged_in = 2), so a StateCode cannot be cast straight to this
    /// enum, and the members must not be reordered if any code relies on that cast.
    /// </summary>
    LoggedIn,
    /// <summary>
    /// LoginAttemptRejected has the value 1, which is the same number StateCode uses for
    /// login_rejected, but the other members do not line up with StateCode.
    /// </summary>
    LoginAttemptRejected,
    /// <summary>
    /// LoggedOut has the value 2, while StateCode uses 2 for logged_in.
    /// </summary>
    LoggedOut,
    /// <summary>
    /// Disconnected has the value 3, while StateCode uses 0 for disconnected.
    /// </summary>
    Disconnected
  }


  /// <summary>
  /// Journal messages related to General Purpose Main Interface
  /// </summary>
  public enum JournalLogGeneralPurposeInterfaceInfoCode
  {
    /// <summary>
    /// GP component has started
    /// </summary>
    GeneralPurposeInterfaceStarted,
    /// <summary>
    /// GP component has stopped
    /// </summary>
    GeneralPurposeInterfaceStopped,
    /// <summary>
    /// GP Interface Device has responded
    /// </summary>
    GeneralPurposeDeviceCommunicationRestored,
    /// <summary>
    /// GP Interface Device has NOT responded
    /// </summary>
    GeneralPurposeDeviceCommunicationFailure,
    /// <summary>
    /// GP Interface has received a message which the component could not parse
    /// </summary>
    GeneralPurposeDeviceUnkownMessage,
    /// <summary>
    /// GP Interface could not open serial port to device
    /// </summary>
    GeneralPurposeDeviceOpenPortFailure,
    /// <summary>
    /// GP Interface has established serial port communications.
    /// </summary>
    GeneralPurposeDeviceOpenPortOkay,
    /// <summary>
    /// Monitoring Point status 1 went from Inactive to Active
    /// </summary>
    GeneralPurposeMonitoringPointStatus1Active,
    /// <summary>
    /// GP Monitoring Point status 1 went from Active to Inactive
    /// </summary>
    GeneralPurposeMonitoringPointStatus1Inactive,
    /// <summary>
    /// Monitoring Point status 2 went from Inactive to Active
    /// </summary>
    GeneralPurposeMonitoringPointStatus2Active,
    /// <summary>
    /// GP Monitoring Point status 2 went from Active to Inactive
    /// </summary>
    GeneralPurposeMonitoringPointStatus2Inactive,
    /// <summary>
    /// GP Monitoring Point status 3 went from Inactive to Active
    /// </summary>
    GeneralPurposeMonitoringPointStatus3Active,
    /// <summary>
    /// GP Monitoring Point status 3 went from Active to Inactive
    /// </summary>
    GeneralPurposeMonitoringPointStatus3Inactive,
    /// <summary>
    /// GP Monitoring Point status 4 went from Inactive to Active
    /// </summary>
    GeneralPurposeMonitoringPointStatus4Active,
    /// <summary>
    /// GP Monitoring Point status 4 went from Active to Inactive
    /// </summary>
    GeneralPurposeMonitoringPointStatus4Inactive,
    /// <summary>
    /// GP Monitoring Point status 5 went from Inactive to Active
    /// </summary>
    GeneralPurposeMonitoringPointStatus5Active,
    /// <summary>
    /// GP Monitoring Point status 5 went from Active to Inactive
    /// </summary>
    GeneralPurposeMonitoringPointStatus5Inactive
  }

  /// <summary>
  /// Enumeration for Operator Login XML nodes.
  /// </summary>
  public enum JournalXmlTagOperatorLogin
  {
    /// <summary>
    /// State code. Value may be 
    ///   disconnected = 0
    ///   login_rejected = 1
    ///   logged_in = 2
    ///   logged_out = 3
    /// </summary>
    StateCode,
    /// <summary>
    /// Node name (Volume name).
    /// </summary>
    NodeName,
    /// <summary>
    /// Windows Credential (domain\user)
    /// </summary>
    WindowsCredential,
    /// <summary>
    /// Login state change code.
    /// </summary>
    LoginCode,
    /// <summary>
    /// Application used to login.
    /// </summary>
    ApplicationName
  }


  /// <summary>
  /// Server component status results
  /// </summary>
  [DataContract(Namespace = "TORLEVO.Enterprise.Common.Journal")]
  public enum ServerComponentStatusChange
  {
    /// <summary>
    /// Server component started
    /// </summary>
    [EnumMember]
    Started,
    /// <summary>
    /// Server component stopped
    /// </summary>
    [EnumMember]
    Stopped,
    /// <summary>
    /// Server component failed to start
    /// </summary>
    [EnumMember]
    Failed
  }
}
