/*
 * Holds the fully qualified type names of the standard client verb executors and decides whether a
 * given name is one of them. Contains first compares the name with every constant. If that fails
 * and the base-type check is requested, it resolves the name to a Type through TypeManager and
 * compares the name of that type's direct base class instead. A custom verb derived from a
 * standard executor therefore also counts.
 */
using System;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    public sealed class DefaultVerbs
    {
        public const string NoAccess = "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess";
        public const string ReadOnly = "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly";
        public const string Edit = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor";
        public const string New = "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor";
        public const string View = "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor";
        public const string ViewCurrentTab = "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor";
        public const string PopupView = "LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor";
        public const string Delete = "LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor";
        public const string NewFromTemplate = "LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor";
        public const string PropertySet = "LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor";
        public const string AddToGroup = "LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor";
        public const string ChangePartition = "LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor";
        public const string NewFromActiveTemplate = "LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromActiveTemplateExecutor";

        /// <summary>
        /// The private constructor keeps the class from being instantiated, since it only exposes
        /// constants and static methods.
        /// </summary>
        private DefaultVerbs()
        {
        }

        public static bool Contains(string verbName)
        {
            // Null or empty names are rejected here, before the check that includes base types.
            if (verbName == null || verbName.Length == 0)
                return false;

            return Contains(verbName, true);
        }

        public static bool Contains(string verbName, bool checkBaseType)
        {
            bool containsVerb = false;
            if (verbName != null && verbName.Length != 0)
            {                
                // A switch on strings is an ordinal, case-sensitive comparison, so names that
                // differ only in case do not match.
                switch (verbName)
                {
                    case NoAccess: 
                    case ReadOnly: 
                    case Edit: 
                    case New: 
                    case View: 
                    case ViewCurrentTab: 
                    case PopupView:
                    case Delete:
                    case AddToGroup:
                    case ChangePartition:
                    case NewFromTemplate:
                    case NewFromActiveTemplate: 
                    case PropertySet:
                        containsVerb = true;
                    break; 
                }
                if (!containsVerb && checkBaseType)
                {
                    // This runs only when the exact match failed, and a name that TypeManager does
                    // not know yields null, so the method returns false.
                    Type type = TypeManager.Instance[verbName];
                    if ((type != null) && (type.BaseType != null))
                    {
                        // For a non-generic type, ToString gives the namespace-qualified name that
                        // the constants hold. Only the immediate base class is checked: a type
                        // deriving from EditExecutor matches Edit, but a type derived from that
                        // subclass does not.
                        string baseType = type.BaseType.ToString();
                        switch (baseType)
                        {
                            case NoAccess: 
                            case ReadOnly: 
                            case Edit: 
                            case New: 
                            case View: 
                            case ViewCurrentTab: 
                            case PopupView:
                            case Delete:
                            case AddToGroup:
                            case ChangePartition:
                            case NewFromTemplate:
                            case NewFromActiveTemplate: 
                            case PropertySet:
                                containsVerb = true;
                                break; 
                        }
                    }
                }
            }
            return containsVerb;
        }
    }
}
