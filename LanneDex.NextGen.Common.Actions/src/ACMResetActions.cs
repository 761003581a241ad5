/*
 * Declares two action types whose constructors set Property, Value and ConfigurationType to empty
 * strings, so new instances carry none of those names. The two types differ only in their
 * ActionFilter category.
 */
using System;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    [ActionFilter(ActionFilterTypes.AllActions)]
    public class ResetIPACM : SetProperty, ICauseListAction, ITargetAction, IMomentaryAction
    {
        public ResetIPACM()
        {
            Property = string.Empty;
            Value = string.Empty;
            ConfigurationType = string.Empty;
        }
    }

    /// <summary>
    /// Same shape as ResetIPACM, but its ActionFilter category is Access instead of AllActions.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Access)]
    public class ResetAllIPACM : SetProperty, ICauseListAction, ITargetAction, IMomentaryAction
    {
        public ResetAllIPACM()
        {
            Property = string.Empty;
            Value = string.Empty;
            ConfigurationType = string.Empty;
        }
    }
}
