/*
 * Lists the available group rule types as enum values and shows each one by its rule's display
 * name. GetValues gets the rule types from the GroupRulesService singleton, leaves out
 * GroupRuleNoRule, wraps each type's string form as a value and caches the result in a static
 * array. GetTranslatedName turns a stored name back into a type through TypeManager, creates an
 * instance and reads its Name.
 */
#pragma warning disable 1591

using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Globalization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    #region GroupRuleRuntimeEnum
    public class GroupRuleRuntimeEnum : RuntimeEnum
    {
        /// <summary>
        /// Shared by every instance. It is filled on the first GetValues call, and later calls
        /// return the same array.
        /// </summary>
        private static RuntimeEnum[] _values = null;

        public GroupRuleRuntimeEnum() :
            base()
        {
        }

        public GroupRuleRuntimeEnum(string value) :
            base(value)
        {
        }

        public override string GetTranslatedName(System.Globalization.CultureInfo culture)
        {
            string friendlyName = string.Empty;

            // A null or empty name yields an empty string. So does a name that TypeManager cannot
            // resolve or whose type is not an IGroupRule.
            if ((this.Name != string.Empty) && (this.Name != null))
            {
                System.Type groupRuleType = TypeManager.Instance[this.Name];
                if (groupRuleType != null)
                {
                    // A new rule object is created on every call only to read its Name. Activator
                    // needs a public parameterless constructor here.
                    IGroupRule groupRule = System.Activator.CreateInstance(groupRuleType) as IGroupRule;
                    if (groupRule != null)
                    {
                        friendlyName = groupRule.Name;
                    }
                }
            }

            return friendlyName;
        }

        public override IEnumerable<RuntimeEnum> GetValues()
        {
            if (_values == null)
            {
                List<GroupRuleRuntimeEnum> groupRulesList = new List<GroupRuleRuntimeEnum>();
                GroupRulesService groupRulesService = GroupRulesService.Instance;
                if (groupRulesService != null)
                {

                    Type[] availableGroupRules = groupRulesService.GetGroupRules();
                    if (availableGroupRules != null)
                    {
                        foreach (Type groupRule in availableGroupRules)
                        {
                            // The no-rule type is left out, so it is never offered as a value.
                            if (groupRule != typeof(GroupRuleNoRule))
                            {
                                groupRulesList.Add(new GroupRuleRuntimeEnum(groupRule.ToString()));
                            }
                        }
                    }
                }

                // An empty result is cached too, because an empty array is not null.
                _values = groupRulesList.ToArray();

            }
            return _values;
        }
    } // GroupRuleRuntimeEnum
    #endregion //GroupRuleRuntimeEnum
}
#pragma warning restore
