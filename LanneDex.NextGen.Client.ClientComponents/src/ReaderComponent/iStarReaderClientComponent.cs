/*
 * Registers the keypad, clearance-filter and high-assurance verbs for iStar readers and defines
 * the executors behind them. iStarReaderClientComponent builds on CC8xReaderClientComponent: its
 * RegisterExecutors drops the inherited view verbs, then adds new executor instances keyed by
 * their full type names. Each ManualActionExecutor wraps one action object from
 * LanneDex.NextGen.Common.Actions, and each CauseListExecutor bundles manual executors under a
 * status name such as "KeypadCommandAllowStatus". Most ShowOnContextMenu getters walk
 * ClientComponent.DataObjectKeys and let the first key of a class they recognise decide
 * visibility, by looking the object up through ClientServerConnection.Instance.FindObject.
 */
using System.Diagnostics;
using System.Resources;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;


namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    /// <summary>
    /// Client component for the Cardholder Reader
    /// </summary>
    [ClientComponent(
        typeof(iStarReader),
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "IStarReader",
        ImageResourceName = "readerDefaultforMaps",
        CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    public class iStarReaderClientComponent : CC8xReaderClientComponent
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the iStarReaderClientComponent class.
        /// </summary>
        public iStarReaderClientComponent()
        {
            // Turns on the inherited device-name validation for every instance, including
            // subclasses such as iStarPIM485ReaderClientComponent, whose implicit constructors
            // chain through this one.
            ValidateDeviceNames = true;
        }

        #endregion //end constructors section

        #region Override Methods
        /// <summary>
        /// Registers client side verb implementations to the verb names declared in the base classes.
        /// </summary>
        public override void RegisterExecutors()
        {
            // Must run before the removals and additions below: the view executors only exist once
            // the base has registered them. If the order were reversed, the base call would add
            // them back.
            base.RegisterExecutors();

            //Remove the inherited view executors as we do not have a view for this type
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            // The key strings must match the names the base registered exactly; a key that is not
            // present is simply not removed, so the view verb would stay.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

            // Each verb is keyed by its executor's full type name. A subclass can remove it by
            // that same string, the way the view executors are removed above.
            Executors.Add(typeof(EnableKeypadCommand).FullName, new EnableKeypadCommand());
            Executors.Add(typeof(DisableKeypadCommand).FullName, new DisableKeypadCommand());
            // The cause list builds its own EnableKeypadCommand and DisableKeypadCommand
            // instances, separate from the two registered just above, and groups them under
            // "KeypadCommandAllowStatus".
            Executors.Add(typeof(EnableKeypadCommandCauseListExecutor).FullName, new EnableKeypadCommandCauseListExecutor());
            // ShowClearanceFilterCause itself is never registered as a verb; it is reachable only
            // through this cause list, which creates its own instance.
            Executors.Add(typeof(ShowClearanceFilterCauseListExecutor).FullName, new ShowClearanceFilterCauseListExecutor());

            // The Normal and ElevatedSecure executors are shown only for iStarReader selections
            // whose SupportHA is true; see their ShowOnContextMenu getters.
            Executors.Add(typeof(SetHighAssuranceOperationModeNormal).FullName, new SetHighAssuranceOperationModeNormal());
            Executors.Add(typeof(SetHighAssuranceOperationModeElevatedSecure).FullName, new SetHighAssuranceOperationModeElevatedSecure());
            // Bundles fresh Normal and ElevatedSecure executors under
            // "HighAssuranceOperationModeStatus", with the same visibility rule as those two
            // verbs.
            Executors.Add(typeof(SetHighAssuranceOperationModeCauseListExecutor).FullName, new SetHighAssuranceOperationModeCauseListExecutor());
        }
        #endregion //end virtual methods section

        #region private/protected Members

        /// <summary>
        /// The switch level comes from the application configuration entry named
        /// "iStarReaderComponent". Because the field is static, every instance of this component
        /// and its subclasses shares one switch.
        /// </summary>
        private static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("iStarReaderComponent", "iStarReaderComponent Trace Switch");

        #endregion //end private/protected Members section
    }

    /// <summary>
    /// ShowClearanceFilterCause implementation
    /// </summary>
    public class ShowClearanceFilterCause : LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the ShowClearanceFilterCause class.
        /// </summary>
        public ShowClearanceFilterCause()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ShowClearanceFilterCause, null, new ShowClearanceFilterCauses(), true)
        {

        }

        /// <summary>
        /// Gets a value indicating whether the verb is shown on the selection context menu. False when the Verb is invisible to the user.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            // The constructor wires this executor to a ShowClearanceFilterCauses action; it
            // appears only as an entry inside ShowClearanceFilterCauseListExecutor.
            get
            {
                // Hard-coded, so this verb never appears on the selection context menu by itself.
                return false;
            }
        }
    }

    /// <summary>
    /// ShowClearanceFilterCauseListExecutor implementation
    /// </summary>
    public class ShowClearanceFilterCauseListExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.CauseListExecutor
    {
        /// <summary>
        /// Initializes a new instance of the ShowClearanceFilterCauseListExecutor class.
        /// </summary>
        public ShowClearanceFilterCauseListExecutor()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ShowClearanceFilterCauseList, null, true, "ClearanceFilterStatus", new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new ShowClearanceFilterCause() }, new string[] { "ClearanceFilterStatus" })
        {
        }

        /// <summary>
        /// Gets a value indicating whether the verb is shown on the selection context menu. False when the verb is invisible to the user.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            // Visible for single iStar, iSTAR Aperio and iStar PIM485 readers, for iStarReader
            // groups, and for the All Readers group.
            get
            {

                // With no selection there is nothing to test, so control falls through to the
                // final false.
                if (ClientComponent.DataObjectKeys != null)
                {
                    // Keys of other classes are skipped, and the first recognised key decides for
                    // the whole selection. Example: with the selection [Door key, iStarReader
                    // key], the door key is ignored and the reader alone decides.
                    foreach (ObjectKey keys in ClientComponent.DataObjectKeys)
                    {
                        if (keys.ClassType == typeof(iStarReader))
                        {
                            // The "as" cast yields null both when no object is found and when the
                            // object is of another type. Either way the verb is hidden.
                            iStarReader reader = ClientServerConnection.Instance.FindObject(keys, false) as iStarReader;
                            // Template objects are patterns rather than live devices, so the verb
                            // is hidden for them.
                            if ((reader == null) || reader.Template == true)
                            {
                                return false;
                            }
                            return true;
                        }
                        else if (keys.ClassType == typeof(iSTARAperioReader))
                        {
                            // The same null-or-template test as for iStarReader, applied to the
                            // Aperio reader type.
                            iSTARAperioReader reader = ClientServerConnection.Instance.FindObject(keys, false) as iSTARAperioReader;
                            if ((reader == null) || reader.Template == true)
                            {
                                return false;
                            }
                            return true;
                        }
                        else if (keys.ClassType == typeof(iStarPIM485Reader))
                        {
                            // PIM485 readers get the same null-or-template test; no reader-type
                            // check applies to them.
                            iStarPIM485Reader pimReader = ClientServerConnection.Instance.FindObject(keys, false) as iStarPIM485Reader;
                            if ((pimReader == null) || pimReader.Template == true)
                            {
                                return false;
                            }
                            return true;
                        }
                        else if (keys.ClassType == typeof(Group))
                        {
                            // The built-in All Readers group is recognised by the first key value
                            // alone, before any lookup, so it is always offered.
                            if ((int)keys.Values[0] == (int)ObjectId.AllReadersGroup)
                            {
                                return true;
                            }
                            Group group = ClientServerConnection.Instance.FindObject(keys, false) as Group;
                            // Only groups whose GroupType is exactly iStarReader pass here. A
                            // group of Aperio or PIM485 readers hides the verb, even though single
                            // readers of those types show it.
                            if ((group == null) || group.Template == true || group.GroupType != typeof(iStarReader))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
                // Reached when the keys are null, the list is empty, or no key has a recognised
                // class.
                return false;
            }
        }
    }

    /// <summary>
    /// EnableKeypadCommand implementation
    /// </summary>
    public class EnableKeypadCommand : LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the EnableKeypadCommand class.
        /// </summary>
        public EnableKeypadCommand()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EnableKeypadCommand, null, new LanneDex.NextGen.Common.Actions.EnableKeypadCommand(), true)
        {

        }

        /// <summary>
        /// Gets a value indicating whether the verb is shown on the selection context menu. False when the Verb is invisible to the user.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            // Visible for non-virtual iStar readers, PIM485 readers, and groups of either type.
            // iSTAR Aperio keys have no branch here, so they are skipped.
            get
            {
                // A null key list falls through to false at the end of the getter.
                if (ClientComponent.DataObjectKeys != null)
                {
                    // As in the other getters, the first key of a handled class returns
                    // immediately and later keys are never examined.
                    foreach (ObjectKey keys in ClientComponent.DataObjectKeys)
                    {
                        if (keys.ClassType == typeof(iStarReader))
                        {
                            iStarReader reader = ClientServerConnection.Instance.FindObject(keys, false) as iStarReader;
                            // Virtual readers are excluded from keypad enabling, in addition to
                            // missing and template readers.
                            if ((reader == null) || reader.Template == true || reader.ReaderType == ReaderTypes.VirtualReader)
                            {
                                return false;
                            }
                            return true;
                        }
                        else if (keys.ClassType == typeof(iStarPIM485Reader))
                        {
                            iStarPIM485Reader pimReader = ClientServerConnection.Instance.FindObject(keys, false) as iStarPIM485Reader;
                            // PIM485 readers need only exist and not be templates; no
                            // virtual-reader test applies.
                            if ((pimReader == null) || pimReader.Template == true)
                            {
                                return false;
                            }
                            return true;
                        }
                        else if (keys.ClassType == typeof(Group))
                        {
                            // Matching the All Readers group id returns true without loading the
                            // group object.
                            if ((int)keys.Values[0] == (int)ObjectId.AllReadersGroup)
                            {
                                return true;
                            }
                            Group group = ClientServerConnection.Instance.FindObject(keys, false) as Group;
                            // A group passes when it is not a template and its GroupType is
                            // iStarReader or iStarPIM485Reader. Both inequalities must be true to
                            // reject it, so either type is enough to show the verb.
                            if ((group == null) || group.Template == true || (group.GroupType != typeof(iStarReader) && group.GroupType != typeof(iStarPIM485Reader)))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
                return false;
            }
        }
    }

    /// <summary>
    /// DisableKeypadCommand implementation
    /// </summary>
    public class DisableKeypadCommand : LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the DisableKeypadCommand class.
        /// </summary>
        public DisableKeypadCommand()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DisableKeypadCommand, null, new LanneDex.NextGen.Common.Actions.DisableKeypadCommand(), false)
        {

        }

        /// <summary>
        /// Gets a value indicating whether the verb is shown on the selection context menu. False when the Verb is invisible to the user.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            // Same shape as EnableKeypadCommand.ShowOnContextMenu, but iStar readers are also
            // rejected when their ObjectID is 0.
            get
            {
                if (ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey keys in ClientComponent.DataObjectKeys)
                    {
                        if (keys.ClassType == typeof(iStarReader))
                        {
                            iStarReader reader = ClientServerConnection.Instance.FindObject(keys, false) as iStarReader;
                            // ObjectID 0 is rejected alongside missing, template and virtual
                            // readers. Example: a non-template reader with ObjectID 0 and a
                            // non-virtual type still returns false.
                            if ((reader == null) || reader.Template == true || (reader.ObjectID == 0) || reader.ReaderType == ReaderTypes.VirtualReader)
                            {
                                return false;
                            }
                            return true;
                        }
                        else if (keys.ClassType == typeof(iStarPIM485Reader))
                        {
                            iStarPIM485Reader pimReader = ClientServerConnection.Instance.FindObject(keys, false) as iStarPIM485Reader;
                            // PIM485 readers are checked only for existence and template status;
                            // there is no ObjectID test for them.
                            if ((pimReader == null) || pimReader.Template == true)
                            {
                                return false;
                            }
                            return true;
                        }
                        else if (keys.ClassType == typeof(Group))
                        {
                            // The All Readers group is offered outright, as in the enable verb.
                            if ((int)keys.Values[0] == (int)ObjectId.AllReadersGroup)
                            {
                                return true;
                            }
                            // This lookup uses the FindObject overload without the second
                            // argument, unlike the other lookups in this file.
                            Group group = ClientServerConnection.Instance.FindObject(keys) as Group;
                            // Accepts groups of iStarReader or iStarPIM485Reader, as in
                            // EnableKeypadCommand.
                            if ((group == null) || group.Template == true || (group.GroupType != typeof(iStarReader) && group.GroupType != typeof(iStarPIM485Reader)))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
                // No recognised key was found, so the verb stays hidden.
                return false;
            }
        }
    }

    /// <summary>
    /// EnableKeypadCommandCauseListExecutor implementation
    /// </summary>
    public class EnableKeypadCommandCauseListExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.CauseListExecutor
    {
        /// <summary>
        /// Initializes a new instance of the EnableKeypadCommandCauseListExecutor class.
        /// </summary>
        public EnableKeypadCommandCauseListExecutor()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.KeypadCommandCauseList, null, true, "KeypadCommandAllowStatus", new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new EnableKeypadCommand(), new DisableKeypadCommand() }, new string[] { "KeypadCommandAllowStatus" })
        {
        }

        /// <summary>
        /// Gets a value indicating whether the verb is shown on the selection context menu. False when the verb is invisible to the user.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            // Unlike the single enable and disable verbs, there is no Group branch here. Any group
            // key, including the All Readers group, is skipped, and a group-only selection returns
            // false.
            get
            {
                // A null key collection makes the getter return false.
                if (ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey keys in ClientComponent.DataObjectKeys)
                    {
                        if (keys.ClassType == typeof(iStarReader))
                        {
                            iStarReader reader = ClientServerConnection.Instance.FindObject(keys, false) as iStarReader;
                            // The same rule as DisableKeypadCommand for iStar readers: missing,
                            // template, ObjectID 0 or virtual means hidden.
                            if ((reader == null) || reader.Template == true || (reader.ObjectID == 0) || reader.ReaderType == ReaderTypes.VirtualReader)
                            {
                                return false;
                            }
                            return true;
                        }
                        else if (keys.ClassType == typeof(iStarPIM485Reader))
                        {
                            iStarPIM485Reader pimReader = ClientServerConnection.Instance.FindObject(keys, false) as iStarPIM485Reader;
                            // PIM485 readers show the cause list whenever they exist and are not
                            // templates.
                            if ((pimReader == null) || pimReader.Template == true)
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
                // Also reached for selections made up only of groups or of Aperio readers.
                return false;
            }
        }
    }
    /// <summary>
    /// SetHighAssuranceOperationModeNormal implementation
    /// </summary>
    public class SetHighAssuranceOperationModeNormal : LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the SetHighAssuranceOperationModeNormal class.
        /// </summary>
        public SetHighAssuranceOperationModeNormal()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.SetHighAssuranceOperationModeNormal, null, new LanneDex.NextGen.Common.Actions.SetHighAssuranceOperationModeNormal(), true)
        {

        }

        /// <summary>
        /// Gets a value indicating whether the verb is shown on the selection context menu. False when the Verb is invisible to the user.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            // Only iStarReader keys are handled. PIM485, Aperio and group keys are skipped, so a
            // selection of only those returns false.
            get
            {
                // A null key list gives false.
                if (ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey keys in ClientComponent.DataObjectKeys)
                    {
                        if (keys.ClassType == typeof(iStarReader))
                        {
                            iStarReader reader = ClientServerConnection.Instance.FindObject(keys, false) as iStarReader;
                            // SupportHA must be true, in addition to the reader existing, not
                            // being a template and having a non-zero ObjectID. Example: a live
                            // reader with ObjectID 12 and SupportHA false is hidden.
                            if ((reader == null) || reader.Template == true || (reader.ObjectID == 0) || reader.SupportHA == false)
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
                // No iStarReader key was present in the selection.
                return false;
            }
        }
    }

    /// <summary>
    /// SetHighAssuranceOperationModeElevatedSecure implementation
    /// </summary>
    public class SetHighAssuranceOperationModeElevatedSecure : LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the SetHighAssuranceOperationModeElevatedSecure class.
        /// </summary>
        public SetHighAssuranceOperationModeElevatedSecure()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.SetHighAssuranceOperationModeElevatedSecure, null, new LanneDex.NextGen.Common.Actions.SetHighAssuranceOperationModeElevatedSecure(), false)
        {
        }

        /// <summary>
        /// Gets a value indicating whether the verb is shown on the selection context menu. False when the Verb is invisible to the user.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            // The same visibility rule as SetHighAssuranceOperationModeNormal, so the two mode
            // verbs always appear or disappear together.
            get
            {
                // A null key list gives false.
                if (ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey keys in ClientComponent.DataObjectKeys)
                    {
                        if (keys.ClassType == typeof(iStarReader))
                        {
                            iStarReader reader = ClientServerConnection.Instance.FindObject(keys, false) as iStarReader;
                            // A reader that does not report high-assurance support cannot be
                            // switched to elevated secure mode from the menu.
                            if ((reader == null) || reader.Template == true || (reader.ObjectID == 0) || reader.SupportHA == false)
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
                // Reached when the selection holds no iStarReader key.
                return false;
            }
        }
    }
    
    /// <summary>
    /// SetHighAssuranceOperationModeCauseListExecutor implementation
    /// </summary>
    public class SetHighAssuranceOperationModeCauseListExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.CauseListExecutor
    {
        /// <summary>
        /// Initializes a new instance of the SetHighAssuranceOperationModeCauseListExecutor class.
        /// </summary>
        public SetHighAssuranceOperationModeCauseListExecutor()
            : base(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.HighAssuranceOperationModeCauseList, null, true, "HighAssuranceOperationModeStatus", new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new SetHighAssuranceOperationModeNormal(), new SetHighAssuranceOperationModeElevatedSecure() }, new string[] { "HighAssuranceOperationModeStatus" })
        {
        }

        /// <summary>
        /// Gets a value indicating whether the verb is shown on the selection context menu. False when the verb is invisible to the user.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            // Repeats the rule of the two mode verbs it contains, so the cause list is shown
            // exactly when those verbs would be.
            get
            {

                // A null key list gives false.
                if (ClientComponent.DataObjectKeys != null)
                {
                    // The first iStarReader key decides; keys of every other class are ignored.
                    foreach (ObjectKey keys in ClientComponent.DataObjectKeys)
                    {
                        if (keys.ClassType == typeof(iStarReader))
                        {
                            iStarReader reader = ClientServerConnection.Instance.FindObject(keys, false) as iStarReader;
                            // Rejects missing, template, ObjectID 0 and non-high-assurance
                            // readers, the same four conditions as the mode verbs.
                            if ((reader == null) || reader.Template == true || (reader.ObjectID == 0) || reader.SupportHA == false)
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
                // No iStarReader key was found, so the cause list stays hidden.
                return false;
            }
        }
    }

}
