namespace LanneDex.CrossFire.Common.Objects.Properties
{
    internal partial class Resources
    {
        internal static string GroupPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupPartitionIDToolTipText), resourceCulture);
            }
        }

        internal static string GroupProtectedMaskTextBoxFormat
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupProtectedMaskTextBoxFormat), resourceCulture);
            }
        }

        internal static string GroupProtectedToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupProtectedToolTipText), resourceCulture);
            }
        }

        internal static string GroupRule
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupRule), resourceCulture);
            }
        }

        internal static string GroupRuleNoRule
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupRuleNoRule), resourceCulture);
            }
        }

        internal static string GroupRuleString
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupRuleString), resourceCulture);
            }
        }

        internal static string GroupRuleToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupRuleToolTipText), resourceCulture);
            }
        }

        internal static string Groups
        {
            get
            {
                return ResourceManager.GetString(nameof(Groups), resourceCulture);
            }
        }

        internal static string GroupsCannotContainGroups
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupsCannotContainGroups), resourceCulture);
            }
        }

        internal static string GroupTargetTypeNotAllowed
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupTargetTypeNotAllowed), resourceCulture);
            }
        }

        internal static string GroupTemplateHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupTemplateHelpKeyword), resourceCulture);
            }
        }

        internal static string GroupTemplateHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupTemplateHelpText), resourceCulture);
            }
        }

        internal static string GroupTemplateMaskTextBoxFormat
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupTemplateMaskTextBoxFormat), resourceCulture);
            }
        }

        internal static string GroupTemplateToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupTemplateToolTipText), resourceCulture);
            }
        }

        internal static string GroupType
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupType), resourceCulture);
            }
        }

        internal static string GroupTypeFormat
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupTypeFormat), resourceCulture);
            }
        }

        internal static string GroupTypeObject
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupTypeObject), resourceCulture);
            }
        }

        internal static string GroupValidationNoMamberType
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupValidationNoMamberType), resourceCulture);
            }
        }

        internal static string GroupValidationNoType
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupValidationNoType), resourceCulture);
            }
        }

        internal static string GroupValidationRuleCannotBeChanged
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupValidationRuleCannotBeChanged), resourceCulture);
            }
        }

        internal static string GroupValidationSpecialTypeObjects
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupValidationSpecialTypeObjects), resourceCulture);
            }
        }

        internal static string GroupValidationUnknownMamberType
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupValidationUnknownMamberType), resourceCulture);
            }
        }

        internal static string GroupValidationWrongMamberType
        {
            get
            {
                return ResourceManager.GetString(nameof(GroupValidationWrongMamberType), resourceCulture);
            }
        }

        internal static string GUID
        {
            get
            {
                return ResourceManager.GetString(nameof(GUID), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_ApcController
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_ApcController), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_Clearance
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_Clearance), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_ClearanceItem
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_ClearanceItem), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_Credential
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_Credential), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_Door
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_Door), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_DoorGroup
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_DoorGroup), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_DoorGroupMember
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_DoorGroupMember), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_Elevator
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_Elevator), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_ElevatorGroup
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_ElevatorGroup), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_ElevatorGroupMember
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_ElevatorGroupMember), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_ISCController
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_ISCController), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_IStarController
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_IStarController), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_Personnel
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_Personnel), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_PersonnelClearancePair
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_PersonnelClearancePair), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_Reader
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_Reader), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_ScheduleItem
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_ScheduleItem), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_SystemVariables
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_SystemVariables), resourceCulture);
            }
        }

        internal static string HardwareAuditClassTypes_Unknown
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditClassTypes_Unknown), resourceCulture);
            }
        }

        internal static string HardwareAuditDescription
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditDescription), resourceCulture);
            }
        }

        internal static string HardwareAuditEditIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditEditIDToolTipText), resourceCulture);
            }
        }

        internal static string HardwareAuditEditOperationToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditEditOperationToolTipText), resourceCulture);
            }
        }

        internal static string HardwareAuditEditTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditEditTypeToolTipText), resourceCulture);
            }
        }

        internal static string HardwareAuditIntDataToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditIntDataToolTipText), resourceCulture);
            }
        }

        internal static string HardwareAuditObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditObjectIDToolTipText), resourceCulture);
            }
        }

        internal static string HardwareAuditReferenceObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditReferenceObjectIDToolTipText), resourceCulture);
            }
        }

        internal static string HardwareAuditReferenceObjectTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditReferenceObjectTypeToolTipText), resourceCulture);
            }
        }

        internal static string HardwareAuditServerUTCToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditServerUTCToolTipText), resourceCulture);
            }
        }

        internal static string HardwareAuditStringDataToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditStringDataToolTipText), resourceCulture);
            }
        }

        internal static string HardwareAuditTimer
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareAuditTimer), resourceCulture);
            }
        }

        internal static string HardwareDriver
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareDriver), resourceCulture);
            }
        }

        internal static string HardwareDriverDescription
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareDriverDescription), resourceCulture);
            }
        }

        internal static string HardwareDriverDriverStatusTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareDriverDriverStatusTimeToolTipText), resourceCulture);
            }
        }

        internal static string HardwareDriverDriverStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareDriverDriverStatusToolTipText), resourceCulture);
            }
        }

        internal static string HardwareDriverDriverTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareDriverDriverTypeToolTipText), resourceCulture);
            }
        }

        internal static string HardwareDriverDriverXmlDataToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareDriverDriverXmlDataToolTipText), resourceCulture);
            }
        }

        internal static string HardwareDriverObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareDriverObjectIDToolTipText), resourceCulture);
            }
        }

        internal static string HardwareFolder
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolder), resourceCulture);
            }
        }

        internal static string HardwareFolderDescription
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderDescription), resourceCulture);
            }
        }

        internal static string HardwareFolderDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderDescriptionToolTipText), resourceCulture);
            }
        }

        internal static string HardwareFolderEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderEnabledToolTipText), resourceCulture);
            }
        }

        internal static string HardwareFolderGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderGUIDToolTipText), resourceCulture);
            }
        }

        internal static string HardwareFolderLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderLastModifiedByIDToolTipText), resourceCulture);
            }
        }

        internal static string HardwareFolderLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderLastModifiedTimeToolTipText), resourceCulture);
            }
        }

        internal static string HardwareFolderNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderNameHelpKeyword), resourceCulture);
            }
        }

        internal static string HardwareFolderNameHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderNameHelpText), resourceCulture);
            }
        }

        internal static string HardwareFolderNameToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderNameToolTipText), resourceCulture);
            }
        }

        internal static string HardwareFolderNoFound
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderNoFound), resourceCulture);
            }
        }

        internal static string HardwareFolderNotFound
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderNotFound), resourceCulture);
            }
        }

        internal static string HardwareFolderObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderObjectIDToolTipText), resourceCulture);
            }
        }

        internal static string HardwareFolderObjectKey
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderObjectKey), resourceCulture);
            }
        }

        internal static string HardwareFolderPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderPartitionIDToolTipText), resourceCulture);
            }
        }

        internal static string HardwareFolderProtectedToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderProtectedToolTipText), resourceCulture);
            }
        }

        internal static string HardwareFolderTemplateToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareFolderTemplateToolTipText), resourceCulture);
            }
        }

        internal static string HardwareStatus
        {
            get
            {
                return ResourceManager.GetString(nameof(HardwareStatus), resourceCulture);
            }
        }

        internal static string Height
        {
            get
            {
                return ResourceManager.GetString(nameof(Height), resourceCulture);
            }
        }

        internal static string HideWhenInactive
        {
            get
            {
                return ResourceManager.GetString(nameof(HideWhenInactive), resourceCulture);
            }
        }

        internal static string HighActivity
        {
            get
            {
                return ResourceManager.GetString(nameof(HighActivity), resourceCulture);
            }
        }

        internal static string HighActivityToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HighActivityToolTipText), resourceCulture);
            }
        }

        internal static string HighLightQualifier
        {
            get
            {
                return ResourceManager.GetString(nameof(HighLightQualifier), resourceCulture);
            }
        }

        internal static string HMAC
        {
            get
            {
                return ResourceManager.GetString(nameof(HMAC), resourceCulture);
            }
        }

        internal static string Holiday
        {
            get
            {
                return ResourceManager.GetString(nameof(Holiday), resourceCulture);
            }
        }

        internal static string HolidayActive
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayActive), resourceCulture);
            }
        }

        internal static string HolidayActiveHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayActiveHelpKeyword), resourceCulture);
            }
        }

        internal static string HolidayActiveHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayActiveHelpText), resourceCulture);
            }
        }

        internal static string HolidayActiveToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayActiveToolTipText), resourceCulture);
            }
        }

        internal static string HolidayAprilToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayAprilToolTipText), resourceCulture);
            }
        }

        internal static string HolidayAugustToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayAugustToolTipText), resourceCulture);
            }
        }

        internal static string HolidayDayOccurenceToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDayOccurenceToolTipText), resourceCulture);
            }
        }

        internal static string HolidayDayOccurrence
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDayOccurrence), resourceCulture);
            }
        }

        internal static string HolidayDayOfMonth
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDayOfMonth), resourceCulture);
            }
        }

        internal static string HolidayDayOfMonthToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDayOfMonthToolTipText), resourceCulture);
            }
        }

        internal static string HolidayDecemberToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDecemberToolTipText), resourceCulture);
            }
        }

        internal static string HolidayDescription
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDescription), resourceCulture);
            }
        }

        internal static string HolidayDescriptionHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDescriptionHelpKeyword), resourceCulture);
            }
        }

        internal static string HolidayDescriptionHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDescriptionHelpText), resourceCulture);
            }
        }

        internal static string HolidayDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDescriptionToolTipText), resourceCulture);
            }
        }

        internal static string HolidayDurationHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDurationHelpKeyword), resourceCulture);
            }
        }

        internal static string HolidayDurationHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDurationHelpText), resourceCulture);
            }
        }

        internal static string HolidayDurationToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayDurationToolTipText), resourceCulture);
            }
        }

        internal static string HolidayEndHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayEndHelpKeyword), resourceCulture);
            }
        }

        internal static string HolidayEndHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayEndHelpText), resourceCulture);
            }
        }

        internal static string HolidayEndToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayEndToolTipText), resourceCulture);
            }
        }

        internal static string HolidayFebruaryToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayFebruaryToolTipText), resourceCulture);
            }
        }

        internal static string HolidayFridayToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayFridayToolTipText), resourceCulture);
            }
        }

        internal static string HolidayGroupDeleteNoPrivilegesForAssociatedSchedules
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayGroupDeleteNoPrivilegesForAssociatedSchedules), resourceCulture);
            }
        }

        internal static string HolidayGroupId
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayGroupId), resourceCulture);
            }
        }

        internal static string HolidayGroupKey
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayGroupKey), resourceCulture);
            }
        }

        internal static string HolidayGroupMaxNumber
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayGroupMaxNumber), resourceCulture);
            }
        }

        internal static string HolidayGroupObjectKey
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayGroupObjectKey), resourceCulture);
            }
        }

        internal static string HolidayJanuaryToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayJanuaryToolTipText), resourceCulture);
            }
        }

        internal static string HolidayJulyToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayJulyToolTipText), resourceCulture);
            }
        }

        internal static string HolidayJuneToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayJuneToolTipText), resourceCulture);
            }
        }

        internal static string HolidayMarchToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayMarchToolTipText), resourceCulture);
            }
        }

        internal static string HolidayMayToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayMayToolTipText), resourceCulture);
            }
        }

        internal static string HolidayMondayToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayMondayToolTipText), resourceCulture);
            }
        }

        internal static string HolidayNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayNameHelpKeyword), resourceCulture);
            }
        }

        internal static string HolidayNameHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayNameHelpText), resourceCulture);
            }
        }

        internal static string HolidayNameToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayNameToolTipText), resourceCulture);
            }
        }

        internal static string HolidayNovemberToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayNovemberToolTipText), resourceCulture);
            }
        }

        internal static string HolidayOctoberToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayOctoberToolTipText), resourceCulture);
            }
        }

        internal static string HolidayOneMonthAllowed
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayOneMonthAllowed), resourceCulture);
            }
        }

        internal static string HolidayRecurrencePattern_DayOccurrence
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrencePattern_DayOccurrence), resourceCulture);
            }
        }

        internal static string HolidayRecurrencePattern_DayOfMonth
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrencePattern_DayOfMonth), resourceCulture);
            }
        }

        internal static string HolidayRecurrencePattern_Unknown
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrencePattern_Unknown), resourceCulture);
            }
        }

        internal static string HolidayRecurrencePatternHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrencePatternHelpKeyword), resourceCulture);
            }
        }

        internal static string HolidayRecurrencePatternHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrencePatternHelpText), resourceCulture);
            }
        }

        internal static string HolidayRecurrencePatternToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrencePatternToolTipText), resourceCulture);
            }
        }

        internal static string HolidayRecurrenceTypeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrenceTypeHelpKeyword), resourceCulture);
            }
        }

        internal static string HolidayRecurrenceTypeHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrenceTypeHelpText), resourceCulture);
            }
        }

        internal static string HolidayRecurrenceTypes_MonthlyYearly
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrenceTypes_MonthlyYearly), resourceCulture);
            }
        }

        internal static string HolidayRecurrenceTypes_NonRecurring
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrenceTypes_NonRecurring), resourceCulture);
            }
        }

        internal static string HolidayRecurrenceTypes_Unknown
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrenceTypes_Unknown), resourceCulture);
            }
        }

        internal static string HolidayRecurrenceTypes_Weekly
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrenceTypes_Weekly), resourceCulture);
            }
        }

        internal static string HolidayRecurrenceTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayRecurrenceTypeToolTipText), resourceCulture);
            }
        }

        internal static string HolidaySaturdayToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidaySaturdayToolTipText), resourceCulture);
            }
        }

        internal static string HolidaySeptemberToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidaySeptemberToolTipText), resourceCulture);
            }
        }

        internal static string HolidayStartHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayStartHelpKeyword), resourceCulture);
            }
        }

        internal static string HolidayStartHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayStartHelpText), resourceCulture);
            }
        }

        internal static string HolidayStartToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayStartToolTipText), resourceCulture);
            }
        }

        internal static string HolidaySundayToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidaySundayToolTipText), resourceCulture);
            }
        }

        internal static string HolidayThursdayToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayThursdayToolTipText), resourceCulture);
            }
        }

        internal static string HolidayTuesdayToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayTuesdayToolTipText), resourceCulture);
            }
        }

        internal static string HolidayWednesdayToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HolidayWednesdayToolTipText), resourceCulture);
            }
        }

        internal static string HourlyScheduleType
        {
            get
            {
                return ResourceManager.GetString(nameof(HourlyScheduleType), resourceCulture);
            }
        }

        internal static string HourlyScheduleTypes_Daily
        {
            get
            {
                return ResourceManager.GetString(nameof(HourlyScheduleTypes_Daily), resourceCulture);
            }
        }

        internal static string HourlyScheduleTypes_Unknown
        {
            get
            {
                return ResourceManager.GetString(nameof(HourlyScheduleTypes_Unknown), resourceCulture);
            }
        }

        internal static string HourlyScheduleTypes_Weekday
        {
            get
            {
                return ResourceManager.GetString(nameof(HourlyScheduleTypes_Weekday), resourceCulture);
            }
        }

        internal static string HourlyScheduleTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(HourlyScheduleTypeToolTipText), resourceCulture);
            }
        }

        internal static string IconAlertStatus
        {
            get
            {
                return ResourceManager.GetString(nameof(IconAlertStatus), resourceCulture);
            }
        }

        internal static string IconImageStates
        {
            get
            {
                return ResourceManager.GetString(nameof(IconImageStates), resourceCulture);
            }
        }

        internal static string Identifier
        {
            get
            {
                return ResourceManager.GetString(nameof(Identifier), resourceCulture);
            }
        }

        internal static string Image
        {
            get
            {
                return ResourceManager.GetString(nameof(Image), resourceCulture);
            }
        }

        internal static string ImageID
        {
            get
            {
                return ResourceManager.GetString(nameof(ImageID), resourceCulture);
            }
        }

        internal static string ImagesDescription
        {
            get
            {
                return ResourceManager.GetString(nameof(ImagesDescription), resourceCulture);
            }
        }

        internal static string ImagesPrimaryHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(ImagesPrimaryHelpKeyword), resourceCulture);
            }
        }

        internal static string ImagesPrimaryHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImagesPrimaryHelpText), resourceCulture);
            }
        }

        internal static string ImagesPrimaryToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImagesPrimaryToolTipText), resourceCulture);
            }
        }

        internal static string Import
        {
            get
            {
                return ResourceManager.GetString(nameof(Import), resourceCulture);
            }
        }

        internal static string ImportAddTimeStampInRejectedAndLogToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportAddTimeStampInRejectedAndLogToolTipText), resourceCulture);
            }
        }

        internal static string ImportAutomationMode_ListeningOnData
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportAutomationMode_ListeningOnData), resourceCulture);
            }
        }

        internal static string ImportAutomationMode_ManualOnly
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportAutomationMode_ManualOnly), resourceCulture);
            }
        }

        internal static string ImportAutomationMode_PollingOnSchedule
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportAutomationMode_PollingOnSchedule), resourceCulture);
            }
        }

        internal static string ImportAutomationMode_Unknown
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportAutomationMode_Unknown), resourceCulture);
            }
        }

        internal static string ImportAutomationModeToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportAutomationModeToolTipText), resourceCulture);
            }
        }

        internal static string ImportCancelImportToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportCancelImportToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverter
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverter), resourceCulture);
            }
        }

        internal static string ImportConverterDescription
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterDescription), resourceCulture);
            }
        }

        internal static string ImportConverterDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterDescriptionToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterEncodedConfigToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterEncodedConfigToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterFilterOrderToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterFilterOrderToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterGUIDToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterMainConfigToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterMainConfigToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterNameToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterNameToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterObjectIDToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterOwnerIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterOwnerIDToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterOwnerTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterOwnerTypeToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterPartitionIDToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterSampleInputToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterSampleInputToolTipText), resourceCulture);
            }
        }

        internal static string ImportConverterXmlEncodedConfigToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportConverterXmlEncodedConfigToolTipText), resourceCulture);
            }
        }

        internal static string ImportCsvFileSource
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportCsvFileSource), resourceCulture);
            }
        }

        internal static string ImportCsvFileSourceDescription
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportCsvFileSourceDescription), resourceCulture);
            }
        }

        internal static string ImportCsvSource_DefaultTag_Description
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportCsvSource_DefaultTag_Description), resourceCulture);
            }
        }

        internal static string ImportCsvSource_DefaultTag_Name
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportCsvSource_DefaultTag_Name), resourceCulture);
            }
        }

        internal static string ImportCsvSource_KeepDuplicateColumns_Description
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportCsvSource_KeepDuplicateColumns_Description), resourceCulture);
            }
        }

        internal static string ImportCsvSource_KeepDuplicateColumns_Name
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportCsvSource_KeepDuplicateColumns_Name), resourceCulture);
            }
        }

        internal static string ImportDefaultImportModeToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportDefaultImportModeToolTipText), resourceCulture);
            }
        }

        internal static string ImportDefaultPathValidation
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportDefaultPathValidation), resourceCulture);
            }
        }

        internal static string ImportDefaultRecordToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportDefaultRecordToolTipText), resourceCulture);
            }
        }

        internal static string ImportDescription
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportDescription), resourceCulture);
            }
        }

        internal static string ImportDescriptionHelpKeyword
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportDescriptionHelpKeyword), resourceCulture);
            }
        }

        internal static string ImportDescriptionHelpText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportDescriptionHelpText), resourceCulture);
            }
        }

        internal static string ImportDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportDescriptionToolTipText), resourceCulture);
            }
        }

        internal static string ImportEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString(nameof(ImportEnabledToolTipText), resourceCulture);
            }
        }
    }
}
