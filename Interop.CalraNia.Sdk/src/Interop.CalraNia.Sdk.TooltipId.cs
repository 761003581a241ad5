/*
 * Declares a COM-visible integer enumeration that gives each named button, combo box or edit box
 * its own tooltip identifier. The enum carries a fixed GUID, and every member has an explicit
 * value, so both the type and its numbers stay the same wherever the enum crosses interop.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    /// <summary>
    /// This attribute fixes the type's identity for COM, so changing it would break clients that
    /// stored the old GUID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F821A1D2-80AC-4DE9-85BB-41848CCA8E55")]
	public enum TooltipId {
        /// <summary>
        /// Values run without gaps from 100 to 166, one per member, so the zero-based position n
        /// has the value 100 + n; for example, the last member is at position 66 and 100 + 66 =
        /// 166. Callers see only these numbers, so existing values must not change, and a new
        /// member needs the next unused number, 167.
        /// </summary>
        TooltipId_AutoFocusButton = 100,
		TooltipId_CloseButton = 101,
		TooltipId_ConfigMenuButton = 102,
		TooltipId_FlipButton = 103,
		TooltipId_IrisRestoreButton = 104,
		TooltipId_MinusButton = 105,
		TooltipId_PatternButton = 106,
		TooltipId_EditSequence = 107,
		TooltipId_PlusButton = 108,
		TooltipId_PresetButton = 109,
		TooltipId_RepeatButton = 110,
		TooltipId_SaveButton = 111,
		TooltipId_SequenceButton = 112,
		TooltipId_SetPatternButton = 113,
		TooltipId_SetPresetButton = 114,
		TooltipId_UfoButton = 115,
		TooltipId_VPTZButton = 116,
		TooltipId_ZoomButton = 117,
		TooltipId_ZoomPlusButton = 118,
		TooltipId_ZoomMinusButton = 119,
		TooltipId_CameraUpButton = 120,
		TooltipId_CameraDownButton = 121,
		TooltipId_CameraLeftButton = 122,
		TooltipId_CameraRightButton = 123,
		TooltipId_CameraUpLeftButton = 124,
		TooltipId_CameraUpRightButton = 125,
		TooltipId_CameraDownLeftButton = 126,
		TooltipId_CameraDownRightButton = 127,
		TooltipId_IrisPlusButton = 128,
		TooltipId_IrisMinusButton = 129,
		TooltipId_FocusPlusButton = 130,
		TooltipId_FocusMinusButton = 131,
		TooltipId_SelectPresetComboBox = 132,
		TooltipId_RunPresetButton = 133,
		TooltipId_PresetCloseButton = 134,
		TooltipId_RunSequenceButton = 135,
		TooltipId_AddSequenceButton = 136,
		TooltipId_RemoveSequenceButton = 137,
		TooltipId_SequenceCloseButton = 138,
		TooltipId_PatternRepeatButton = 139,
		TooltipId_PatternEditButton = 140,
		TooltipId_PatternRunButton = 141,
		TooltipId_PatternCloseButton = 142,
		TooltipId_PatternDefinitionStartButton = 143,
		TooltipId_PatternDefinitionEndButton = 144,
		TooltipId_PatternDefinitionCloseButton = 145,
		TooltipId_AddPresetButton = 146,
		TooltipId_RemovePresetButton = 147,
		TooltipId_AddPatternButton = 148,
		TooltipId_RemovePatternButton = 149,
		TooltipId_AddSequenceDefinitionButton = 150,
		TooltipId_RemoveSequenceDefinitionButton = 151,
		TooltipId_SelectSequenceDefinitionPositionComboBox = 152,
		TooltipId_SelectSequenceDefinitionPresetComboBox = 153,
		TooltipId_SelectSequenceDwellTimeEditBox = 154,
		TooltipId_SaveSequenceDefinitionButton = 155,
		TooltipId_SequenceDefinitionCloseButton = 156,
		TooltipId_SelectSequenceComboBox = 157,
		TooltipId_SelectPatternComboBox = 158,
		TooltipId_ResetZoomButton = 159,
		TooltipId_TogglePipButton = 160,
		TooltipId_MovePipButton = 161,
		TooltipId_PresetResetZoomButton = 162,
		/// <summary>
		/// The four numbered preset buttons take 163 to 166 rather than sitting beside
		/// TooltipId_PresetButton at 109, so related controls are not grouped by numeric range.
		/// </summary>
		TooltipId_PresetButton1 = 163,
		TooltipId_PresetButton2 = 164,
		TooltipId_PresetButton3 = 165,
		TooltipId_PresetButton4 = 166,
	}
}
