using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using ILicenseOption = LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption;
using LICENSE_OPTION_CATEGORY = LanneDex.CrossFire.Common.DataServiceLayer.LICENSE_OPTION_CATEGORY;

namespace LanneDex.CrossFire.Common.Objects
{
    public class CurrentPlatformLicense : LanneDex.CrossFire.Common.ObjectDefinitions.ICurrentLicense
    {
        #region Fields
        protected LanneDex.CrossFire.Common.ObjectDefinitions.ILicense licenseDSO;

        private object _lockLicenseItemOption;
        [DataMember]
        private IDictionary<string, ILicenseItem> _licenseItemsByName = new Dictionary<string, ILicenseItem>();
        [DataMember]
        private IDictionary<int, ILicenseItem> _licenseItemsByID = new Dictionary<int, ILicenseItem>();
        [DataMember]
        private IDictionary<Guid, ILicenseOption> _licenseOptionsByGUID = new Dictionary<Guid, ILicenseOption>();

        private static TraceSwitch _trace = new TraceSwitch("CurrentPlatformLicense", "Current Platform License Trace switch");

        #endregion

        #region Ctors
        public CurrentPlatformLicense()
        {
            Initialize();
        }

        #endregion

        #region ILicense Members
        #region Add/Remove ILicenseItem

        /// <summary>
        /// Increment by 1 the number of the license item based on name, for this time count is the current.
        /// </summary>
        /// <param name="name">Name of license item for searching.</param>
        /// <returns>True if increment/decrement so that count !> license quantity; else false.</returns>
        public virtual bool IncrementLicenseItem(string name)
        {
            // In this base class every count, capacity and client check always succeeds. Derived
            // license types override these to enforce limits.
            return true;
        }

        /// <summary>
        /// Decrement by 1 the number of the license item based on name, for this time count is the current.
        /// </summary>
        /// <param name="name">Name of license item for searching.</param>
        /// <returns>True if decrement so thta the count doesn't decremwent ot !< 0; else false.</returns>
        public virtual bool DecrementLicenseItem(string name)
        {
            return true;
        }

        /// <summary>
        /// Remove all the ILicenseitem count attributed by the sessionID
        /// </summary>
        /// <param name="sessionID">session ID</param>
        public virtual bool RemoveLicenseCounts(string sessionID)
        {
            return true;
        }

        /// <summary>
        /// Increment the number of the license item based on name for this time count is the current.
        /// </summary>
        /// <param name="name">Name of license item for searching.</param>
        /// <returns>True if increment/decrement</returns>
        public virtual bool IncrementLicenseItem(string name,bool incVal, int capacity)
        {
            return true;
        }

        /// <summary>
        /// Decrement the number of the license item based on name, for this time count is the current.
        /// </summary>
        /// <param name="name">Name of license item for searching.</param>
        /// <returns>True if incremented/decremented; otherwise false.</returns>
        public virtual bool DecrementLicenseItem(string name, int capacity)
        {
            return true;
        }

		public virtual int GetLicenseQuantity(Type type)
		{
			// In this base class -1 is always returned for a quantity.
			return -1;
		}

	    public virtual int GetLicenseQuantity(ObjectKey key)
	    {
		    return -1;
	    }

	    public virtual int GetLicenseQuantityRemaining(ILicenseItem item)
	    {
		    return -1;
	    }
	    #endregion

        #region Add/Remove Options

        /// <summary>
        /// Register option with math license option by GUID
        /// </summary>
        /// <param name="option">option to register</param>
        /// <returns>True if registered; otherwise flase.</returns>
        public virtual bool RegisterLicenseOption(ILicenseOption option)
        {
            bool bRetVal = false;
            lock (_lockLicenseItemOption)
            {
                // Add guids as we find them
                if (!_licenseOptionsByGUID.ContainsKey(option.GUID))
                {
                    _licenseOptionsByGUID.Add(option.GUID, option);
                    bRetVal = true;
                }

            }
            return bRetVal;
        }

