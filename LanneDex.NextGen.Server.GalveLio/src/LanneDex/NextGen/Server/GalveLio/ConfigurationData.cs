/*
 * Holds the inputs of one configuration request in a single mutable object: a target type, ID and
 * reader, or an alarm flag with parameter name, value and attribute texts for an access point, or
 * a filter list for an access point. Each constructor fills only its own group and leaves the
 * other properties at their defaults (null, false or zero), so a consumer has to know which group
 * was set.
 */
using System;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.ServiceModel;
using System.Security;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using System.Collections.Generic;
using LanneDex.NextGen.Server.GalveLio;

namespace LanneDex.NextGen.Server.GalveLio
{
    class ConfigurationData
    {
        /// <summary>
        /// Leaves every property at its default, so callers fill in what they need through the
        /// setters.
        /// </summary>
        public ConfigurationData() { }

        public ConfigurationData(Type targetObjectType, int targetObjectID, AssaAbloyReader abReader)
        {
            TargetObjectType = targetObjectType;
            TargetObjectID = targetObjectID;
            ABReader = abReader;
        }

        public ConfigurationData(bool alarmconfig, string paramNameText, string paramValueText, string paramValueAttribute, string accessPointID)
        {
            AlarmConfig = alarmconfig;
            ParamNameText = paramNameText;
            ParamValueText = paramValueText;
            ParamValueAttribute = paramValueAttribute;
            AccessPointID = accessPointID;
        }

        public ConfigurationData(List<string> filterList, string accessPointID)
        {
            // The list is stored by reference, so later changes the caller makes to it show
            // through FilterList.
            FilterList = filterList;
            AccessPointID = accessPointID;
        }

        public Type TargetObjectType { get; set; }
        public int TargetObjectID { get; set; }
        public AssaAbloyReader ABReader { get; set; }
        public bool AlarmConfig { get; set; }
        public string ParamNameText { get; set; }
        public string ParamValueText { get; set; }
        public string ParamValueAttribute { get; set; }
        public string AccessPointID { get; set; }
        public List<string> FilterList { get; set; }
    }
}
