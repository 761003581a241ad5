namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using TORLEVO.Enterprise.Common.Services;

    /// <summary><para>Applications will use this interface to inquire about the current</para>
    /// <para>state of the license. It includes properties for determining the</para>
    /// <para>current license state, as well as methods for modifying the state</para>
    /// <para>of the license if the Consumer Count grows or shrinks over the</para>
    /// <para>license limit. License stops growing at the limits</para></summary>
    public interface ICurrentLicense
	{
        
        /// <summary><para>Return whether the Type is licensed</para></summary>
        bool IsTypeLicensed(System.Type t);
        
        /// <summary><para>Return whether the Type is licensed</para></summary>
        bool IsTypeLicensed(string typeName);
        
        /// <summary><para>Return whether the Option is licensed</para></summary>
        bool IsOptionLicensed(System.Type t);
        
        /// <summary><para>Proxy to the ILicense interface to allow addition of new license items</para></summary>
        bool RegisterLicenseItem(LanneDex.CrossFire.Common.ObjectDefinitions.ILicenseItem item);
        
        /// <summary><para>Proxy to the ILicense interface to allow removal of license items</para></summary>
        bool UnRegisterLicenseItem(LanneDex.CrossFire.Common.ObjectDefinitions.ILicenseItem item);
        
        /// <summary><para>Proxy to the ILicense interface to allow addition of license options</para></summary>
        bool RegisterLicenseOption(LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption option);
        
        /// <summary><para>Proxy to the ILicense interface to allow removal of license options</para></summary>
        bool UnRegisterLicenseOption(LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption option);
        
        /// <summary><para>Return the collection of license items</para></summary>
        System.Collections.Generic.ICollection<LanneDex.CrossFire.Common.ObjectDefinitions.ILicenseItem> GetItemNameCollection { get; }
        
        /// <summary><para>Return the collection of license items</para></summary>
        System.Collections.Generic.ICollection<LanneDex.CrossFire.Common.ObjectDefinitions.ILicenseItem> GetItemIDCollection { get; }
        
        /// <summary><para>Return the license item with the given name in the current license</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.ILicenseItem GetLicenseItem(string name);
        
        /// <summary><para>Return the license item with the given ID in the current license</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.ILicenseItem GetLicenseItem(int nID);
        
        /// <summary><para>Return a license option with this GUID in the current license</para></summary>
        System.Collections.Generic.ICollection<LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption> GetOptionGUIDCollection { get; }
        
        /// <summary><para>Return an interface to a license item with the given GUID. It is needed to work with IDataServiceObjectFactory.</para>
        /// <para>and IDataServiceService.</para></summary>
        LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption GetLicenseOption(System.Guid guid);
        
        /// <summary><para>Get the license item associated with the given option (or null if the option is not in the current license).</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.ILicenseItem GetLicenseItem(System.Guid optionGUID);
        
        /// <summary><para>Set the license from an ILicenseProvider source</para></summary>
        bool SyncFromLicenseSource(TORLEVO.Enterprise.Common.Services.ILicenseProvider ls);
        
        /// <summary><para>Return the licensed number of objects of the given type</para></summary>
        int GetLicenseQuantity(System.Type type);
        
        /// <summary><para>Return the licensed number of objects of the given type</para></summary>
        int GetLicenseQuantity(LanneDex.CrossFire.Common.Core.ObjectKey key);
        
        /// <summary><para>Return the number of grants are left for the license item</para></summary>
        int GetLicenseQuantityRemaining(LanneDex.CrossFire.Common.ObjectDefinitions.ILicenseItem item);
        
        /// <summary><para>Return the tally of licenses items that fit the given category</para></summary>
        int LicensedOptionTally(LanneDex.CrossFire.Common.DataServiceLayer.LICENSE_OPTION_CATEGORY loc);
        
        ///<summary>
        ///Delegate interface method to the Extended interface
        ///</summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.ILicense GetLicenseDataServiceObject();
        
        /// <summary><para>Run all of the verification checks on the client when it is likely in a 'safe' start up state</para></summary>
        ClientStartUpResult ClientStartupCheck();
        
        /// <summary><para>Check License item counts against values recorded in reserved license tables (cft_LicenseItemInstances and</para>
        /// <para>cft_LicenseItemSequences).</para></summary>
        ///<remarks>
        /// Addr of ICurrentLicense is set to 0 before calling this function in
        /// database.CheckLicItemCounts. This results in reverting to using
        /// licinst.Decrement in ValidSessions (a list of licinsts constructed by
        /// database.CheckLicItemCounts), Closing and Dispose in LicItemSequence
        /// Remove method instead of using live currentlicense traveling through C#
        /// to C++ to C# since it wasnt necessary.(09 04 07)
        /// 09 04 07</remarks>
        bool CheckLicenseItemCounts();
        
        /// <summary><para>Increment the count of the LicenseItem with the given name.</para></summary>
        bool IncrementLicenseItem(string name);
        
        /// <summary><para>Decrement the count of the LicenseItem with the given name.</para></summary>
        bool DecrementLicenseItem(string name);
        
        /// <summary><para>Remove the counting entries associated with this client connection.</para></summary>
        bool RemoveLicenseCounts(string sessionID);
        
        /// <summary><para>Increment the LicenseItem and add the current License Instance's stored Guid to the</para>
        /// <para>LicenseItemSequence table and cache the sequence bacuase after a few increments</para>
        /// <para>it will be needed by whatever is decrementing the sequence. This should be done once at the</para>
        /// <para>beginning and at the end of a finite number of times otherwise increment would</para>
        /// <para>take too long. Basically, this should be called whenever a valuable resource is acquired</para>
        /// <para>and a limited number of uses of this function could reasonably be used.</para></summary>
        bool IncrementLicenseItem(string name, bool incVal, int capacity);
        
        /// <summary><para>Decrement the LicenseItem and remove the current License Instance's stored Guid from</para>
        /// <para>the LicenseItemSequence table only if the count is greater than the</para>
        /// <para>capacity. Basically dont bother decrementing and removing the sequence guid if the capacity is</para>
        /// <para>already being used up and is low.</para></summary>
        bool DecrementLicenseItem(string name, int capacity);
        
        /// <summary><para>Check if it is possible to add client.</para></summary>
        bool CanAddClient(LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientInfo ci);
        
        /// <summary><para>Check if it is possible to add client.</para></summary>
        bool CanAddClient(System.Guid guid);
        
        /// <summary><para>Check if it is possible to remove client.</para></summary>
        bool CanSubtractClient(LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientInfo ci);
        
        /// <summary><para>Check if it is possible to remove client.</para></summary>
        bool CanSubtractClient(System.Guid guid);
    }
}
