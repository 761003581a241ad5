/*
 * Defines the manual-action journal vocabulary: tag-name constants shared by the numbered
 * ManualActionFormat subclasses, the action codes and state codes a manual action can carry, and
 * the attribute that ties each action code to a format id.
 * ManualActionActivity.ManualActionJournal reads that attribute from every JournalLogActionCode
 * field by reflection and keys the result by the member's name. So
 * GetManualActionFormat("Scheduled") returns 3, the same number ManualActionFormat3 reports as its
 * MessageId. Because the key is the member name rather than its numeric value, renaming a member
 * changes its lookup while renumbering it does not.
 */
using System;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
  /// <summary>
  /// Format definitions for the JournalLogManualAction.
  /// </summary>
  public class ManualActionFormat : MessageFormatBase
  {   
    /// <summary>
    /// Tag names passed as the first argument of FormatTagData in the format subclasses. A
    /// subclass's MessageItemTags order, not these constants, decides which {n} placeholder each
    /// tag fills; for example, TAG_FromDateTime is {4} in both ManualActionFormat1 and
    /// ManualActionFormat3.
    /// </summary>
    public const string TAG_Operator = "Operator";
    public const string TAG_ActionCode = "ActionCode";
    public const string TAG_ObjectType = "ObjectType";
    public const string TAG_TargetObjectType = "TargetObjectType";
    public const string TAG_FromDateTime = "FromDateTime";
    public const string TAG_ToDateTime = "ToDateTime";
    public const string TAG_TargetStateCode = "TargetStateCode";
    public const string TAG_Instructions = "Instructions";
    public const string InDecoration = "In";
    public const string Name2 = "Name2";

    /// <summary>
    /// Lists the codes for the actions which can be manually performed.
    /// </summary>
    [Serializable]
    public enum JournalLogActionCode
    {
      /// <summary>
      /// Each member carries one format attribute. ManualActionJournal records a member only when
      /// it finds exactly one attribute, and GetManualActionFormat returns 0 for any name it has no
      /// entry for, so a member without the attribute behaves like one marked 0. GetFields also
      /// returns the enum's hidden value__ field, which has no attribute and so is skipped. Numeric
      /// values are explicit, so inserting a member does not shift the others; 19 is not assigned.
      /// </summary>
      [JournalLogManualActionCodeFormat(3)]
      Scheduled = 1,
      [JournalLogManualActionCodeFormat(1)]
      Activated = 2,
      [JournalLogManualActionCodeFormat(11)]
      Cancelled = 3,
      [JournalLogManualActionCodeFormat(1)]
      Deactivated = 4,
      [JournalLogManualActionCodeFormat(0)]
      Momentary = 5,
      [JournalLogManualActionCodeFormat(0)]
      Acknowledge = 6,
      [JournalLogManualActionCodeFormat(0)]
      ResetActions = 7,
      [JournalLogManualActionCodeFormat(0)]
      RejectActions = 8,
      [JournalLogManualActionCodeFormat(0)]
      RejectCancelActions = 9,
      [JournalLogManualActionCodeFormat(0)]
      MomentaryUnlock = 10,
      [JournalLogManualActionCodeFormat(1)]
      Lock = 11,
      [JournalLogManualActionCodeFormat(1)]
      Unlock = 12,
      [JournalLogManualActionCodeFormat(0)]
      Pulse = 13,
      [JournalLogManualActionCodeFormat(1)]
      Arm = 14,
      [JournalLogManualActionCodeFormat(1)]
      Disarm = 15,
      [JournalLogManualActionCodeFormat(1)]
      RequirePIN = 16,
      [JournalLogManualActionCodeFormat(1)]
      DisablePIN = 17,
      /// <summary>
      /// Inactivated and Deactivate use format 2, whose text adds a target state; Deactivated, a
      /// different member, uses format 1.
      /// </summary>
      [JournalLogManualActionCodeFormat(2)]
      Inactivated = 18,
      [JournalLogManualActionCodeFormat(1)]
      ControlledAccess = 20,
      [JournalLogManualActionCodeFormat(1)]
      UncontrolledAccess = 21,
      [JournalLogManualActionCodeFormat(2)]
      Deactivate = 22,
      [JournalLogManualActionCodeFormat(8)]
      GraceCard = 23,
      [JournalLogManualActionCodeFormat(9)]
      GraceAll = 24,
      [JournalLogManualActionCodeFormat(0)]
      ArmIntrusionZone = 25,
      [JournalLogManualActionCodeFormat(0)]
      DisarmIntrusionZone = 26,
      [JournalLogManualActionCodeFormat(0)]
      ForceArmIntrusionZone = 27,
      [JournalLogManualActionCodeFormat(0)]
      EnableKeypadCommand = 28,
      [JournalLogManualActionCodeFormat(0)]
      DisableKeypadCommand = 29,
      [JournalLogManualActionCodeFormat(0)]
      DeepReset = 30,
      [JournalLogManualActionCodeFormat(0)]
      Reset = 31,
      [JournalLogManualActionCodeFormat(0)]
      LockoutGracePerson = 32,
      [JournalLogManualActionCodeFormat(0)]
      SetCount = 33,
      [JournalLogManualActionCodeFormat(1)]
      SetPGroupCount = 34,
      [JournalLogManualActionCodeFormat(0)]
      SetEscortedVisitorCount = 35,
      [JournalLogManualActionCodeFormat(0)]
      SetEscortCount = 36,
      [JournalLogManualActionCodeFormat(0)]
      SetSupervisorCount = 37,
      [JournalLogManualActionCodeFormat(0)]
      SetSuperviseeCount = 38,
      [JournalLogManualActionCodeFormat(0)]
      ReturnToNormal = 39,
      [JournalLogManualActionCodeFormat(0)]
      ClearAreaCount = 40,
      [JournalLogManualActionCodeFormat(8)]
      ResetCard = 41,
      [JournalLogManualActionCodeFormat(0)]
      DemusterOneArea = 42,
      [JournalLogManualActionCodeFormat(0)]
      RemoveAllPersonnelFromArea = 43,
      [JournalLogManualActionCodeFormat(10)]
      Latch = 44,
      [JournalLogManualActionCodeFormat(10)]
      Unlatch = 45,
      [JournalLogManualActionCodeFormat(10)]
      Toggle = 46,
      [JournalLogManualActionCodeFormat(11)]
      Expired = 47,
      [JournalLogManualActionCodeFormat(0)]
      Clear = 48,
      [JournalLogManualActionCodeFormat(0)]
      AckAndClear = 49,
      [JournalLogManualActionCodeFormat(0)]
      StartGuardTour = 50,
      [JournalLogManualActionCodeFormat(0)]
      SuspendGuardTour = 51,
      [JournalLogManualActionCodeFormat(0)]
      ResumeGuardTour = 52,
      [JournalLogManualActionCodeFormat(0)]
      CancelGuardTour = 53,
	  [JournalLogManualActionCodeFormat(1)]
	  GraceCarpool = 54
	}

    /// <summary>
    /// Lists state codes associated with a manually performed action.
    /// </summary>
    [Serializable]
    public enum JournalLogManualActionStateCode
    {
      /// <summary>
      /// None is the zero default. The values are fixed by number and differ from
      /// JournalLogActionCode even where the names match (Activated is 2 there and 131073 here), so
      /// casting between the two enums yields a different member or none.
      /// </summary>
      None = 0,
      Activated = 131073,
      Cancelled = 196610,
      Deactivated = 262145,
      Momentary = 327680,
      Acknowledge = 393216,
      ResetActions = 458752,
      RejectActions = 524288,
      RejectCancelActions = 589824,
      MomentaryUnlock = 655360,
      Lock = 720897,
      Unlock = 786433,
      Pulse = 851968,
      Arm = 917505,
      Disarm = 983041,
      RequirePIN = 1048577,
      DisablePIN = 1114113,
      ISCUnlock = 1179648,
      ISCLock = 1245184,
      ISCMomentaryUnlock = 1310720,
      EntranceReaderEnabled = 1376256,
      EntranceReaderDisabled = 1441792,
      ExitReaderEnabled = 1507328,
      ExitReaderDisabled = 1572864,
      RexEnabled = 1638400,
      RexDisabled = 1703936,
      ArmInput = 1769472,
      DisarmInput = 1835008,
      ActivateOutput = 1900544,
      DeactivateOutput = 1966080,
      ActivateOutputMomentary = 2031616,
      SlowFlashOutput = 2097152,
      FastFlashOutput = 2162688,
      FastFlashOutputMomentary = 2228224,
      SlowFlashOutputMomentary = 2293760,
      ControllerConfigurationDownload = 2359296,
      FullPersonnelDownload = 2424832,
      IncrementalPersonnelDownload = 2490368,
      FullControllerDownload = 2555904,
      ResetComm = 2621440,
      Unshunted = 2686976,
      Shunted = 2752512,
      EnableKeypadCommand = 2818048,
      DisableKeypadCommand = 2883584,
    }


  }

  /// <summary>
  /// Restricted to a single use on a field and not inherited; ManualActionJournal relies on this
  /// when it requires attributes.Length to be exactly 1 before reading Format.
  /// </summary>
  [AttributeUsage(AttributeTargets.Field, Inherited=false, AllowMultiple=false)]
  public class JournalLogManualActionCodeFormatAttribute : Attribute
  {
	  private int _format;

	  /// <summary>
	  /// The embeded journal log format id information.
	  /// </summary>
	  public int Format
	  {
		  get { return _format; }
	  }

	  /// <summary>
	  /// Accepts any integer without a range check; the value is stored once and exposed read-only
	  /// through Format.
	  /// </summary>
	  public JournalLogManualActionCodeFormatAttribute(int format)
	  {
		  _format = format;
	  }
  }
}
