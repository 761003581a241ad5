/*
 * Serializable client configuration for latching an event; unlike most sibling actions it records
 * XFEvent and this class by assembly-qualified name when building SH.LatchEvent.
 */
using SH = LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using System;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.Actions
{
	[Serializable]
	public class LatchEvent : SetPropertyActionBase, IActionConfiguration
	{
		public LatchEvent()
			: base()
		{
			SH.LatchEvent action = new SH.LatchEvent();
			action.TargetType = typeof(XFEvent).AssemblyQualifiedName;
			action.ConfigurationType = typeof(LatchEvent).AssemblyQualifiedName;
		
			ActionObject = action;
		}
	}
}
