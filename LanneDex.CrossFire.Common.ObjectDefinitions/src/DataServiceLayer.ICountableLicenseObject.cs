namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using System;
    using System.ComponentModel;

    /// <summary><para>Hints to License Services system whether or not this object</para>
    /// <para>is counted against a license. All licensed objects will</para>
    /// <para>implement this interface.</para></summary>
    public interface ICountableLicenseObject
	{
        
        /// <summary><para>Describes the object, for display in the license configuration</para></summary>
        string DisplayName { get; }
        
        /// <summary><para>If enabled, this object is counted against the license</para></summary>
        bool Enabled { get; set; }
        
        /// <summary><para>The Type of this object as used by the license system. The</para>
        /// <para>DataServiceObjectFactory defines which classes are valid types</para>
        /// <para>in licensing.</para></summary>
        System.Type ClassType { get; }
        
        /// <summary><para>The GUID tagging this counted object in a license core.</para></summary>
        System.Guid LicenseGuid { get; }
    }
}