        /// <summary>
        /// UnRegister option with math license option by GUID
        /// </summary>
        /// <param name="option">option to unregister</param>
        /// <returns>True if unregistered; otherwise flase.</returns>
        public virtual bool UnRegisterLicenseOption(ILicenseOption option)
        {
            bool bRetVal = false;
            lock (_lockLicenseItemOption)
            {
                if (_licenseOptionsByGUID.ContainsKey(option.GUID))
                {
                    _licenseOptionsByGUID.Remove(option.GUID);
                    bRetVal = true;
                }

            }
            return bRetVal;
        }

        /// <summary>
        /// Register a license item so we can get a single representation to use in IncrementLicenseItem,
        /// DecrementLicenseItem
        /// </summary>
        /// <param name="item">item to register.</param>
        /// <returns>True if registered; otherwise false.</returns>
        public virtual bool RegisterLicenseItem(ILicenseItem item)
        {
            bool bRetVal = false;
            lock (_lockLicenseItemOption)
            {
                // The two maps are filled on their own, so an item whose Name is taken but whose
                // ObjectID is new still goes into the ID map and true is returned. The two maps
                // can therefore hold different items.
                if (!_licenseItemsByName.ContainsKey(item.Name))
                {
                    _licenseItemsByName.Add(item.Name, item);
                    bRetVal = true;
                }
                if (!_licenseItemsByID.ContainsKey(item.ObjectID))
                {
                    _licenseItemsByID.Add(item.ObjectID, item);
                    bRetVal = true;
                }

            }
            return bRetVal;
        }

        /// <summary>
        /// UnRegister a license item from the item collection.
        /// </summary>
        /// <param name="item">item to unregister.</param>
        /// <returns>True if unregistered; otherwise false.</returns>
        public virtual bool UnRegisterLicenseItem(ILicenseItem item)
        {
            bool bRetVal = false;
            lock (_lockLicenseItemOption)
            {
                // True is returned if the item was removed from either map. Items are matched by
                // key only, so another item with the same Name or ObjectID is also removed.
                if (_licenseItemsByName.ContainsKey(item.Name))
                {
                    _licenseItemsByName.Remove(item.Name);
                    bRetVal = true;
                }
                if (_licenseItemsByID.ContainsKey(item.ObjectID))
                {
                    _licenseItemsByID.Remove(item.ObjectID);
                    bRetVal = true;
                }

            }
            return bRetVal;
        }

        /// <summary>
        /// Grab a license item from the registered collection based on name.
        /// </summary>
        /// <param name="name">Name of item to find.</param>
        /// <returns>Requested item; otherwise null.</returns>
        public virtual ILicenseItem GetLicenseItem(string name)
        {
            lock (_lockLicenseItemOption)
            {
                if (_licenseItemsByName.ContainsKey(name))
                {
                    return _licenseItemsByName[name];
                }
                return null;
            }
        }

        /// <summary>
        /// Grab a license item from the registered collection based on ID.
        /// </summary>
        /// <param name="nID">ID of item to find.</param>
        /// <returns>Requested item; otherwise null.</returns>
        public virtual ILicenseItem GetLicenseItem(int nID)
        {
            lock (_lockLicenseItemOption)
            {
                if (_licenseItemsByID.ContainsKey(nID))
                {
                    return _licenseItemsByID[nID];
                }
                return null;
            }
        }

        public virtual ILicenseOption GetLicenseOption(Guid guid)
        {
            lock (_lockLicenseItemOption)
            {
                if (_licenseOptionsByGUID.ContainsKey(guid))
                {
                    return _licenseOptionsByGUID[guid];
                }
                return null;
            }
        }

