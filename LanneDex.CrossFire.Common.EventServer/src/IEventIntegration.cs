// ReSharper disable once CheckNamespace
namespace LanneDex.CrossFire.Common.EventServer
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using TORLEVOEnterprise = TORLEVO.Enterprise.Common;
    using CoreTypes = LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// Defines the basic contract for the event server service.
    /// </summary>
    [CoreTypes.ServiceRequestEnabled(AuthorizedCallers = CoreTypes.CallerTypes.Client)]
    public interface IEventIntegration
    {
        /// <summary>
        /// Gets list of available alert keywords based on category
        /// </summary>
        /// <param name="category">The category</param>
        /// <param name="culture">The culture</param>
        /// <returns>The alert keywords</returns>
        List<string> GetAlertKeyWords(string category, CultureInfo culture);

        /// <summary>
        /// Gets alerts for a given keyword
        /// </summary>
        /// <param name="keyWord">The key word</param>
        /// <param name="culture">The culture</param>
        /// <returns>The alarms</returns>
        List<string> GetAlertsForKeyWords(string keyWord, CultureInfo culture);

        /// <summary>
        /// Gets action editor information for a given action type
        /// </summary>
        /// <param name="type">The action type</param>
        /// <param name="culture">The culture</param>
        /// <returns>The action editor information</returns>
        TORLEVOEnterprise.EventManagement.ActionInfo GetActionEditorInfo(string type, CultureInfo culture);

        /// <summary>
        /// Gets trigger info for a given keyword
        /// </summary>
        /// <param name="keyWord">The keyword</param>
        /// <param name="culture">The culture</param>
        /// <returns>The trigger information</returns>
        TORLEVOEnterprise.EventManagement.TriggerInfo[] GetTriggerInfo(string keyWord, CultureInfo culture);

        /// <summary>
        /// Gets trigger info for a given object type by intersecting it with the triggers from its class
        /// </summary>
        /// <param name="objectType">The object type</param>
        /// <param name="culture">The culture</param>
        /// <returns>The trigger information</returns>
        TORLEVOEnterprise.EventManagement.TriggerInfo[] GetTriggerInfo(Type objectType, CultureInfo culture);

        /// <summary>
        /// Gets valid trigger info for the specified object type by interledging it with the triggers from its class
        /// </summary>
        /// <param name="objectType">The object type</param>
        /// <param name="culture">The culture</param>
        /// <returns>The valid trigger information</returns>
        List<string> GetValidTriggerInfo(Type objectType, CultureInfo culture);
    }
}
