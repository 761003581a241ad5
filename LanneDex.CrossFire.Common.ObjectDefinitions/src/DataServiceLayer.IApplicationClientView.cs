namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the ApplicationClientView</para></summary>
    [Guid("25D9F57F-CD5B-4CDC-AA64-21DF5B44C693")]
	[ComVisible(true)]
	public interface IApplicationClientView
	{
        
        /// <summary><para>Get/Set the objects ObjectID property. Maps to the 'ObjectID' database column</para></summary>
        int ObjectID { get; }
        
        /// <summary><para>Get/Set the objects GUID property. Maps to the 'GUID' database column</para></summary>
        System.Guid GUID { get; }
        
        /// <summary><para>Get/Set the objects Name property. Maps to the 'Name' database column</para></summary>
        string Name { get; }
        
        /// <summary><para>Get/Set the objects Description property. Maps to the 'Description' database column</para></summary>
        string Description { get; }
        
        /// <summary><para>Get/Set the objects ClientAvailableByDefault property. Maps to the 'ClientAvailableByDefault' database column</para></summary>
        bool ClientAvailableByDefault { get; }
        
        /// <summary><para>Get/Set the objects ProductLine property. Maps to the 'ProductLine' database column</para></summary>
        int ProductLine { get; }
    }
}
