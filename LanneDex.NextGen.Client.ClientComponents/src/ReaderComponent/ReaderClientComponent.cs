/*
 * Supplies the client-side behaviour for Reader objects: which menu actions are offered and which
 * icon stands for a reader's journal or monitor state. ReaderClientComponent first lets the base
 * class register its executors, then removes, replaces and adds entries in the shared Executors
 * collection. Its two StateImage overloads map a state name or an integer state to one of the
 * static images, and return null when nothing matches. EditExecutor decides whether Edit appears
 * on the context menu in a multi-server setup. It compares the application server responsible for
 * the operator's active partition with the server responsible for the selected reader's partition.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Core;
    using TORLEVO.Enterprise.Common.Services;

    /// <summary>
    /// The DefaultVerb string is the same key that RegisterExecutors overwrites with the local
    /// EditExecutor, so the default action for a reader runs that subclass.
    /// </summary>
    [ClientComponent(typeof(Reader), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "reader", ImageResourceName = "readerDefaultforMaps")]
    [PrivilegeClientComponentAttribute(false)]
    public class ReaderClientComponent : ProductClientComponent
    {
        /// <summary>
        /// These images are static, so every component instance shares them; the string overload of
        /// StateImage returns these four PIN and keypad images.
        /// </summary>
        private static readonly ImageHolder _imagePINdisabled = new ImageHolder(() => Properties.Resources.PINdisabled);
        private static readonly ImageHolder _imagePINenabled = new ImageHolder(() => Properties.Resources.PINenabled);
        private static readonly ImageHolder _imageKeypadCommandEnabled = new ImageHolder(() => Properties.Resources.KeypadCommandEnabled);
        private static readonly ImageHolder _imageKeypadCommandDisabled = new ImageHolder(() => Properties.Resources.KeypadCommandDisabled);

        /// <summary>
        /// These are the general reader monitor-state images, returned by the integer overload of
        /// StateImage, where Unknown also covers the not-applicable and not-polled common states.
        /// </summary>
        private static readonly ImageHolder _imageReaderCommFail = new ImageHolder(() => Properties.Resources.readerCommFail);
        private static readonly ImageHolder _imageReaderTampered = new ImageHolder(() => Properties.Resources.readerTampered);
        private static readonly ImageHolder _imageReaderNormal = new ImageHolder(() => Properties.Resources.readerNormal);
        private static readonly ImageHolder _imageReaderUnknown = new ImageHolder(() => Properties.Resources.readerUnknown);
        private static readonly ImageHolder _imageNotApplied = new ImageHolder(() => Properties.Resources.NotApplied);

        /// <summary>
        /// These images are selected by the PIM485-specific ReaderMonitorState values (low battery,
        /// motor stall, PIM tamper, push button, manual lock override).
        /// </summary>
        private static readonly ImageHolder _imageiStarPIM485Reader_Low_Battery = new ImageHolder(() => Properties.Resources.iStarPIM485Reader_Low_Battery);
        private static readonly ImageHolder _imageiStarPIM485Reader_Motor_Stall = new ImageHolder(() => Properties.Resources.iStarPIM485Reader_Motor_Stall);
        private static readonly ImageHolder _imageiStarPIM485Reader_PIM_Tamper = new ImageHolder(() => Properties.Resources.iStarPIM485Reader_PIM_Tamper);
        private static readonly ImageHolder _imageiStarPIM485Reader_PushButton = new ImageHolder(() => Properties.Resources.iStarPIM485Reader_PushButton);
        private static readonly ImageHolder _imageiStarPIM485Reader_ManualLockOverride = new ImageHolder(() => Properties.Resources.iStarPIM485Reader_ManualLockOverride);

        /// <summary>
        /// These images are selected by the Aperio lock-state values of ReaderMonitorState.
        /// </summary>
        private static readonly ImageHolder _imageiStarAperioReader_LockStateJammed = new ImageHolder(() => Properties.Resources.aperioReader_Jammed);
        private static readonly ImageHolder _imageiStarAperioReader_LockStateLocked = new ImageHolder(() => Properties.Resources.aperioReader_Locked);
        private static readonly ImageHolder _imageiStarAperioReader_KeyCylinderOverride = new ImageHolder(() => Properties.Resources.aperioReader_KeyCylinder);

        public override void RegisterExecutors()
        {
            // Base registration must run first, because every later Remove, Add and indexer
            // assignment edits the collection the base filled.
            base.RegisterExecutors();
            // The view actions are dropped, so readers offer none of the popup, current-tab or
            // plain view executors.
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            base.Executors.Add(typeof(PinEnabled).FullName, new PinEnabled());
            base.Executors.Add(typeof(PinDisabled).FullName, new PinDisabled());
            base.Executors.Add(typeof(EnablePinCauseListExecutor).FullName, new EnablePinCauseListExecutor());
            // This assigns by key instead of calling Add, so the base entry under the default-verb
            // key is overwritten by the subclass defined below.
            base.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"] = new EditExecutor();
            // ISCReader objects get only the PIN and edit actions; every other reader class also
            // gets maintenance mode, association, admin monitor and card-format actions.
            if (base.ObjectClass != typeof(ISCReader))
            {
                base.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
                base.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
                // These four executors are keyed by their MenuID, while the ones above are keyed
                // by their type's full name.
                base.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
                base.Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
                base.Executors.Add(AddCardFormatExecutor.MenuID, new AddCardFormatExecutor());
                base.Executors.Add(RemoveCardFormatExecutor.MenuID, new RemoveCardFormatExecutor());
            }
        }

        ///
        /// This method returns an image associated to a specified state in the NG system.
        ///
        public override Image StateImage(string stateCode)
        {
            // An empty string returns null before Enum.Parse, which would otherwise throw on it.
            if (stateCode == String.Empty)
            {
                return null;
            }

            // The name is parsed, converted to int and cast back, so "PinRequired" becomes the
            // PinRequired code and yields the PIN-enabled image; a name that is not in the enum
            // makes Enum.Parse throw, and this method does not catch it.
            int stateCodeAsInt = Convert.ToInt32(Enum.Parse(typeof(LanneDex.CrossFire.Common.Shared.JournalLogStateCode), stateCode), System.Globalization.CultureInfo.InvariantCulture);
            LanneDex.CrossFire.Common.Shared.JournalLogStateCode code = (LanneDex.CrossFire.Common.Shared.JournalLogStateCode)stateCodeAsInt;
            if (code == LanneDex.CrossFire.Common.Shared.JournalLogStateCode.PinDisabled)
            {
                return _imagePINdisabled;
            }
            if (code == LanneDex.CrossFire.Common.Shared.JournalLogStateCode.PinRequired)
            {
                return _imagePINenabled;
            }
            if (code == LanneDex.CrossFire.Common.Shared.JournalLogStateCode.KeypadCommandEnabled)
            {
                return _imageKeypadCommandEnabled;
            }
            if (code == LanneDex.CrossFire.Common.Shared.JournalLogStateCode.KeypadCommandDisabled)
            {
                return _imageKeypadCommandDisabled;
            }
            // Any other journal state has no reader-specific image.
            return null;
        }

        ///
        /// This method returns an image associated to a specified state in the NG system.
        ///
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image result = null;
            IReader idobject = null;

            if (!defaults)
            {
                // A negative value means no explicit state was passed; with exactly one selected
                // object that is an IReader, its current MonitorState is used instead. For
                // example, -1 with one tampered reader selected becomes Tampered.
                if ((DataObjects.Count == 1) && (stateEnumValue < 0))
                {
                    idobject = DataObjects[0] as IReader;
                    if (idobject != null)
                    {
                        stateEnumValue = (int)(idobject.MonitorState);
                    }
                }
                // The base class gets the first chance to supply an image, and a non-null result
                // is returned unchanged.
                result = base.StateImage(stateEnumValue, defaults);
                if (result != null)
                {
                    return result;
                }
            }

            // Reached when defaults is true (the base is never consulted) or when the base found
            // no image.
            if ((result == null) || defaults)
            {
                try
                {
                    // Casting an int to an enum does not check its range, so a value with no
                    // matching case falls through to the CommonImageState check below.
                    switch ((ReaderMonitorState)stateEnumValue)
                    {
                        case ReaderMonitorState.CommFail:
                            return _imageReaderCommFail;
                        case ReaderMonitorState.Tampered:
                            return _imageReaderTampered;
                        case ReaderMonitorState.Normal:
                            return _imageReaderNormal;
                        case ReaderMonitorState.Unknown:
                            return _imageReaderUnknown;
                        case ReaderMonitorState.LowBattery:
                            return _imageiStarPIM485Reader_Low_Battery;
                        case ReaderMonitorState.MotorStall:
                            return _imageiStarPIM485Reader_Motor_Stall;
                        case ReaderMonitorState.PIMTamper:
                            return _imageiStarPIM485Reader_PIM_Tamper;
                        case ReaderMonitorState.ManualLockOverride:
                            return _imageiStarPIM485Reader_ManualLockOverride;
                        case ReaderMonitorState.PushButton:
                            return _imageiStarPIM485Reader_PushButton;
                        case ReaderMonitorState.AperioKeyCylinderOverride:
                            return _imageiStarAperioReader_KeyCylinderOverride;
                        case ReaderMonitorState.AperioLockStateLocked:
                            return _imageiStarAperioReader_LockStateLocked;
                        case ReaderMonitorState.AperioLockStateJammed:
                            return _imageiStarAperioReader_LockStateJammed;
                    }
                }
                catch
                {
                    return null;
                }

                try
                {
                    // The same integer is reinterpreted as a common state; both NotApplicable and
                    // NotPolled show the unknown-reader image.
                    switch ((CommonImageState)stateEnumValue)
                    {
                        case CommonImageState.NotApplicable:
                            return _imageReaderUnknown;
                        case CommonImageState.NotPolled:
                            return _imageReaderUnknown;
                    }
                }
                catch
                {
                    return null;
                }
            }
            // Values that match neither enum produce no image.
            return null;
        }

        public ReaderClientComponent()
        {
        }
    }

    /// <summary>
    /// This is the executor that ReaderClientComponent registers under the framework's EditExecutor
    /// key; it only narrows when Edit is shown.
    /// </summary>
    public class EditExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor
    {
        public override bool ShowOnContextMenu
        {
            get
            {
                // The base answer is kept as-is unless multi-server operation is authorized and
                // this client is connected to the master application server.
                var showOnContextMenu = base.ShowOnContextMenu;
                if (showOnContextMenu && ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                    && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    CurrentOperator currentOperator = ClientComponentsManager.TheCurrentOperator;
                    // The operator's active partition determines which application server the edit
                    // would be handled by.
                    int partitionID = currentOperator.ActivePartition;
                    CoreApplicationServer currentApplicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionID);

                    if (this.ClientComponent.DataObjectKeys != null)
                    {
                        foreach (ObjectKey key in this.ClientComponent.DataObjectKeys)
                        {
                            // Only the first key whose class is a Reader decides the outcome; the
                            // method returns inside this branch, so later selected readers are not
                            // checked.
                            if (typeof(Reader).IsAssignableFrom(key.ClassType))
                            {
                                Reader reader = ClientServerConnection.Instance.FindObject(key, false) as Reader;
                                // If the reader object cannot be found, the check is skipped and
                                // the base answer is returned.
                                if (reader != null)
                                {                                    
                                    CoreApplicationServer readerApplicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(reader.PartitionID);
                                    // Servers are compared by ObjectID. For example, if the
                                    // operator's partition is served by one server and the
                                    // reader's partition by another, Edit is hidden.
                                    if (currentApplicationServer.ObjectID != readerApplicationServer.ObjectID)
                                    {
                                        return false;
                                    }
                                }
                                return showOnContextMenu;
                            }
                        }
                    }
                    // With no selected keys, or no Reader among them, the base answer stands.
                    return showOnContextMenu;
                }
                return showOnContextMenu;
            }
        }

    }
}
