/*
 * Serializable client configuration for pulsing an event; the SH.PulseEvent it builds names
 * XFEvent and this class by assembly-qualified rather than full type name.
 */
using SH = LanneDex.CrossFire.Common.Actions;
using System;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.Actions
{
	[Serializable]
	public class PulseEvent : SetPropertyActionBase, IActionConfiguration
	{
		public PulseEvent()
			: base()
		{
			SH.PulseEvent action = new SH.PulseEvent();
			action.TargetType = typeof(XFEvent).AssemblyQualifiedName;
			action.ConfigurationType = typeof(PulseEvent).AssemblyQualifiedName;
		
			ActionObject = action;
		}
	}
}
