/*
 * Client configurations for the two event-activation actions, each building its shared SH action
 * aimed at XFEvent and stored as ActionObject. Each overrides Editor so that reading the base
 * editor hands its ObjectFilter method to the SetPropertyControl. ObjectFilter looks at the data
 * object of the control hosting the editor and either returns the given where clause unchanged or
 * appends the condition ControllerID <= 0. The two filters differ only in that ActivateEvent also
 * checks the object's ClassType before adding the condition.
 */
using LanneDex.CrossFire.Client.Core;
using SH = LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
namespace LanneDex.CrossFire.Client.Actions
{
    public class ActivateEvent : SetPropertyActionBase, IActionConfiguration
    {
        public ActivateEvent()
            : base()
        {
            SH.ActivateEvent action = new SH.ActivateEvent();
            action.TargetType = typeof(XFEvent).FullName;
            action.ConfigurationType = typeof(ActivateEvent).FullName;
            ActionObject = action;
        }

        /// <summary>
        /// Gets the list of allowed event triggeres
        /// </summary>
        public string ObjectFilter(string whereClause)
        {
            // Reaches the top container of the editor; if it is not an
            // IClientComponentControlBuilder, or has no data object, the clause is returned
            // unchanged.
            IClientComponentControlBuilder control = Editor.TopLevelControl as IClientComponentControlBuilder;
            if (control != null)
            {
                if (control.DataObject != null)
                {
                    IDataServiceObject dataServiceObject = control.DataObject;
                    // Controller type 2 or 8 keeps the clause as is; any other value skips the
                    // ControllerClassType branch and falls through to the ClassType check below
                    // rather than returning.
                    if (dataServiceObject.Property.Contains("ControllerType"))
                    {
                        int controllerClassType = (int)dataServiceObject.Property["ControllerType"];
                        if (controllerClassType == 2 || controllerClassType == 8)
                            return whereClause;
                    }
                    else if (dataServiceObject.Property.Contains("ControllerClassType"))
                    {
                        // A value that is not a Type becomes null here and exempts the object, as
                        // does an iStarController class, compared ignoring case.
                        Type componentClassType = dataServiceObject.Property["ControllerClassType"] as Type;
                        if (componentClassType == null)
                            return whereClause;
                        if(string.Compare( componentClassType.FullName,"LanneDex.NextGen.Common.SecurityObjects.iStarController",true)==0)
                            return whereClause;
                    }
                    // Reached only when no controller rule exempted the object; without a
                    // ClassType entry holding a Type, the clause is returned unchanged.
                    if (dataServiceObject.Property.Contains("ClassType"))
                    {
                        Type obClass = dataServiceObject.Property["ClassType"] as Type;
                        if (obClass != null)
                        {
                            // Intrusion zones and cluster areas keep the clause; every other class
                            // is limited to rows with ControllerID <= 0.
                            if (string.Compare(obClass.FullName, "LanneDex.NextGen.Common.SecurityObjects.iStarIntrusionZone", true) == 0 || string.Compare(obClass.FullName, "LanneDex.NextGen.Common.SecurityObjects.ClusterArea", true) == 0)
                                return whereClause;
                            // Example: an empty clause becomes "ControllerID <= 0", while "Name =
                            // 'X'" becomes "Name = 'X' AND ControllerID <= 0".
                            if (string.IsNullOrEmpty(whereClause))
                                whereClause = "ControllerID <= 0";
                            else
                                whereClause += " AND ControllerID <= 0";
                        }
                    }
                }
            }
            return whereClause;
        }

        public override Control Editor
        {
            get
            {
                // The filter is attached only while the control has none, so an existing delegate
                // is never replaced on later reads.
                Control baseControl = base.Editor;
                if (baseControl != null)
                {
                    SetPropertyControl spControl = baseControl as SetPropertyControl;
                    if (spControl.ObjectFilter == null)
                        spControl.ObjectFilter = ObjectFilter;
                }
                return baseControl;
            }
        }
    }
    /// <summary>
    /// Same pattern as ActivateEvent but for the SH.ActivateEventOutsideTimespec action; its filter
    /// has no ClassType exemption.
    /// </summary>
    public class ActivateEventOutsideTimeSpec : SetPropertyActionBase, IActionConfiguration
    {
        public ActivateEventOutsideTimeSpec()
            : base()
        {
            SH.ActivateEventOutsideTimespec action = new SH.ActivateEventOutsideTimespec();
            action.TargetType = typeof(XFEvent).FullName;
            action.ConfigurationType = typeof(ActivateEventOutsideTimeSpec).FullName;
            ActionObject = action;
        }

        /// <summary>
        /// Gets the list of allowed event triggeres
        /// </summary>
        public string ObjectFilter(string whereClause)
        {
            // A top control that is not an IClientComponentControlBuilder, or a missing data
            // object, returns the clause untouched.
            IClientComponentControlBuilder control = Editor.TopLevelControl as IClientComponentControlBuilder;
            if (control != null)
            {
                if (control.DataObject != null)
                {
                    IDataServiceObject dataServiceObject = control.DataObject;
                    if (dataServiceObject.Property.Contains("ControllerType"))
                    {
                        int controllerClassType = (int)dataServiceObject.Property["ControllerType"];
                        if (controllerClassType == 2 || controllerClassType == 8)
                            return whereClause;
                    }
                    else if (dataServiceObject.Property.Contains("ControllerClassType"))
                    {
                        Type componentClassType = dataServiceObject.Property["ControllerClassType"] as Type;
                        if (componentClassType == null)
                            return whereClause;
                        if (string.Compare(componentClassType.FullName, "LanneDex.NextGen.Common.SecurityObjects.iStarController", true) == 0)
                            return whereClause;
                    }
                    // Any data object not exempted by a controller rule is restricted; e.g.
                    // ControllerType 5 with an empty clause yields "ControllerID <= 0".
                    if (string.IsNullOrEmpty(whereClause))
                        whereClause = "ControllerID <= 0";
                    else
                        whereClause += " AND ControllerID <= 0";
                }
            }
            return whereClause;
        }

        public override Control Editor
        {
            get
            {
                Control baseControl = base.Editor;
                if (baseControl != null)
                {
                    SetPropertyControl spControl = baseControl as SetPropertyControl;
                    // Attaches this class's filter only when the control has none yet.
                    if (spControl.ObjectFilter == null)
                        spControl.ObjectFilter = ObjectFilter;
                }
                return baseControl;
            }
        }
    }
}
