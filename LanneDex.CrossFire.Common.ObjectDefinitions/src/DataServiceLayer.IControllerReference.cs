namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using System;
    using System.Runtime.InteropServices;

    /// <summary><para></para>interface to support controller reference containment in partitions</summary>
    [Guid("4E213680-B9FD-4796-84FD-AFDD56E7EEB9")]
	[ComVisible(true)]
	public interface IControllerReference
	{
        
        /// <summary><para>Get/Set the objects ControllerID property. Maps to the 'ControllerID' database column</para></summary>
        int ControllerID { get; set; }
        
        /// <summary><para>Get/Set the object's ControllerClassType property</para></summary>
        System.Type ControllerClassType { get; set; }
    }
}
