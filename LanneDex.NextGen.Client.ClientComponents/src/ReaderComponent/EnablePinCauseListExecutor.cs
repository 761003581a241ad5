/*
 * Adds a PIN-required cause-list entry for card readers, with two manual actions, enable and
 * disable, each wrapping a matching action object. The parent executor passes both child executors
 * and the "PinRequiredStatus" name to its base class. All three classes decide context-menu
 * visibility with the same test. Every selected key must belong to a CC8xReader subclass whose
 * reader is found, is not a template, sits on an enabled controller, and is neither an
 * iSTARAperioReader without keypad support nor a NetIO reader. A controller-template group key or
 * any key that fails hides the entry.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Its visibility rule is repeated line for line in PinEnabled and PinDisabled, so a change to
    /// one of the three checks must be copied to the other two.
    /// </summary>
    public class EnablePinCauseListExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.CauseListExecutor
    {
        /// <summary>
        /// Passes the two child executors in the order enable then disable. It names
        /// "PinRequiredStatus" both as a single value and as the only entry of a string array.
        /// </summary>
        public EnablePinCauseListExecutor()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RequirePinCauses, null, true, "PinRequiredStatus",
            new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new PinEnabled(), new PinDisabled() }, new string[] { "PinRequiredStatus" })
        {
        }

        /// <summary>
        /// Returns true only when the base allows it and every selected key passes the checks
        /// below. An empty but non-null key collection skips the loop and yields true.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                if (base.ShowOnContextMenu == false)
                {
                    return false;
                }

                // A null key collection means there is nothing to test, and the entry is hidden by
                // the final return false.
                if (base.ClientComponent.DataObjectKeys != null)
                {
                    foreach (LanneDex.CrossFire.Common.Core.ObjectKey key in base.ClientComponent.DataObjectKeys)
                    {
                        // Reads the key's first value as an int. A Group key for the controller
                        // template hides the entry, while any other Group key falls through to the
                        // reader test.
                        if (key.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group) && (int)key.Values[0] == (int)LanneDex.CrossFire.Common.ObjectDefinitions.SystemGroups.ControllerTemplate)
                        {
                            return false;
                        }
                        else if (key.ClassType.IsSubclassOf(typeof(LanneDex.NextGen.Common.SecurityObjects.CC8xReader)))
                        {
                            // FindObject is called with false as its second argument. A null
                            // result, or an object that does not implement ICC8xReader, leaves
                            // reader null.
                            LanneDex.NextGen.Common.SecurityObjectDefinitions.ICC8xReader reader = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjectDefinitions.ICC8xReader;

                            // A missing reader, a template reader, or a reader whose controller is
                            // not enabled rejects the whole selection.
                            if (reader == null || reader.Template == true ||
                                !Client.ClientComponents.ClientUtilities.CommonObjectUtilities.IsControllerEnabled(reader.ControllerClassType, reader.ControllerID))
                            {
                                return false;
                            }

                            // An iSTARAperioReader passes only when its reader type supports a
                            // keypad; other reader classes skip this test.
                            if (reader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iSTARAperioReader) &&
                                !Client.ClientComponents.ClientUtilities.CommonObjectUtilities.SupportKeypad(reader.ReaderType))
                            {
                                return false;
                            }

                            // NetIO reader types are excluded whatever their reader class.
                            if (reader.ReaderType.Equals(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.NetIO))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // IsSubclassOf is false for CC8xReader itself and for unrelated
                            // classes, so a key of exactly that type, or any non-reader key, hides
                            // the entry.
                            return false;
                        }
                    }
                    // Reached only when every key passed. For example, two found non-template
                    // readers on enabled controllers, neither of them NetIO, give true.
                    return true;
                }
                return false;
            }
        }
    }

    /// <summary>
    /// Wraps an Actions.PinEnabled object and passes true as the last base argument. PinDisabled
    /// differs only in its action object, its resource text and false.
    /// </summary>
    public class PinEnabled : LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor
    {
        public PinEnabled()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EnablePin, null, new LanneDex.NextGen.Common.Actions.PinEnabled(), true)
        {
        }

        /// <summary>
        /// Runs the same per-key reader checks as the parent, evaluated again for this action
        /// alone.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                if (base.ShowOnContextMenu == false)
                {
                    return false;
                }

                if (base.ClientComponent.DataObjectKeys != null)
                {
                    foreach (LanneDex.CrossFire.Common.Core.ObjectKey key in base.ClientComponent.DataObjectKeys)
                    {
                        if (key.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group) && (int)key.Values[0] == (int)LanneDex.CrossFire.Common.ObjectDefinitions.SystemGroups.ControllerTemplate)
                        {
                            return false;
                        }
                        else if (key.ClassType.IsSubclassOf(typeof(LanneDex.NextGen.Common.SecurityObjects.CC8xReader)))
                        {
                            LanneDex.NextGen.Common.SecurityObjectDefinitions.ICC8xReader reader = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjectDefinitions.ICC8xReader;

                            if (reader == null || reader.Template == true ||
                                !Client.ClientComponents.ClientUtilities.CommonObjectUtilities.IsControllerEnabled(reader.ControllerClassType, reader.ControllerID))
                            {
                                return false;
                            }

                            if (reader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iSTARAperioReader) &&
                                !Client.ClientComponents.ClientUtilities.CommonObjectUtilities.SupportKeypad(reader.ReaderType))
                            {
                                return false;
                            }

                            if (reader.ReaderType.Equals(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.NetIO))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
        }
    }

    /// <summary>
    /// Wraps an Actions.PinDisabled object, with false as the final base argument.
    /// </summary>
    public class PinDisabled : LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor
    {
        public PinDisabled()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DisablePin, null, new LanneDex.NextGen.Common.Actions.PinDisabled(), false)
        {
        }

        /// <summary>
        /// Identical to the parent's check; keep the three copies in step.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                if (base.ShowOnContextMenu == false)
                {
                    return false;
                }

                if (base.ClientComponent.DataObjectKeys != null)
                {
                    foreach (LanneDex.CrossFire.Common.Core.ObjectKey key in base.ClientComponent.DataObjectKeys)
                    {
                        if (key.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group) && (int)key.Values[0] == (int)LanneDex.CrossFire.Common.ObjectDefinitions.SystemGroups.ControllerTemplate)
                        {
                            return false;
                        }
                        else if (key.ClassType.IsSubclassOf(typeof(LanneDex.NextGen.Common.SecurityObjects.CC8xReader)))
                        {
                            LanneDex.NextGen.Common.SecurityObjectDefinitions.ICC8xReader reader = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjectDefinitions.ICC8xReader;

                            if (reader == null || reader.Template == true ||
                                !Client.ClientComponents.ClientUtilities.CommonObjectUtilities.IsControllerEnabled(reader.ControllerClassType, reader.ControllerID))
                            {
                                return false;
                            }

                            if (reader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iSTARAperioReader) &&
                                !Client.ClientComponents.ClientUtilities.CommonObjectUtilities.SupportKeypad(reader.ReaderType))
                            {
                                return false;
                            }

                            if (reader.ReaderType.Equals(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.NetIO))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }

                    return true;
                }
                return false;
            }
        }
    }
}
