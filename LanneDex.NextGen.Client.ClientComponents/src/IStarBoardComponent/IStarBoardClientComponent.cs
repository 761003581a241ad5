/*
 * Sets up the client-side behavior of iStar board objects in the client component framework. There
 * are two components: one for iStarACMBoard and one for iStarComBoard, each bound through the
 * ClientComponent attribute with the framework edit verb as its default. Each RegisterExecutors
 * starts from the base set of executors and removes the view verbs. For ACM boards it then adds
 * maintenance mode commands; for Com boards it replaces the edit verb with the local EditExecutor.
 * That executor's menu check stages a qualifying Com board in DataObjects, and its Execute reads
 * that board back to decide whether the editor opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Diagnostics;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.IStarBoardComponent
{
	[ClientComponent(typeof(iStarACMBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "IStarBoard", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
	public sealed class IStarBoardClientComponent : ProductClientComponent
	{
		/// <summary>
		/// Static, so every instance of this component traces through the one switch named
		/// IStarBoardComponent.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("IStarBoardComponent", "IStarBoardComponent Trace Switch");

		#region Constructors

		public IStarBoardClientComponent()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In IStarBoardClientComponent constructor");
		}

		#endregion

		#region Public Methods

		public override void RegisterExecutors()
		{
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In IStarBoardClientComponent RegisterExecutors");
 
			// The removals and additions come after the base call so that they act on whatever the
			// base registration has put in place.
			base.RegisterExecutors();
			Executors.Remove(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor).FullName);
			Executors.Remove(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor).FullName);
			Executors.Remove(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor).FullName);
			// The maintenance mode executors use the same key scheme as the framework verbs, which
			// is the full type name of the executor.
			Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
			Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
		}

		[ClientComponentEditUI]
		public Control ClientComponentEditUI
		{
			get
			{
				Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In IStarBoardClientComponent get ClientComponentEditUI");
				// A new edit control is built on every read of this property; nothing is cached
				// between reads.
				return new IStarBoardEditControl();
			}
		}

		#endregion
	}

	[ClientComponent(typeof(iStarComBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "IStarBoard", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
	public sealed class IStarComBoardClientComponent : ProductClientComponent
	{
		#region Private Fields
		private static TraceSwitch _traceSwitch = new TraceSwitch("IStarComBoardClientComponent", "IStarComBoardClientComponent Trace Switch");
		#endregion
        
		public override void RegisterExecutors()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In IStarComBoardClientComponent RegisterExecutors");

			base.RegisterExecutors();
			// The indexer assignment replaces the framework edit verb under its own full name. The
			// attribute's DefaultVerb string is that same name, so the default action resolves to
			// the local EditExecutor.
			Executors[typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor).FullName] = new EditExecutor();
			Executors.Remove(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor).FullName);
			Executors.Remove(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor).FullName);
			Executors.Remove(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor).FullName);
		}

		[ClientComponentEditUI]
		public Control ClientComponentEditUI
		{
			get
			{
				Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In IStarComBoardClientComponent get ClientComponentEditUI");
				return new IStarComBoardEditControl();
			}
		}
	}

	/// <summary>
	/// Class for editting IStarComBoard client component.
	/// </summary>
	public class EditExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor
	{
		public override bool ShowOnContextMenu
		{
			get
			{
				// Reading this property has side effects. When it returns true, it narrows the
				// board's AvailableProtocols to Directly and Serial4 and appends the board to
				// DataObjects, where Execute looks for it.
				if (base.ClientComponent.DataObjectKeys != null && base.ClientComponent.DataObjectKeys.Count == 1)
				{					
					var key = base.ClientComponent.DataObjectKeys[0] as ObjectKey;
					if (key != null && key.ClassType == typeof(iStarComBoard))
					{
						var comboard = ClientServerConnection.Instance.FindObject(key) as iStarComBoard;
						// Only a Com board whose parent is an iStarUltraACMBoard qualifies; boards
						// under any other parent leave the menu entry hidden.
						if (comboard != null && comboard.ParentClassType == typeof(iStarUltraACMBoard))
						{
							comboard.AvailableProtocols = new iStarComBoardProtocol[] { iStarComBoardProtocol.Directly, iStarComBoardProtocol.Serial4 };
							base.ClientComponent.DataObjects.Add(comboard);
							return true;
						}
					}
				}
				return false;
			}
		}
        public override object Execute(EventArgs args)
        {
            if (base.ClientComponent.DataObjects != null && base.ClientComponent.DataObjects.Count == 1)
            {
                iStarBoard board = base.ClientComponent.DataObjects[0] as iStarBoard;
                if (board != null)
                {
                    // The edit opens only for the six Ultra controller types listed, or for an
                    // iStarPIM485Board. If Controller is not an iStarController, the
                    // null-conditional comparisons are all false. For example, a board on a plain
                    // iStar controller returns null and no editor appears.
                    if ((board.Controller as iStarController)?.ControllerType == ControllerTypes.iStarUltraLOWSEC
                    || (board.Controller as iStarController)?.ControllerType == ControllerTypes.iStarUltraLOWSECLite
                    || (board.Controller as iStarController)?.ControllerType == ControllerTypes.iStarUltraMercury
                    || (board.Controller as iStarController)?.ControllerType == ControllerTypes.iStarUltraFLX
                    || (board.Controller as iStarController)?.ControllerType == ControllerTypes.iStarUltraLE
                    || (board.Controller as iStarController)?.ControllerType == ControllerTypes.iStarUltraSE
                    || board.ClassType == typeof(iStarPIM485Board))
                    {
                        return base.Execute(args);
                    }
                }
            }
            return null;
        }
	}
}
