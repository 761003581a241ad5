namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the DatabaseVersion</para></summary>
    [Guid("3D607B89-BF81-4e1d-9EE4-D996DB19F64A")]
	[ComVisible(true)]
	public interface IDatabaseVersion : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Get/Set the object's Version property</para></summary>
        string Version { get; }
        
        /// <summary><para>Get/Set the object's ProductVersion property</para></summary>
        string ProductVersion { get; }
        
        /// <summary><para>Get/Set the object's PlatformObjectVersion property</para></summary>
        string PlatformObjectVersion { get; set; }
        
        /// <summary><para>Get/Set the object's ProductObjectVersion property</para></summary>
        string ProductObjectVersion { get; set; }
        
        /// <summary><para>Get/Set the object's GUID property</para></summary>
        System.Guid GUID { get; }
    }
}
