/*
 * Registers a client component for ApcAddOnBoard objects whose default verb is the edit executor,
 * placed under a hardware category with its own icon. After the base class fills the executor
 * table, the component removes three view executors and adds executors that turn maintenance mode
 * on and off. It also supplies an edit control and a state image, but only for the reject journal
 * state.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.ApcAddOnBoardComponent
{
    [ClientComponent(typeof(ApcAddOnBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "IStarBoard", CategoryLevel = "Hardware|apCAndiStar|apC")]
    public sealed class ApcAddOnBoardClientComponent : ProductClientComponent
    {
        public ApcAddOnBoardClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, new object[]
            {
                "In apc main board ClientComponent constructor"
            });
        }
        
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, new object[]
            {
                "In ApcClientComponent RegisterExecutors"
            });
            // The base registration must run first, because the removals below only affect entries
            // it has already added. The maintenance executors are keyed by their full type names.
            base.RegisterExecutors();
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            base.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            base.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }
        
        public override System.Drawing.Image StateImage(string stateCode)
        {
            // Enum.Parse accepts a member name or a numeric string, for example "Reject". A null
            // or unmatched code throws. The parsed value is converted to int and then cast back to
            // the enum type.
            int stateValue = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode), System.Globalization.CultureInfo.InvariantCulture);
            JournalLogStateCode journalLogStateCode = (JournalLogStateCode)stateValue;
            System.Drawing.IconConverter iconConverter = new System.Drawing.IconConverter();
            // Only Reject has an image; every other state returns null.
            if (journalLogStateCode == CrossFire.Common.Shared.JournalLogStateCode.Reject)
            {
                return (System.Drawing.Image)_imageCardReject241;
            }
            return null;
        }
        
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // Each read of this property builds a new control instance.
                return new ApcAddOnBoardEditControl();
            }
        }
        
        private static readonly ImageHolder _imageCardReject241 = new ImageHolder(() => { return global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.cardReject241; });

        private static TraceSwitch _traceSwitch = new TraceSwitch("ApcComponent", "ApcComponent Trace Switch");
    }
}
