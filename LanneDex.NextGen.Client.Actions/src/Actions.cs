/*
 * Configuration classes that pair an executable command with the object type it targets and the
 * editor used to set it up. The four guard-tour classes each keep their own command in _action and
 * build a GuardTourActionControl on it the first time Editor is read. They describe the chosen
 * tour by looking it up through ClientServerConnection, and they reject bad input in Saving by
 * throwing rather than by returning false. The other classes only build a command, stamp it with
 * target and configuration type names, and hand it to SetPropertyActionBase or
 * SetPropertyActionNoTargetBase, which supply the remaining members. Expected order of use: the
 * constructor sets ActionObject, then Editor, Details and Saving all work on that command, and
 * Dispose releases the editor.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.VideoActions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Start Guard Tour
    /// </summary>
    public class StartGuardTour : IActionConfiguration
    {
        /// <summary>
        /// Created on the first Editor read and released by Dispose; stays null until then.
        /// </summary>
        private GuardTourActionControl _control;
        /// <summary>
        /// The instance created here is replaced in the constructor through the ActionObject
        /// setter, so the command the editor and Saving work on is the one that carries the type
        /// names.
        /// </summary>
        private StartGuardTourCommand _action = new StartGuardTourCommand();
        /// <summary>
        /// Overwritten on every Details read, so it only holds the most recent description.
        /// </summary>
        private string _details;

        /// <summary>
        /// Create new action
        /// </summary>
        public StartGuardTour()
        {
            // TargetType records that the command acts on a GuardTour, and ConfigurationType
            // records which configuration class set it up. Both are stored as full type names.
            StartGuardTourCommand action = new StartGuardTourCommand();
            action.TargetType = typeof (GuardTour).FullName;
            action.ConfigurationType = typeof (StartGuardTour).FullName;
			// Goes through the setter, which casts with as; a StartGuardTourCommand passes, so
			// _action becomes this instance.
			ActionObject = action;
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        public Control Editor
        {
            get
            {
                // The editor is built lazily, so a configuration that is never shown creates no
                // control.
                if(_control == null)
                {
                    // The control is bound to whatever command _action holds at this moment.
                    // Setting ActionObject later does not rebind an editor that already exists.
                    _control = new GuardTourActionControl(_action);
                }
                return _control;
            }
        }

        /// <summary>
        /// Details of what the action does.
        /// </summary>
        public string Details
        {
            get
            {
                // Resetting first means that a TargetId of 0, with no tour looked up, yields an
                // empty string rather than a stale earlier value.
                _details = string.Empty;
                // Looks the tour up by TargetId on every read, so the text follows the current
                // selection; the as cast leaves null if nothing usable comes back.
                IDataServiceObject guardtour = ClientServerConnection.Instance.FindObject(typeof(GuardTour), _action.TargetId, false) as IDataServiceObject;
                if (null != guardtour)
                {
                    // Without partitions the tour's own ToString is the whole description.
                    if (Utility.IsPartitionedSystem() == false)
                    {
                        _details = guardtour.ToString();
                    }
                    else
                    {
                        // Unboxes the stored value directly, so the PartitionID property must hold
                        // a boxed int; any other type throws InvalidCastException, and a null
                        // throws NullReferenceException.
                        int partitionId = (int)guardtour.Property["PartitionID"];
                        // The partition is looked up the same way as the tour; if it cannot be
                        // found, the text falls back to the bare tour name below.
                        Partition partition = ClientServerConnection.Instance.FindObject(typeof(Partition), partitionId, false) as Partition;
                        if (partition != null)
                        {
                            // NameAndPartition receives the tour text as argument 0 and the
                            // partition name as argument 1.
                            _details = String.Format(Properties.Resources.NameAndPartition, guardtour.ToString(), partition.Name);
                        }
                        else
                        {
                            _details = guardtour.ToString();
                        }
                    }
                }
                else if (_action.TargetId != 0)
                {
                    // Reached when TargetId is set but the lookup returned null, e.g. TargetId 7
                    // with no object returned yields the NoPrivilege text instead of a name.
                    _details = Properties.Resources.NoPrivilege;
                }
                return _details;
            }
        }

        /// <summary>
        /// Action
        /// </summary>
        public IActionExecutor ActionObject
        {
            get{ return _action; }
            // A value of any other type makes _action null, and after that Editor, Details and
            // Saving all fail when they dereference it.
            set { _action = value as StartGuardTourCommand; }
        }
       
        /// <summary>
        /// Validate user input.
        /// </summary>
        /// <returns>success(true/false)</returns>
        public bool Saving()
        {
            // Any id below 1, including the default 0, counts as no tour chosen; the caller gets
            // an Exception carrying the resource text, not a false return.
            if (_action.TargetId < 1)
                throw new Exception(Actions.Properties.Resources.NoTourSpecified);

            // Only the start command needs a guard, so only this class checks PersonID; 0 or a
            // negative id is rejected.
            if (_action.PersonID < 1)
                throw new Exception(Actions.Properties.Resources.NoGuardSpecified);

            // ActionObject returns _action itself, so this reads back the same validated instance,
            // and the assignments below keep its values.
            StartGuardTourCommand action = ActionObject as StartGuardTourCommand;
            action.TargetId = _action.TargetId;
            action.PersonID = _action.PersonID;

            ActionObject = action;

            // Reached only when both checks pass; failures always leave by exception.
            return true;
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Cleanup
        /// </summary>
        public void Dispose()
        {
            if (_control != null)
            {
                _control.Dispose();
            }
            // Clearing the field makes a later Editor read build a new control instead of
            // returning a disposed one.
            _control = null;
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// Suspend Guard Tour
    /// </summary>
    public class SuspendGuardTour : IActionConfiguration
    {
        private GuardTourActionControl _control;
        /// <summary>
        /// Same role as in StartGuardTour; replaced by the constructor's command through the
        /// setter.
        /// </summary>
        private SuspendGuardTourCommand _action = new SuspendGuardTourCommand();
        private string _details;

        /// <summary>
        /// Create new action
        /// </summary>
        public SuspendGuardTour()
        {
            SuspendGuardTourCommand action = new SuspendGuardTourCommand();
            action.TargetType = typeof(GuardTour).FullName;
            action.ConfigurationType = typeof(SuspendGuardTour).FullName;
            // The setter accepts only a SuspendGuardTourCommand; this one passes, so _action is
            // the command that carries GuardTour as its target.
            ActionObject = action;
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        public Control Editor
        {
            get
            {
                if (_control == null)
                {
                    // Binds the editor to the current _action, as StartGuardTour does; a later
                    // ActionObject assignment leaves an existing control on the older command.
                    _control = new GuardTourActionControl(_action);
                }
                return _control;
            }
        }

        /// <summary>
        /// Details of what the action does.
        /// </summary>
        public string Details
        {
            get
            {
                _details = string.Empty;
                // Same description rules as StartGuardTour: an empty string for TargetId 0, the
                // NoPrivilege text when the lookup fails, and otherwise the name, with its
                // partition when partitions are in use.
                IDataServiceObject guardtour = ClientServerConnection.Instance.FindObject(typeof(GuardTour), _action.TargetId, false) as IDataServiceObject;
                if (null != guardtour)
                {
                    if (Utility.IsPartitionedSystem() == false)
                    {
                        _details = guardtour.ToString();
                    }
                    else
                    {
                        // PartitionID must hold a boxed int for this unboxing to succeed.
                        int partitionId = (int)guardtour.Property["PartitionID"];
                        Partition partition = ClientServerConnection.Instance.FindObject(typeof(Partition), partitionId, false) as Partition;
                        if (partition != null)
                        {
                            _details = String.Format(Properties.Resources.NameAndPartition, guardtour.ToString(), partition.Name);
                        }
                        else
                        {
                            _details = guardtour.ToString();
                        }
                    }
                }
                else if (_action.TargetId != 0)
                {
                    // A non-zero TargetId with no object returned produces the NoPrivilege text.
                    _details = Properties.Resources.NoPrivilege;
                }
                return _details;
            }
        }

        /// <summary>
        /// Action
        /// </summary>
        public IActionExecutor ActionObject
        {
            get { return _action; }
            // Any value that is not a SuspendGuardTourCommand leaves _action null.
            set { _action = value as SuspendGuardTourCommand; }
        }

        /// <summary>
        /// Validate user input.
        /// </summary>
        /// <returns>success(true/false)</returns>
        public bool Saving()
        {
            // Suspending needs only a tour, so unlike StartGuardTour there is no PersonID check; a
            // TargetId below 1 throws.
            if (_action.TargetId < 1)
                throw new Exception(Actions.Properties.Resources.NoTourSpecified);

            // This is the same instance as _action, so copying TargetId onto it keeps the
            // validated value in place.
            SuspendGuardTourCommand action = ActionObject as SuspendGuardTourCommand;
            action.TargetId = _action.TargetId;

            ActionObject = action;

            return true;
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Cleanup
        /// </summary>
        public void Dispose()
        {
            if (_control != null)
            {
                _control.Dispose();
            }
            // Lets a later Editor read build a new control.
            _control = null;
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// Resume Guard Tour
    /// </summary>
    public class ResumeGuardTour : IActionConfiguration
    {
        private GuardTourActionControl _control;
        /// <summary>
        /// Replaced by the constructor's ResumeGuardTourCommand through the setter.
        /// </summary>
        private ResumeGuardTourCommand _action = new ResumeGuardTourCommand();
        private string _details;

        /// <summary>
        /// Create new action
        /// </summary>
        public ResumeGuardTour()
        {
            ResumeGuardTourCommand action = new ResumeGuardTourCommand();
            action.TargetType = typeof(GuardTour).FullName;
            action.ConfigurationType = typeof(ResumeGuardTour).FullName;
            // The command targets GuardTour and names ResumeGuardTour as its configuration class.
            ActionObject = action;
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        public Control Editor
        {
            get
            {
                if (_control == null)
                {
                    _control = new GuardTourActionControl(_action);
                }
                return _control;
            }
        }

        /// <summary>
        /// Details of what the action does.
        /// </summary>
        public string Details
        {
            get
            {
                _details = string.Empty;
                // Same lookup and fallback chain as the other guard-tour classes; the text is
                // rebuilt on every read.
                IDataServiceObject guardtour = ClientServerConnection.Instance.FindObject(typeof(GuardTour), _action.TargetId, false) as IDataServiceObject;
                if (null != guardtour)
                {
                    if (Utility.IsPartitionedSystem() == false)
                    {
                        _details = guardtour.ToString();
                    }
                    else
                    {
                        int partitionId = (int)guardtour.Property["PartitionID"];
                        Partition partition = ClientServerConnection.Instance.FindObject(typeof(Partition), partitionId, false) as Partition;
                        if (partition != null)
                        {
                            _details = String.Format(Properties.Resources.NameAndPartition, guardtour.ToString(), partition.Name);
                        }
                        else
                        {
                            _details = guardtour.ToString();
                        }
                    }
                }
                else if (_action.TargetId != 0)
                {
                    _details = Properties.Resources.NoPrivilege;
                }
                return _details;
            }
        }

        /// <summary>
        /// Action
        /// </summary>
        public IActionExecutor ActionObject
        {
            get { return _action; }
            // Only a ResumeGuardTourCommand is kept; any other value sets _action to null.
            set { _action = value as ResumeGuardTourCommand; }
        }

        /// <summary>
        /// Validate user input.
        /// </summary>
        /// <returns>success(true/false)</returns>
        public bool Saving()
        {
            // Resuming requires only a tour id of at least 1; there is no PersonID check.
            if (_action.TargetId < 1)
                throw new Exception(Actions.Properties.Resources.NoTourSpecified);

            // Reads back the same instance held in _action, so the TargetId copy leaves it
            // unchanged.
            ResumeGuardTourCommand action = ActionObject as ResumeGuardTourCommand;
            action.TargetId = _action.TargetId;

            ActionObject = action;

            return true;
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Cleanup
        /// </summary>
        public void Dispose()
        {
            if (_control != null)
            {
                _control.Dispose();
            }
            _control = null;
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// Cancel Guard Tour
    /// </summary>
    public class CancelGuardTour : IActionConfiguration
    {
        private GuardTourActionControl _control;
        /// <summary>
        /// Replaced by the constructor's CancelGuardTourCommand through the setter.
        /// </summary>
        private CancelGuardTourCommand _action = new CancelGuardTourCommand();
        private string _details;

        /// <summary>
        /// Create new action
        /// </summary>
        public CancelGuardTour()
        {
            CancelGuardTourCommand action = new CancelGuardTourCommand();
            action.TargetType = typeof(GuardTour).FullName;
            action.ConfigurationType = typeof(CancelGuardTour).FullName;
            // The setter keeps this instance because it is a CancelGuardTourCommand.
            ActionObject = action;
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        public Control Editor
        {
            get
            {
                if (_control == null)
                {
                    // Bound to the current _action on first access only.
                    _control = new GuardTourActionControl(_action);
                }
                return _control;
            }
        }

        /// <summary>
        /// Details of what the action does.
        /// </summary>
        public string Details
        {
            get
            {
                _details = string.Empty;
                // Same lookup rules: TargetId 0 gives an empty string, a failed lookup for a
                // non-zero id gives NoPrivilege, and otherwise the tour name, with its partition
                // where applicable.
                IDataServiceObject guardtour = ClientServerConnection.Instance.FindObject(typeof(GuardTour), _action.TargetId, false) as IDataServiceObject;
                if (null != guardtour)
                {
                    if (Utility.IsPartitionedSystem() == false)
                    {
                        _details = guardtour.ToString();
                    }
                    else
                    {
                        // Requires a boxed int under PartitionID.
                        int partitionId = (int)guardtour.Property["PartitionID"];
                        Partition partition = ClientServerConnection.Instance.FindObject(typeof(Partition), partitionId, false) as Partition;
                        if (partition != null)
                        {
                            _details = String.Format(Properties.Resources.NameAndPartition, guardtour.ToString(), partition.Name);
                        }
                        else
                        {
                            _details = guardtour.ToString();
                        }
                    }
                }
                else if (_action.TargetId != 0)
                {
                    _details = Properties.Resources.NoPrivilege;
                }
                return _details;
            }
        }

        /// <summary>
        /// Action
        /// </summary>
        public IActionExecutor ActionObject
        {
            get { return _action; }
            // Any other command type leaves _action null.
            set { _action = value as CancelGuardTourCommand; }
        }

        /// <summary>
        /// Validate user input.
        /// </summary>
        /// <returns>success(true/false)</returns>
        public bool Saving()
        {
            // A cancel needs only a tour id of at least 1, and failure is reported by the thrown
            // Exception.
            if (_action.TargetId < 1)
                throw new Exception(Actions.Properties.Resources.NoTourSpecified);

            // ActionObject is _action itself, so this copy keeps the validated TargetId on the
            // same command.
            CancelGuardTourCommand action = ActionObject as CancelGuardTourCommand;
            action.TargetId = _action.TargetId;

            ActionObject = action;

            return true;
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Cleanup
        /// </summary>
        public void Dispose()
        {
            if (_control != null)
            {
                _control.Dispose();
            }
            // Clearing the field makes the next Editor read construct a new control.
            _control = null;
            GC.SuppressFinalize(this);
        }

        #endregion
    }


    /// <summary>
    /// Arm Intrusion Point
    /// </summary>
    public class ArmIntrusionZone : SetPropertyActionBase, IActionConfiguration
    {
        public ArmIntrusionZone()
        {
            // Editor, Details and Saving come from SetPropertyActionBase; this class only supplies
            // a command that targets IntrusionZone.
            ArmIntrusionZoneCommand action = new ArmIntrusionZoneCommand();
            action.TargetType = typeof(IntrusionZone).FullName;
            action.ConfigurationType = typeof(ArmIntrusionZone).FullName;
            // Uses the base class's ActionObject, so the base works on this command.
            ActionObject = action;
        }
    }

    /// <summary>
    /// Disarm Intrusion Point
    /// </summary>
    public class DisarmIntrusionZone : SetPropertyActionBase, IActionConfiguration
    {
        public DisarmIntrusionZone()
        {
            // Same pattern as ArmIntrusionZone, with a disarm command aimed at IntrusionZone.
            DisarmIntrusionZoneCommand action = new DisarmIntrusionZoneCommand();
            action.TargetType = typeof(IntrusionZone).FullName;
            action.ConfigurationType = typeof(DisarmIntrusionZone).FullName;
            ActionObject = action;
        }
    }
    
    /// <summary>
    /// Force Arm Intrusion Point
    /// </summary>
    public class ForceArmIntrusionZone : SetPropertyActionBase, IActionConfiguration
    {
        public ForceArmIntrusionZone()
        {
            // Same pattern, using the force-arm command and recording ForceArmIntrusionZone as the
            // configuration class.
            ForceArmIntrusionZoneCommand action = new ForceArmIntrusionZoneCommand();
            action.TargetType = typeof(IntrusionZone).FullName;
            action.ConfigurationType = typeof(ForceArmIntrusionZone).FullName;
            ActionObject = action;
        }
    }

    /// <summary>
    /// Toggle Intrusion Point
    /// </summary>
    public class ToggleIntrusionZoneMode : SetPropertyActionBase, IActionConfiguration
    {
        public ToggleIntrusionZoneMode()
        {
            // Same pattern, using the toggle-mode command on an IntrusionZone target.
            ToggleIntrusionZoneModeCommand action = new ToggleIntrusionZoneModeCommand();
            action.TargetType = typeof(IntrusionZone).FullName;
            action.ConfigurationType = typeof(ToggleIntrusionZoneMode).FullName;
            ActionObject = action;
        }
    }

    /// <summary>
    /// Show Intrusion Point Status
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class ShowIntrusionZoneStatus : SetPropertyActionBase, IActionConfiguration
    {
        public ShowIntrusionZoneStatus()
        {
            // Same IntrusionZone target; this class differs from the arm and disarm ones only in
            // its command type and its ActionFilter attribute.
            ShowIntrusionZoneStatusCommand action = new ShowIntrusionZoneStatusCommand();
            action.TargetType = typeof(IntrusionZone).FullName;
            action.ConfigurationType = typeof(ShowIntrusionZoneStatus).FullName;
            ActionObject = action;
        }
    }

    /// <summary>
    /// Show Intrusion Point Offnormal Points
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class ShowIntrusionZoneOffnormalPoints : SetPropertyActionBase, IActionConfiguration
    {
        public ShowIntrusionZoneOffnormalPoints()
        {
            // Same pattern as ShowIntrusionZoneStatus, with the off-normal-points command.
            ShowIntrusionZoneOffnormalPointsCommand action = new ShowIntrusionZoneOffnormalPointsCommand();
            action.TargetType = typeof(IntrusionZone).FullName;
            action.ConfigurationType = typeof(ShowIntrusionZoneOffnormalPoints).FullName;
            ActionObject = action;
        }
    }

    /// <summary>
    /// Unlock Door (Local Filter)
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class UnlockLocalDoor : SetPropertyActionNoTargetBase, IActionConfiguration
    {
        /// <summary>
        /// The base constructor receives the command instance and this configuration type. Unlike
        /// the SetPropertyActionBase classes, no TargetType is set here.
        /// </summary>
        public UnlockLocalDoor()
            : base(new UnlockLocalDoorCommand(), typeof(UnlockLocalDoor))
        {
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        Control IActionConfiguration.Editor
        {
            get
            {
                // The explicit interface member makes a read of Editor through
                // IActionConfiguration return the base class's Editor.
                return base.Editor;
            }
        }

        #endregion
    }

    /// <summary>
    /// Lock Door (Local Filter)
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class LockLocalDoor : SetPropertyActionNoTargetBase, IActionConfiguration
    {
        /// <summary>
        /// Passes a lock command and its configuration type to the base, as UnlockLocalDoor does.
        /// </summary>
        public LockLocalDoor()
            : base(new LockLocalDoorCommand(), typeof(LockLocalDoor))
        {
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        Control IActionConfiguration.Editor
        {
            get
            {
                return base.Editor;
            }
        }

        #endregion
    }

    /// <summary>
    /// Secure Door (Local Filter)
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class SecureLocalDoor : SetPropertyActionNoTargetBase, IActionConfiguration
    {
        /// <summary>
        /// Same construction as the other local door classes, with the secure command.
        /// </summary>
        public SecureLocalDoor()
            : base(new SecureLocalDoorCommand(), typeof(SecureLocalDoor))
        {
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        Control IActionConfiguration.Editor
        {
            get
            {
                return base.Editor;
            }
        }

        #endregion
    }

    /// <summary>
    /// Local Arm Intrusion Point
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class ArmLocalIntrusionZone : SetPropertyActionNoTargetBase, IActionConfiguration
    {
        /// <summary>
        /// Local intrusion variant: the base gets the command and configuration type, and no
        /// IntrusionZone target type is set here.
        /// </summary>
        public ArmLocalIntrusionZone()
            : base(new ArmLocalIntrusionZoneCommand(), typeof(ArmLocalIntrusionZone))
        {
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        Control IActionConfiguration.Editor
        {
            get
            {
                return base.Editor;
            }
        }

        #endregion
    }

    /// <summary>
    /// Local Disarm Intrusion Point
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class DisarmLocalIntrusionZone : SetPropertyActionNoTargetBase, IActionConfiguration
    {
        /// <summary>
        /// Same construction as ArmLocalIntrusionZone, with the disarm command.
        /// </summary>
        public DisarmLocalIntrusionZone()
            : base(new DisarmLocalIntrusionZoneCommand(), typeof(DisarmLocalIntrusionZone))
        {
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        Control IActionConfiguration.Editor
        {
            get
            {
                return base.Editor;
            }
        }

        #endregion
    }

    /// <summary>
    /// Local Force Arm Intrusion Point
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class ForceArmLocalIntrusionZone : SetPropertyActionNoTargetBase, IActionConfiguration
    {
        /// <summary>
        /// Same construction, with the force-arm command.
        /// </summary>
        public ForceArmLocalIntrusionZone()
            : base(new ForceArmLocalIntrusionZoneCommand(), typeof (ForceArmLocalIntrusionZone))
        {
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        Control IActionConfiguration.Editor
        {
            get
            {
                return base.Editor;
            }
        }

        #endregion
    }
   
    /// <summary>
    /// Local Toggle Arm Mode Intrusion Point
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class ToggleLocalIntrusionZoneMode : SetPropertyActionNoTargetBase, IActionConfiguration
    {
        /// <summary>
        /// Same construction, with the toggle-mode command.
        /// </summary>
        public ToggleLocalIntrusionZoneMode()
            : base(new ToggleLocalIntrusionZoneModeCommand(), typeof(ToggleLocalIntrusionZoneMode))
        {
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        Control IActionConfiguration.Editor
        {
            get
            {
                return base.Editor;
            }
        }

        #endregion
    }

    /// <summary>
    /// Local Show Intrusion Point Status
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class ShowLocalIntrusionZoneStatus : SetPropertyActionNoTargetBase, IActionConfiguration
    {
        /// <summary>
        /// Same construction, with the status command.
        /// </summary>
        public ShowLocalIntrusionZoneStatus()
            : base(new ShowLocalIntrusionZoneStatusCommand(), typeof(ShowLocalIntrusionZoneStatus))
        {
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        Control IActionConfiguration.Editor
        {
            get
            {
                return base.Editor;
            }
        }

        #endregion
    }

    /// <summary>
    /// Local Show Intrusion Point Status Offnormal Points
    /// </summary>
    [ActionFilter(ActionFilterTypes.Manual)]
    public class ShowLocalIntrusionZoneOffnormalPoints : SetPropertyActionNoTargetBase, IActionConfiguration
    {
        /// <summary>
        /// Same construction, with the off-normal-points command.
        /// </summary>
        public ShowLocalIntrusionZoneOffnormalPoints()
            : base(new ShowLocalIntrusionZoneOffnormalPointsCommand(), typeof(ShowLocalIntrusionZoneOffnormalPoints))
        {
        }

        #region IActionConfiguration Members

        /// <summary>
        /// Action Editor
        /// </summary>
        Control IActionConfiguration.Editor
        {
            // Routes IActionConfiguration.Editor to the base class's editor, like the other local
            // classes.
            get
            {
                return base.Editor;
            }
        }

        #endregion
    }

    /// <summary>
    /// Fires event until override
    /// </summary>
    [ActionFilter(ActionFilterTypes.Event)]
    public class ActivateEventUntilOverride : SetPropertyActionBase, IActionConfiguration
    {
        public ActivateEventUntilOverride()
        {
            // The fully qualified name is required because this configuration class has the same
            // simple name as the command class in LanneDex.NextGen.Common.Actions.
            LanneDex.NextGen.Common.Actions.ActivateEventUntilOverride action = new LanneDex.NextGen.Common.Actions.ActivateEventUntilOverride();
            // Targets XFEvent objects rather than the intrusion or guard-tour types used above.
            action.TargetType = typeof(LanneDex.CrossFire.Common.Objects.XFEvent).FullName;
            action.ConfigurationType = typeof(ActivateEventUntilOverride).FullName;
            ActionObject = action;
        }
    }

    /// <summary>
    /// Enable star reader keypad
    /// </summary>
    public class EnableKeypadCommand : SetPropertyActionBase, IActionConfiguration
    {
        public EnableKeypadCommand()
        {
            // Fully qualified for the same reason as in ActivateEventUntilOverride: this class
            // shares its simple name with the command class.
            LanneDex.NextGen.Common.Actions.EnableKeypadCommand action = new LanneDex.NextGen.Common.Actions.EnableKeypadCommand();
            // The command targets iStarReader objects, and this class is recorded as its
            // configuration type.
            action.TargetType = typeof(iStarReader).FullName;
            action.ConfigurationType = typeof(EnableKeypadCommand).FullName;
            ActionObject = action;
        }
    }
}
