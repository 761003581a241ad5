/*
 * Supplies the client's localized text from one generated resource table, for two uses. Lookups by
 * resource id go through a shared translation helper in the common core library. A setup routine
 * copies a fixed set of entries into the Infragistics grid's resource customizer, so the grid's
 * built-in filter dialogs, drop-downs, tooltips and messages show the client's wording instead of
 * the library defaults. Both methods read the same Resource table.
 */
using Infragistics.Win.UltraWinGrid;
using LanneDex.CrossFire.Client.ClientResources.Properties;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientResources
{
    /// <summary>
    /// Holds no fields, so every call works straight from the generated Resource class and the
    /// global Infragistics customizer.
    /// </summary>
    public static class ResourceMgr
    {
        /// <summary>
        /// Hands the id and the generated ResourceManager to the core helper, so the lookup logic
        /// lives in one shared place. What comes back for an unknown id is decided by that helper.
        /// </summary>
        public static string GetStringFromResourceId(string resourceId)
        {
            return CoreUtilities.GetTranslatedStringFromResourceId(Resource.ResourceManager, resourceId);
        }

        /// <summary>
        /// Sets customized Infragistics resources.
        /// </summary>
        public static void SetupInfragisticsResources()
        {
            // Each call pairs an Infragistics resource name with the client resource of the same
            // name. The grid finds its text by that first argument, so it must match the library's
            // key exactly. The Resource value is read when this call runs, so it follows the UI
            // culture in effect at that moment. Run the method again if the culture changes later.
            Resources.Customizer.SetCustomizedString("RowFilterDialogBlanksItem", Resource.RowFilterDialogBlanksItem);
            Resources.Customizer.SetCustomizedString("RowFilterDialogDBNullItem", Resource.RowFilterDialogDBNullItem);
            Resources.Customizer.SetCustomizedString("RowFilterDialogEmptyTextItem", Resource.RowFilterDialogEmptyTextItem);
            Resources.Customizer.SetCustomizedString("RowFilterDialogOperandHeaderCaption", Resource.RowFilterDialogOperandHeaderCaption);
            Resources.Customizer.SetCustomizedString("RowFilterDialogOperatorHeaderCaption", Resource.RowFilterDialogOperatorHeaderCaption);
            Resources.Customizer.SetCustomizedString("RowFilterDialogTitlePrefix", Resource.RowFilterDialogTitlePrefix);
            // Operator names for the filter drop-down's operator list. Each operator has its own
            // key, and any operator left out keeps the library's default text.
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_Contains", Resource.RowFilterDropDown_Operator_Contains);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotContain", Resource.RowFilterDropDown_Operator_DoesNotContain);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotEndWith", Resource.RowFilterDropDown_Operator_DoesNotEndWith);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotMatch", Resource.RowFilterDropDown_Operator_DoesNotMatch);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotStartWith", Resource.RowFilterDropDown_Operator_DoesNotStartWith);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", Resource.RowFilterDropDown_Operator_EndsWith);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_Equals", Resource.RowFilterDropDown_Operator_Equals);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_GreaterThan", Resource.RowFilterDropDown_Operator_GreaterThan);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_GreaterThanOrEqualTo", Resource.RowFilterDropDown_Operator_GreaterThanOrEqualTo);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_LessThanOrEqualTo", Resource.RowFilterDropDown_Operator_LessThanOrEqualTo);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_LessThan", Resource.RowFilterDropDown_Operator_LessThan);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_Like", Resource.RowFilterDropDown_Operator_Like);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_Match", Resource.RowFilterDropDown_Operator_Match);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_NotEquals", Resource.RowFilterDropDown_Operator_NotEquals);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_NotLike", Resource.RowFilterDropDown_Operator_NotLike);
            Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_StartsWith", Resource.RowFilterDropDown_Operator_StartsWith);
            // Items of the filter value drop-down are keyed apart from the operator names above,
            // so both sets need their own entries.
            Resources.Customizer.SetCustomizedString("RowFilterDropDownAllItem", Resource.RowFilterDropDownAllItem);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownBlanksItem", Resource.RowFilterDropDownBlanksItem);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownCustomItem", Resource.RowFilterDropDownCustomItem);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownEquals", Resource.RowFilterDropDownEquals);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownGreaterThan", Resource.RowFilterDropDownGreaterThan);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownGreaterThanOrEqualTo", Resource.RowFilterDropDownGreaterThanOrEqualTo);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownLessThan", Resource.RowFilterDropDownLessThan);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownLessThanOrEqualTo", Resource.RowFilterDropDownLessThanOrEqualTo);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownLike", Resource.RowFilterDropDownLike);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownMatch", Resource.RowFilterDropDownMatch);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownNonBlanksItem", Resource.RowFilterDropDownNonBlanksItem);
            Resources.Customizer.SetCustomizedString("RowFilterDropDownNotEquals", Resource.RowFilterDropDownNotEquals);
            // Words used to join filter conditions.
            Resources.Customizer.SetCustomizedString("RowFilterLogicalOperator_And", Resource.RowFilterLogicalOperator_And);
            Resources.Customizer.SetCustomizedString("RowFilterLogicalOperator_Or", Resource.RowFilterLogicalOperator_Or);
            Resources.Customizer.SetCustomizedString("RowFilterPatternCaption", Resource.RowFilterPatternCaption);
            // Pattern and regex problems each come as separate error, caption and exception texts,
            // and every one of them needs its own key.
            Resources.Customizer.SetCustomizedString("RowFilterPatternError", Resource.RowFilterPatternError);
            Resources.Customizer.SetCustomizedString("RowFilterPatternException", Resource.RowFilterPatternException);
            Resources.Customizer.SetCustomizedString("RowFilterRegexError", Resource.RowFilterRegexError);
            Resources.Customizer.SetCustomizedString("RowFilterRegexErrorCaption", Resource.RowFilterRegexErrorCaption);
            Resources.Customizer.SetCustomizedString("RowFilterRegexException", Resource.RowFilterRegexException);
            // Tooltips for the grid's filter-clear, column chooser and group-by buttons.
            Resources.Customizer.SetCustomizedString("FilterClearButtonToolTip_RowSelector", Resource.FilterClearButtonToolTip_RowSelector);
            Resources.Customizer.SetCustomizedString("FilterClearButtonToolTip_FilterCell", Resource.FilterClearButtonToolTip_FilterCell);
            Resources.Customizer.SetCustomizedString("ColumnChooserButtonToolTip", Resource.ColumnChooserButtonToolTip);
            Resources.Customizer.SetCustomizedString("GroupByButtonToolTip", Resource.GroupByButtonToolTip);
            // The key is passed as it stands and must match the library's resource name letter for
            // letter.
            Resources.Customizer.SetCustomizedString("LDR_Layout_mask", Resource.LDR_Layout_mask);
            // Text shown when a filter hides every row. New overrides can be added after this
            // line, each backed by a Resource entry of the same name.
            Resources.Customizer.SetCustomizedString("AllRowsFilteredOut", Resource.AllRowsFilteredOut);
        }
    }
}