        public virtual ILicenseItem GetLicenseItem(Guid optionGUID)
        {
            lock (_lockLicenseItemOption)
            {
                // The nested lock calls are fine because Monitor locks can be taken again by the
                // same thread.
                ILicenseOption optionDSO = GetLicenseOption(optionGUID);
                if (optionDSO != null)
                {
                    if (_licenseItemsByName.ContainsKey(optionDSO.Name))
                    {
                        return _licenseItemsByName[optionDSO.Name];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Replace the stored license object and re-register the license options found in the database.
        /// </summary>
        /// <param name="ls">License provider to synchronize against.</param>
        /// <returns>True for sync; otherwise flase.</returns>
        public virtual bool SyncFromLicenseSource(TORLEVO.Enterprise.Common.Services.ILicenseProvider ls)
        {

            // Get rid of the 'current' license
            IDataServiceCollection ltmp = ClientServerConnection.Instance.FindCollection(typeof(License), null) as IDataServiceCollection;
            // Protected is cleared before MarkForDeletion so the persist call deletes the record,
            // and every existing License record is removed before a new one is made.
            foreach (License license in ltmp)
            {
                license.Protected = false;  // force deletion
                license.MarkForDeletion = true;
                ClientServerConnection.Instance.PersistObject(license, Operator.GetCurrentOperator());
            }
            ltmp.Dispose();

            // Add a new license server object and clear out the current options
            licenseDSO = ClientServerConnection.Instance.CreateObject(typeof(License)) as License;

            // If CreateObject gives nothing that casts to License, nothing else is changed, the
            // registered options stay as they were, and false is returned.
            if (licenseDSO != null)
            {
                ((License)licenseDSO).ServerIP = GetServerIP();
                _licenseOptionsByGUID.Clear();

                CollectionCriteria crit = new CollectionCriteria(typeof(LicenseOption).FullName,null, null);
                // Sorting by ObjectID ascending fixes the order in which options are added to the
                // new license's container and registered.
                crit.Sort = "ObjectID ASC";

                IDataServiceCollection loList = ClientServerConnection.Instance.FindCollection(crit) as IDataServiceCollection;
                if (loList != null)
                {
                    foreach (ILicenseOption licOption in loList)
                    {
                        // Only options that are also data service objects go into the license
                        // container, but every option is still registered, so the lookup can hold
                        // options the stored record does not.
                        if (licOption is IDataServiceObject)
                        {
                            ((IDataServiceObject)licenseDSO).Container.Add((IDataServiceObject)licOption);
                        }              
                        RegisterLicenseOption(licOption);
                    }
                    loList.Dispose();
                }

                ((License)licenseDSO).Name = Resources.License;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the license data service object associated with the 'TheLicense'.
        /// </summary>
        /// <returns>Valid object or null.</returns>
        public virtual ILicense GetLicenseDataServiceObject()
        {
            lock (_lockLicenseItemOption)
            {
                // This replaces licenseDSO with whatever License the server returns now, which can
                // be null.
                licenseDSO = ClientServerConnection.Instance.FindObject(typeof(License), null) as ILicense;
            }
            return licenseDSO;
        }

        /// <summary>
        /// Check for the required license option
        /// </summary>
        /// <param name="guid">Option to check for.</param>
        /// <returns>True if licensed; otherwise false.</returns>
        public virtual bool IsOptionLicensed(Guid guid)
        {
            bool bRetVal = false;
            lock (_lockLicenseItemOption)
            {
                ILicenseOption option = GetLicenseOption(guid);
                if (option != null)
                {
                    // The option and its item are joined by the option's Name, not by its GUID or
                    // ObjectID, so a registered option whose Name has no item is not licensed.
                    if (_licenseItemsByName.ContainsKey(option.Name))
                    {
                        //make sure the license value is greater than 0 and it hasn't been used up
                        ILicenseItem item = _licenseItemsByName[option.Name];
                        // An option counts as licensed only if its item has a LicenseValue above
                        // zero and UserValue has not passed it. For example, LicenseValue 5 with
                        // UserValue 5 is licensed, UserValue 6 is not, and LicenseValue 0 never
                        // is.
                        bRetVal = (item.LicenseValue > 0 && (item.UserValue <= item.LicenseValue));
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Check for the required license option
        /// </summary>
        /// <param name="type">Options type to check for.</param>
        /// <returns>True if licensed; otherwise false.</returns>
        public virtual bool IsOptionLicensed(Type type)
        {
            lock (_lockLicenseItemOption)
            {

                foreach(ILicenseOption option in _licenseOptionsByGUID.Values)
                {
                    // The type is matched on its full name string. The first matching option that
                    // has an item decides the answer, and a match with no item lets the search go
                    // on.
                    if (option.ObjectTypeFullName.Equals(type.ToString()))
                    {
                        if (_licenseItemsByName.ContainsKey(option.Name))
                        {
                            ILicenseItem item = _licenseItemsByName[option.Name];
                            return (item.LicenseValue > 0 && (item.UserValue <= item.LicenseValue));
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the license status of the license category.
        /// </summary>
        /// <param name="loc">License Category</param>
        /// <returns>Number of valid options associated with this LICENSE_OPTION_CATEGORY</returns>
        public virtual int LicensedOptionTally(LICENSE_OPTION_CATEGORY loc)
        {
            int nRetVal = 0;
            
            // This only counts registered options in the category. It does not check their items,
            // and it reads the dictionary without taking the lock.
            foreach (ILicenseOption option in _licenseOptionsByGUID.Values)
            {
                if (option.Category == (int)loc)
                {
                    nRetVal++;
                }
            }
            return nRetVal;
        }

        /// <summary>
        /// Go through the collection of IlicenseItems and check them against the LicenseProvider service.
        /// </summary>
        /// <returns>True if counts are ok; otheriwse false.</returns>
        public virtual bool CheckLicenseItemCounts()
        {
            return true;
        }

        /// <summary>
        /// Check to see if the req'd license option is registered.
        /// </summary>
        /// <param name="t">Type of IObject for which to check if licensed.</param>
        public virtual bool IsTypeLicensed(Type t)
        {
            return true;
        }

        /// <summary>
        /// Check to see if the req'd license option is registered.
        /// </summary>
        /// <param name="typeName">Type name of IObject for which to check if licensed.</param>
        public virtual bool IsTypeLicensed(string typeName)
        {
            return true;
        }

        /// <summary>
        /// Checks if the client can be added based on registered license items.
        /// </summary>
        /// <param name="ci">Client to add.</param>
        /// <returns>Trrue if item counts are ok; otherwise false.</returns>
        public virtual bool CanAddClient(ClientInfo ci)
        {
            return true;
        }

        /// <summary>
        /// Checks if the client can be removed based on registered license items.
        /// </summary>
        /// <param name="ci">Client to remove.</param>
        /// <returns>Trrue if item counts are ok; otherwise false.</returns>
        public virtual bool CanSubtractClient(ClientInfo ci)
        {
            return true;
        }

        public virtual bool CanAddClient(Guid guid)
        {
            return true;
        }

        public virtual bool CanSubtractClient(Guid guid)
        {
            return true;
        }

        /// <summary>
        /// Gets a read only collection of ILicenseItems registered with this CurrentPlatformLicense service.
        /// </summary>
        /// <returns>Collection of registerd items.</returns>
        public virtual ICollection<ILicenseItem> GetItemNameCollection
        {
            get
            {
                lock (_lockLicenseItemOption)
                {
                    // This returns the live value view of the dictionary, not a copy. The lock
                    // only covers getting the view, so enumerating it later is not guarded against
                    // registration on other threads.
                    return _licenseItemsByName.Values;
                }
            }
        }

        /// <summary>
        /// Gets a read only collection of ILicenseItems registered with this CurrentPlatformLicense service.
        /// </summary>
        /// <returns>Collection of registerd items.</returns>
        public virtual ICollection<ILicenseItem> GetItemIDCollection
        {
            get
            {
                lock (_lockLicenseItemOption)
                {
                    return _licenseItemsByID.Values;
                }
            }
        }
        /// <summary>
        /// Gets a read only collection of ILicenseOptions registered with this CurrentPlatformLicense service.
        /// </summary>
        /// <returns>Collection of registerd options.</returns>
        public virtual ICollection<ILicenseOption> GetOptionGUIDCollection
        {
            get
            {
                lock (_lockLicenseItemOption)
                {
                    return _licenseOptionsByGUID.Values;
                }
            }
        }

        /// <summary>
        /// License checking at startup
        /// </summary>
        /// <returns>StartUpCheck</returns>
        public virtual ClientStartUpResult ClientStartupCheck()
        {
            ClientStartUpResult returnVal;
            // Code 0 with no messages is the result the base license gives at startup.
            returnVal.returnVal = 0;
            returnVal.stringList = null;
            return returnVal;
        }
		#endregion
		#region Client Shutdown 
	    public virtual void ClientShutdownCheck()
	    {
		}
	    #endregion

		/// <summary>
		/// Returns true if the license has the Web Service option, otherwise false.
		/// </summary>
		public bool HasWebService { get { return HasOption(new Guid("8e776a89-4c64-4d51-a95a-a874f3bbeb9c")); } }

        /// <summary>
        /// Returns true if the license has the LDAP option, otherwise false.
        /// </summary>
        public bool HasLDAP { get { return HasOption(new Guid("dc5b34eb-b55f-4cae-b276-8fc4a689edd5")); } }

        #endregion

        public static ICurrentLicense GetCurrentLicense()
        {
            ICurrentLicense LicenseInstance = null;

            Type[] types = TypeManager.Instance.FindTypesByInterface(typeof(ICurrentLicense));
            // When exactly one type implements ICurrentLicense, it is built even if it is this
            // class. If it is not an ICurrentLicense, the base class is used instead.
            if (types.Length == 1)
            {
                LicenseInstance = types[0].InvokeMember(types[0].FullName,   // class name
                    BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as ICurrentLicense;

                if (LicenseInstance == null)
                {
                    string message = string.Format(CultureInfo.CurrentCulture,
                        "Unable to invoke type {0}", typeof(CurrentPlatformLicense).ToString());

                    Trace.WriteLineIf(_trace.TraceError, message);

                    LicenseInstance = new LanneDex.CrossFire.Common.Objects.CurrentPlatformLicense();
                }
            }
            else    // assume we have more than 1 type, we enumerate thru them and take the first one foudn that is not the same
            {       // type as the CurrentPlatformLicense
                for (int nCount = 0; nCount < types.Length; nCount++)
                {
                    // With zero or more than one implementing type, this base type is skipped and
                    // the first other type that builds without throwing is used. If none does, or
                    // none is found, the result stays null.
                    if (types[nCount].FullName.Equals(typeof(CurrentPlatformLicense).ToString()) == false)
                    {
                        try
                        {
                            // A constructor that throws only moves the search on to the next type.
                            // A result that is not an ICurrentLicense makes the method use the
                            // base class and stop looking.
                            LicenseInstance = types[nCount].InvokeMember(types[nCount].FullName, BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as ICurrentLicense;
                            if (LicenseInstance == null)
                            {
                                string message = string.Format(CultureInfo.CurrentCulture, "Unable to invoke type {0}", types[nCount].FullName);
                                Trace.WriteLineIf(_trace.TraceError, message);

                                LicenseInstance = new LanneDex.CrossFire.Common.Objects.CurrentPlatformLicense();
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLineIf(_trace.TraceError, ex.Message);
                            continue;
                        }
                        break;
                    }
                }
            }

            //By default all object constructors should trigger the database event system 
            //This can not be done before now since the database connection is just about to be established
            //and the first call to an object will trigger the systems database setup
            if (LicenseInstance != null)
				LicenseInstance.GetLicenseDataServiceObject();

            return LicenseInstance;
        }

        #region Private Methods
        private void Initialize()
        {
            // The lock object is made only when it is missing. The lock fields have no
            // [DataMember], so this check keeps the lock from being replaced if Initialize runs
            // again.
            if (_lockLicenseItemOption == null)
            {
                _lockLicenseItemOption = new Object();
            }
            licenseDSO = null;
        }

        /// <summary>
        /// Gets the server INET IP address of the server we connect to.
        /// </summary>
        /// <returns>IP v4 address string or string.Empty.</returns>
        private string GetServerIP()
        {
            string strRetVal;
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "GetServerIPAddress", null);

            // Any fault from the server request gives an empty string. Otherwise the result is
            // cast straight to string, so a result of another type would throw.
            if (result.Fault != null)
                strRetVal = string.Empty;
            else
                strRetVal = (string)result.OperationResult;

            return strRetVal;
        }
        #endregion

        protected bool HasOption(Guid guid)
        {
            bool bRetVal = false;
            // IsOptionLicensed takes the same lock itself, so holding it here only makes the check
            // wider. It does not change the result.
            lock (_lockLicenseItemOption)
            {
                bRetVal = IsOptionLicensed(guid);
            }
            return bRetVal;
        }
    }
}
