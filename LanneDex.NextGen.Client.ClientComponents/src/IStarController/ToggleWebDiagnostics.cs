/*
 * Provides a single menu command that switches web diagnostics on an iStar controller. Its caption
 * and icon come from the controller's current WebDiagnosticsEnabled state, which is looked up from
 * the first selected key on each read. The command appears only for one online Ultra-family
 * controller that is not a video controller.
 */
using System;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    public class ToggleWebDiagnostics : ManualActionExecutor
    {
		private Icon enabledIcon;
		private Icon disabledIcon;
		/// <summary>
		/// Both icons are loaded once here, and DisplayIcon picks between them on each read.
		/// </summary>
		public ToggleWebDiagnostics()
			: base(Properties.Resources.EnableWebDiagnostics, new LanneDex.NextGen.Common.Actions.ToggleWebDiagnostics(), System.DateTime.Now, System.DateTime.Now, false)
        {

			this.enabledIcon = Properties.Resources.WebChk;
			this.disabledIcon = Properties.Resources.WebX;
        }

		public override Icon DisplayIcon
		{
			get
			{
				// When diagnostics are off, the field loaded from WebChk is returned; when they
				// are on, the one from WebX is returned. This follows the DisplayName caption,
				// which offers the opposite of the current state.
				iStarController tempController = ClientServerConnection.Instance.FindObject(base.ClientComponent.DataObjectKeys[0] as ObjectKey, false) as iStarController;
				if (tempController != null)
				{
					if (!tempController.WebDiagnosticsEnabled)
					{
						return enabledIcon;
					}
					else
					{
						return disabledIcon;
					}
				}
				else
				{
					return null;
				}
			}
		}

		public override string DisplayName
		{
			get
			{
				// When there are no keys or the controller is not found, the caption falls back to
				// the enable text.
				if (base.ClientComponent.DataObjectKeys.Count > 0)
				{
					iStarController tempController = ClientServerConnection.Instance.FindObject(base.ClientComponent.DataObjectKeys[0] as ObjectKey, false) as iStarController;
					if (tempController != null)
					{
						if (tempController.WebDiagnosticsEnabled)
						{
							return Properties.Resources.DisableWebDiagnostic;
						}
						else
						{
							return Properties.Resources.EnableWebDiagnostics;
						}
					}
				}
				return Properties.Resources.EnableWebDiagnostics;
			}
		}

		public override bool ShowOnContextMenu
		{
			get
			{
				// The key list is checked for null and emptiness before the first key is read.
				if (base.ClientComponent.DataObjectKeys == null || base.ClientComponent.DataObjectKeys.Count == 0) return false;
				// The controller is fetched fresh through the connection, so the online and family
				// checks see its current state.
				iStarController tempController = ClientServerConnection.Instance.FindObject(base.ClientComponent.DataObjectKeys[0] as ObjectKey, false) as iStarController;
				if (tempController == null) return false;
				if (!tempController.IsUltraFamily) return false;
				if (tempController.ClassType == typeof(iStarVideoController)) return false;
				if (tempController.OnlineStatus != OnlineStatus.Online) return false;

				// The final test narrows the selection to exactly one key that is not a group.
				return base.ClientComponent.DataObjectKeys != null && base.ClientComponent.DataObjectKeys.Count == 1 && (base.ClientComponent.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group);
			}
		}
    }
}
