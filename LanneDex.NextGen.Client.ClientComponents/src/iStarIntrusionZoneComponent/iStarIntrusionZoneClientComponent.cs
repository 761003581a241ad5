/*
 * Client component for iStar intrusion zones. It maps a zone's monitor state to one of six status
 * images and registers arm, disarm, force-arm, door-and-input, maintenance-mode and admin-monitor
 * actions. The images live in static holders shared by all instances. A state image can be
 * requested by state name or by numeric value. The numeric path can take the state from a single
 * selected zone, asks the base class first, and falls back to the local table. In both paths, a
 * state matching no case gets the unknown image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarIntrusionZone), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "iStarIntrusionZoneIcon",
        ImageResourceName = "iStarIntrusionZone",
        CategoryLevel = "AreasAndZones")]
    public class iStarIntrusionZoneClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Protected, so subclasses trace through the same switch.
        /// </summary>
        protected static TraceSwitch _traceSwitch = new TraceSwitch("iStarIntrusionZoneComponent", "iStarIntrusionZoneComponent Trace Switch");

        /// <summary>
        /// Each holder is given a lambda over a Resources property rather than an image, and the
        /// fields are returned directly wherever an Image is expected.
        /// </summary>
        private static readonly ImageHolder _imageIntrusionZoneArmed = new ImageHolder(() => Resources.IntrusionZoneArmed);
        private static readonly ImageHolder _imageIntrusionZoneDisabled = new ImageHolder(() => Resources.IntrusionZoneDisabled);
        private static readonly ImageHolder _imageIntrusionZoneDisarmed = new ImageHolder(() => Resources.IntrusionZoneDisarmed);
        private static readonly ImageHolder _imageIntrusionZoneNotReadyToArm = new ImageHolder(() => Resources.IntrusionZoneNotReadyToArm);
        private static readonly ImageHolder _imageIntrusionZoneUnknown = new ImageHolder(() => Resources.IntrusionZoneUnknown);
        private static readonly ImageHolder _imageIntrusionZoneViolated = new ImageHolder(() => Resources.IntrusionZoneViolated);


        public iStarIntrusionZoneClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In iStarIntrusionZoneClientComponent constructor");
        }

        public override Image StateImage(string stateCode)
        {
            // Enum.Parse is case-sensitive and throws on a null string or a name the enum does not
            // define. A numeric string also parses: "Armed" reaches the Armed case, while "99"
            // yields value 99, matches no case, and falls to the default.
            switch (Convert.ToInt32(Enum.Parse(typeof(InstrusionZoneMonitorState), stateCode)))
            {
                case (int)InstrusionZoneMonitorState.Armed:
                    return _imageIntrusionZoneArmed;
                case (int)InstrusionZoneMonitorState.Disabled:
                    return _imageIntrusionZoneDisabled;
                case (int)InstrusionZoneMonitorState.Disarmed:
                    return _imageIntrusionZoneDisarmed;
                case (int)InstrusionZoneMonitorState.NotReadyToArm:
                    return _imageIntrusionZoneNotReadyToArm;
                case (int)InstrusionZoneMonitorState.Unknown:
                    return _imageIntrusionZoneUnknown;
                case (int)InstrusionZoneMonitorState.Violated:
                    return _imageIntrusionZoneViolated;
                default:
                    return _imageIntrusionZoneUnknown;
            }
        }

        /// <summary>
        /// With defaults false, the method resolves a missing state from the selection and lets the
        /// base class answer first. With defaults true, it goes straight to the local
        /// state-to-image table.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image img = null;
            if (!defaults)
            {
                // A negative value means no state was supplied. The current MonitorState is used
                // only when exactly one object is selected and that object is an IntrusionZone.
                // With zero or several selected objects, or with a non-zone object, the negative
                // value is kept.
                if (DataObjects.Count == 1 && stateEnumValue < 0)
                {
                    var iz = DataObjects[0] as IntrusionZone;
                    if (iz != null) stateEnumValue = (int)iz.MonitorState;
                }

                // Any non-null image from the base takes priority over the local table.
                img = base.StateImage(stateEnumValue, defaults);
                if (img != null)
                {
                    return img;
                }
            }

            // Reached either when defaults is true or when the base returned null. A value that is
            // still negative, or that matches no enum member, falls through to the unknown image.
            if (img == null || defaults)
            {
                switch ((InstrusionZoneMonitorState)stateEnumValue)
                {
                    case InstrusionZoneMonitorState.Armed:
                        return _imageIntrusionZoneArmed;
                    case InstrusionZoneMonitorState.Disabled:
                        return _imageIntrusionZoneDisabled;
                    case InstrusionZoneMonitorState.Disarmed:
                        return _imageIntrusionZoneDisarmed;
                    case InstrusionZoneMonitorState.NotReadyToArm:
                        return _imageIntrusionZoneNotReadyToArm;
                    case InstrusionZoneMonitorState.Unknown:
                        return _imageIntrusionZoneUnknown;
                    case InstrusionZoneMonitorState.Violated:
                        return _imageIntrusionZoneViolated;
                    default:
                        return _imageIntrusionZoneUnknown;
                }
            }

            return _imageIntrusionZoneUnknown;
        }

        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In iStarIntrusionZoneClientComponent RegisterExecutors");

            // Base registration runs first so that the three view executors it adds exist before
            // they are removed.
            base.RegisterExecutors();

            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

            
            // The arm, disarm and force-arm executors are keyed by literal strings under this
            // class's path. The door-and-input and maintenance-mode executors are keyed by their
            // type's full name, and the admin monitor by its MenuID constant.
            Executors.Add("LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneClientComponent.ArmIntrusionZone", new ArmIntrusionZone());
            Executors.Add("LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneClientComponent.DisarmIntrusionZone", new DisarmIntrusionZone());
            Executors.Add("LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneClientComponent.ForceArmIntrusionZone", new ForceArmIntrusionZone());
            Executors.Add(typeof(DisplayDoorsAndInputsExecutor).FullName, new DisplayDoorsAndInputsExecutor());
            Executors.Add(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor).FullName, new LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor());
            Executors.Add(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor).FullName, new LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor());

            Executors.Add(LanneDex.CrossFire.Client.ClientComponentsFramework.AdminMonitorExecutor.MenuID, new LanneDex.CrossFire.Client.ClientComponentsFramework.AdminMonitorExecutor());
        }

        /// <summary>
        /// Reports success without doing any loading of its own.
        /// </summary>
        public override bool LoadComponent()
        {
            return true;
        }        
        
        //****************************************
        // UI
        //****************************************

        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new edit control is built on every read of this property.
                return new iStarIntrusionZoneEditControl();
            }
        }

    }
}
