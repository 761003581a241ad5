namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface to manipulate actionable entities (Doors, etc.) in order to dynamically provide their views</para></summary>
    [Guid("BE949DC5-CA51-4A97-ABC3-4E65F5408674")]
	[ComVisible(true)]
	public interface IActionable
	{
        
        /// <summary><para>Does a device manage cause list</para></summary>
        bool CauseListManagedByDevice { get; }
        
        /// <summary><para>Return default value for given list</para></summary>
        string GetDefaultCauseListValue(string listId);
    }
}
