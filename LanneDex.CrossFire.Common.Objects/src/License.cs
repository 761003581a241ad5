/*
 * Defines a persistent license record whose fields live in the base class's string-keyed store;
 * each property getter returns a fixed default (empty string, false, Int32.MinValue,
 * Int64.MinValue or PlatformValues.MinDate) when nothing is stored. When a signature provider is
 * available, Validate fills in a missing server IP with a server request and then signs a string
 * built from seven of the fields. Initialize rebuilds that same string when the object is loaded
 * and checks it against the stored Signature. The result of either step is cached in
 * _SignatureIsValid, which IsSignatureValid reports. Three read-only views filter the aggregate
 * Container into items by name, options by GUID, and items ordered to follow the options, while
 * OptionList shows the 64-bit Options value as one flag per bit.
 */
#region Using definitions

using System;
using System.Data;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer;

using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Interfaces;
using ISignature = LanneDex.CrossFire.Common.Shared.ISignature;

#endregion Using definitions

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Represents License within the CrossFire server / system.
    /// </summary>
    [Guid("470d0292-0060-4817-b8a5-0874c457496c")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [PersistentClass("License", false)]
    [ClassDescription(typeof(License), "LicenseDescription")]
    public class License : DataServiceObject, ILicense
    {
        /// <summary>
        /// Represents the name of the "Concurrent Clients" license option.
        /// </summary>
        public const string ConcurrentClientsString = "Concurrent_Clients";

        #region ToString Override
        /// <summary>
        /// Returns the Name property of this object.
        /// </summary>
        /// <returns>The Name property of this object.</returns>
        public override string ToString()
        {
            // Name's getter returns an empty string when no name is stored, so ToString gives an
            // empty string rather than null for an unnamed license.
            return Name;
        }
        #endregion ToString Override

        #region Aggregated properties

        /// <summary>
        /// Gets a collection of license option plug-in objects that are aggregated in this license.
        /// </summary>
        /// <remarks>See also LicenseItems.</remarks>
        public ICollection<ILicenseItem> LicenseOptionsInLicenseItems
        {
            // Builds the license items in the order their matching license options appear in
            // Container. An option contributes the item whose Name equals the option's Name. For
            // example, a container of [option B, item A, option A, item B] yields [item B, item
            // A]. Items with no matching option are left out, and options with no matching item
            // are skipped.
            get
            {
                // first, we need to get the license items from the aggregator container
                IDictionary<string, ILicenseItem> itemsByName = new Dictionary<string, ILicenseItem>();
                // but first, record the order in which user selected them, which is given by the license options
                IList<LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption> selectionOrderedItems = new List<LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption>();
                // A single pass splits Container into two groups. Options are kept in the order
                // they are met and deduplicated by Contains, which uses the option's equality.
                // Items are keyed by Name, so the first item with a given name wins and later ones
                // are ignored.
                foreach (IDataServiceObject item in Container)
                {
                    // sort out the list and leave only the unique option items
                    if (item is LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption)
                    {
                        LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption lo = item as LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption;
                        // record license option items
                        if (lo != null && !selectionOrderedItems.Contains(lo))
                            selectionOrderedItems.Add(item as LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption);
                    }
                    else
                    {
                        // Anything that is not an option is tried as an item; objects that are
                        // neither become null and are dropped by the test below.
                        ILicenseItem li = item as ILicenseItem;
                        // record license item values
                        if (li != null && !itemsByName.ContainsKey(li.Name))
                            itemsByName.Add(li.Name, li);
                    }
                }

                // we have the item selection order, so restore it in a sorted list
                // enumerate the license options and construct license items in that order in a sorted list
                var selectionOrderedLicenseItems = new SortedList<int, ILicenseItem>(itemsByName.Count);
                // idx only advances when an item is actually added, so the SortedList keys stay
                // contiguous and their ascending order equals the order of addition.
                int idx = 0;
                // Iterating over the recorded options, rather than the item dictionary, is what
                // gives the result the options' order.
                foreach (LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption licenseOption in selectionOrderedItems)
                {
                    // The direct cast requires each option in Container to be the concrete
                    // LicenseOption type; any other ILicenseOption implementation raises
                    // InvalidCastException here.
                    var loimpl = (LicenseOption) licenseOption;
                    // Looking up a name with no entry in itemsByName throws KeyNotFoundException,
                    // and the empty catch turns that into skipping the option. An option whose
                    // item is missing therefore does not stop the rest of the list. ContainsValue
                    // keeps an item from being added twice when two options share a name.
                    try
                    {
                        // this should fail if the currently used plug-in is an older version 
                        // that did not support the item selected as the license option
                        if (loimpl != null && !selectionOrderedLicenseItems.ContainsValue(itemsByName[loimpl.Name]))
                            selectionOrderedLicenseItems.Add(idx++, itemsByName[loimpl.Name]);
                    }
                    catch
                    {
                    }
                }

                // A SortedList yields its Values in key order, so copying them into a new List
                // keeps the option order in a collection that does not depend on the sorted list.
                var result = new List<ILicenseItem>(selectionOrderedLicenseItems.Values);
                return result;
            }
        }

        /// <summary>
        /// Gets a collection of license plug-in objects that are aggregated in this license.
        /// </summary>
        public ICollection<ILicenseItem> LicenseItems
        {
            // Returns every item in Container keyed by Name, in the dictionary's enumeration
            // order; unlike LicenseOptionsInLicenseItems, it ignores options and imposes no
            // selection order.
            get
            {
                IDictionary<string, ILicenseItem> itemsByName = new Dictionary<string, ILicenseItem>();

                // An empty Container skips the loop and returns an empty collection.
                if (itemsByName != null && Container.Count > 0)
                {
                    // The foreach casts each element to DataServiceObject, so Container entries
                    // must be of that type for this getter to run.
                    foreach (DataServiceObject item in Container)
                    {
                        if (item is ILicenseItem)
                        {
                            ILicenseItem license = item as ILicenseItem;
                            // Dictionary.Add throws ArgumentException on a repeated key, so item
                            // names in Container must be unique for this getter to succeed.
                            itemsByName.Add(license.Name, license);
                        }
                    }
                }

                // The ValueCollection belongs to a dictionary created in this call, so each read
                // of the property builds a new collection.
                return itemsByName.Values;
            }
        }


        /// <summary>
        /// Returns true if software signature is valid, false otherwise
        /// </summary>
        /// <returns>True if software signature is valid, false otherwise</returns>
        public bool IsSignatureValid()
        {
            // Reports the flag cached by Initialize or Validate without recomputing anything.
            // Edits to the signed fields after loading are not reflected until one of those
            // methods runs again.
            return _SignatureIsValid;
        }

        /// <summary>
        /// The array of options whose pos value maps to the location of each feature. So
        /// bit 0 (the first one) is pos 0. and bit 63 (the last one ) is pos 63.
        /// </summary>
        public IList<bool> OptionList
        {
            // Bit i of Options becomes entry i. For example, Options = 5 (binary 101) gives true
            // at positions 0 and 2 and false at the other 62. When Options is unset, its getter
            // returns Int64.MinValue, whose only set bit is 63, so the list then shows just the
            // last entry as true.
            get
            {
                int count = 64;
                // The list always has exactly 64 entries, one per bit of the Int64, however many
                // bits are set.
                List<bool> options = new List<bool>(count);

                for (int i = 0; i < count; i++)
                {
                    // Masking and comparing to the mask also works for bit 63, where 1L << 63 is
                    // the negative value Int64.MinValue.
                    options.Add((Options & (1L << i)) == (1L << i));
                }
                return options;
            }

            // Rebuilds Options from the list alone, so any bit without a true entry ends up
            // cleared; a list shorter than 64 clears all higher bits. Only indices 0 through 63
            // map to distinct bits, because C# uses just the low six bits of a shift count for
            // long, which folds index 64 back onto bit 0.
            set
            {
                // Starting from zero means the incoming list fully determines the result; a null
                // list throws when Count is read.
                long options = 0;
                for (int i = 0; i < value.Count; i++)
                {
                    if (value[i])
                    {
                        // Using 1L keeps the shift in 64-bit arithmetic; a plain 1 would be an int
                        // and could not reach bits 32 through 63.
                        options |= 1L << i;
                    }
                }

                // All 64 bits are replaced in a single write through the Options setter.
                Options = options;
            }
        }

        /// <summary>
        /// Gets a collection of license option plug-in objects that are aggregated in this license.
        /// </summary>
        public ICollection<LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption> LicenseOptions
        {
            // Collects the options in Container keyed by their GUID; items are ignored.
            get
            {
                IDictionary<Guid, LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption> optionsByGuid = new Dictionary<Guid, LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption>();

                if (optionsByGuid != null && Container.Count > 0)
                {
                    foreach (DataServiceObject item in Container)
                    {
                        if (item is LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption)
                        {
                            LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption option = item as LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption;
                            // Add throws ArgumentException if two options share a GUID, so GUIDs
                            // must be unique within Container.
                            optionsByGuid.Add(option.GUID, option);
                        }
                    }
                }

                // As with LicenseItems, an empty Container gives an empty collection.
                return optionsByGuid.Values;
            }
        }
        #endregion Aggregated properties

        #region Private operations

        /// <summary>
        /// Overrides the base Initialize method to verify the license signature
        /// when the License item is loaded.
        /// </summary>
        /// <param name="loadAggregateCollection">True if the aggregated collection is to be loaded.</param>
        protected override void Initialize(bool loadAggregateCollection)
        {
            // A license with no stored Signature is reported invalid; this check runs whenever the
            // framework initializes the object.
            if (Signature != null)
            {
                String HashedString;
                ISignature DataSignatureProvider = EnterpriseAuthorizationService.CurrentDataSignatureProvider;
                // Reset to false first, so a missing signature provider leaves the license marked
                // invalid rather than keeping an earlier result.
                _SignatureIsValid = false;
                if (DataSignatureProvider != null)
                {
                    // This concatenation must match the one in Validate field for field and in the
                    // same order, or a signature made there will not verify here. Dates use the
                    // invariant culture so the text does not depend on regional settings.
                    // ServerIP, Description, Options and the other fields are not included, so
                    // changing them does not affect the signature.
                    HashedString = ActivationDate.ToString(CultureInfo.InvariantCulture)
                                + Name 
                                + ClassType.ToString() 
                                + Level.ToString() 
                                + Model.ToString() 
                                + SystemExpirationDate.ToString(CultureInfo.InvariantCulture)
                                + RegistrationKey;

                    // Rehash checks the rebuilt string against the stored bytes, and its boolean
                    // result becomes the cached validity flag.
                    _SignatureIsValid = DataSignatureProvider.Rehash(HashedString, Signature);
                }
            }
            else
            {
                // Without a signature there is nothing to verify, so the license is treated as
                // invalid.
                _SignatureIsValid = false;
            }
        }

        /// <summary>
        /// Fills in the server IP address if it is missing and signs the license data.
        /// </summary>
        protected override void Validate()
        {
            // Only an empty ServerIP triggers the lookup; the getter maps a null value to an empty
            // string, so an unset address also qualifies.
            if (ServerIP.Equals(string.Empty))
            {
                // Asks the server, through the shared client connection, to run GetServerIPAddress
                // with no arguments on the service named by IConsentAuthority's full type name.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(
                    typeof(IConsentAuthority).FullName,
                    "GetServerIPAddress",
                    null);
                // On a fault, ServerIP stays empty and signing goes on; ServerIP is not in the
                // signed string, so the signature is the same either way.
                if (result.Fault == null)
                {

                    // OperationResult is cast directly to string, so the operation must return a
                    // string or null for this line to succeed.
                    ServerIP = (string)result.OperationResult;
                }
            }

            // Generate Signature
            String HashedString;
            // When no signature provider is available, both Signature and the validity flag keep
            // their previous values.
            ISignature DataSignatureProvider = EnterpriseAuthorizationService.CurrentDataSignatureProvider;
            if (DataSignatureProvider != null)
            {
                // Same field order and formatting as in Initialize; the two concatenations must
                // change together.
                HashedString = ActivationDate.ToString(CultureInfo.InvariantCulture)
                            + Name 
                            + ClassType.ToString() 
                            + Level.ToString() 
                            + Model.ToString() 
                            + SystemExpirationDate.ToString(CultureInfo.InvariantCulture)
                            + RegistrationKey;

                // Sign replaces any earlier signature, so each Validate call with a provider
                // re-signs the current field values.
                Signature = DataSignatureProvider.Sign(HashedString);
                // The flag is set directly instead of being checked, because the signature was
                // just produced from the current values.
                _SignatureIsValid = true;
            }
        }
        #endregion Private operations

        #region Persistent Properties

        /// <summary>
        /// The primary key used to represent this license.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)] 
        public virtual int ObjectID
        {
            get
            {
                object myPublicProperty = base["ObjectID"];
                // Read-only here; Int32.MinValue is returned while the store holds no value for
                // the key.
                return (myPublicProperty == null) ? Int32.MinValue : (Int32)myPublicProperty;
            }
        }

        /// <summary>
        /// The name of the license
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseNameToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual String Name
        {
            get
            {
                object myPublicProperty = base["Name"];
                // An unset name reads as an empty string, which is what Initialize and Validate
                // concatenate into the signed text.
                return (myPublicProperty == null) ? "" : (String)myPublicProperty;
            }
            set
            {
                base["Name"] = value;
            }
        }

        /// <summary>
        /// The description of the License
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseDescriptionToolTipText")]
        public virtual String Description
        {
            get
            {
                object myPublicProperty = base["Description"];
                return (myPublicProperty == null) ? "" : (String)myPublicProperty;
            }
            set
            {
                base["Description"] = value;
            }
        }

        /// <summary>
        /// Whether the license is enabled
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false)] 
        [ToolTipText(typeof(License), "LicenseEnabledToolTipText")]
        public virtual bool Enabled
        {
            get
            {
                object myPublicProperty = base["Enabled"];
                return (myPublicProperty == null) ? false : (bool)myPublicProperty;
            }
            set
            {
                base["Enabled"] = value;
            }
        }
        /// <summary>
        /// GUID is the object's alternate key
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object myPublicProperty = base["GUID"];
                // An unset GUID reads as the all-zero Guid, which equals Guid.Empty.
                return (myPublicProperty == null) ? new Guid("00000000000000000000000000000000") : (Guid)myPublicProperty;
            }
            set
            {
                base["GUID"] = value;
            }
        }
        /// <summary>
        /// The ID of the operator (if any) who last modified this object.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.DataGroup | ConfigurableParams.NoBackup | ConfigurableParams.ModelComparison)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddModify | NoAuditDetailAttributeOptions.ModelComparison)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)] 
        public virtual Int32 LastModifiedByID
        {
            get
            {
                object myPublicProperty = base["LastModifiedByID"];
                return (myPublicProperty == null) ? Int32.MinValue : (Int32)myPublicProperty;
            }
            set
            {
                base["LastModifiedByID"] = value;
            }
        }
        /// <summary>
        /// The time at which this object was last modified.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true,
        IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(License), "LicenseLastModifiedTimeToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [Configurable(ConfigurableParams.DataGroup | ConfigurableParams.NoBackup | ConfigurableParams.ModelComparison)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddModify | NoAuditDetailAttributeOptions.ModelComparison)]
        [DynamicView(typeof(License), DynamicViewColumnType.Time, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object myPublicProperty = base["LastModifiedTime"];
                // An unset time reads as PlatformValues.MinDate instead of failing on the cast.
                return (myPublicProperty == null) ? PlatformValues.MinDate : (DateTime)myPublicProperty;
            }
            set
            {
                // Stored in UTC to match the column's DateTimeKind; ToUniversalTime leaves a Utc
                // value unchanged and treats an Unspecified value as local time.
                value = value.ToUniversalTime();
                base["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Whether the license is protected
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = true,
        IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(License), "LicenseProtectedToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Protected
        {
            get
            {
                object myPublicProperty = base["Protected"];
                return (myPublicProperty == null) ? false : (bool)myPublicProperty;
            }
            set
            {
                base["Protected"] = value;
            }
        }

        /// <summary>
        /// Whether the license is a template
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true,
                IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseTemplateToolTipText")]
        public virtual bool Template
        {
            get
            {
                object myPublicProperty = base["Template"];
                return (myPublicProperty == null) ? false : (bool)myPublicProperty;
            }
            set
            {
                base["Template"] = value;
            }
        }

        /// <summary>
        /// The Site Code
        /// </summary>
        [PersistentProperty("SiteCode", DbType.String, Size = 128, Nullable = true,
                 IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseSiteCodeToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual String SiteCode
        {
            get
            {
                object myPublicProperty = base["SiteCode"];
                // SiteCode is not part of the signed string; a null value reads as empty.
                return (myPublicProperty == null) ? "" : (String)myPublicProperty;
            }
            set
            {
                base["SiteCode"] = value;
            }
        }

        /// <summary>
        /// The Site Key
        /// </summary>
        [PersistentProperty("SiteKey", DbType.String, Size = 128, Nullable = true,
                 IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseSiteKeyToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual String SiteKey
        {
            get
            {
                object myPublicProperty = base["SiteKey"];
                return (myPublicProperty == null) ? "" : (String)myPublicProperty;
            }
            set
            {
                base["SiteKey"] = value;
            }
        }

        /// <summary>
        /// The license signature
        /// </summary>
        [PersistentProperty("Signature", DbType.Binary, Size = 1024, Nullable = true,
                 IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseSignatureToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddModify | NoAuditDetailAttributeOptions.ModelComparison)]
        public virtual Byte[] Signature
        {
            get
            {
                object myPublicProperty = base["Signature"];
                // Unlike the other getters, this one has no default, so an unset Signature reads
                // as null, which Initialize tests for.
                return (Byte[])myPublicProperty;
            }
            set
            {
                // Assigning Signature directly does not update the cached validity flag; only
                // Initialize and Validate change it.
                base["Signature"] = value;
            }
        }

        /// <summary>
        /// The date where license becomes valid.
        /// </summary>
        [PersistentProperty("ActivationDate", DbType.DateTime, Nullable = true, IsIndex = false,
            DefaultValue = "12/31/2005 11:59:59", DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(License), "LicenseActivationDateToolTipText")]
        [Configurable(ConfigurableParams.System | ConfigurableParams.NoBackup | ConfigurableParams.ModelComparison)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddModify | NoAuditDetailAttributeOptions.ModelComparison)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker+DateTimePickerType", QuickSearch = false)]
        public virtual DateTime ActivationDate
        {
            get
            {
                object myPublicProperty = base["ActivationDate"];
                // An unset ActivationDate reads as PlatformValues.MinDate and is hashed in that
                // form.
                return (myPublicProperty == null) ? PlatformValues.MinDate : (DateTime)myPublicProperty;
            }
            set
            {
                // Converted to UTC before storage. ActivationDate is the first part of the signed
                // string, so changing it after Validate leaves the stored signature out of date
                // until Validate runs again.
                value = value.ToUniversalTime();
                base["ActivationDate"] = value;
            }
        }

        /// <summary>
        /// The maximum amount of copies allowed.
        /// </summary>
        [PersistentProperty("Copies", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(License), "LicenseCopiesToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 99)]
        public virtual Int32 Copies
        {
            get
            {
                object myPublicProperty = base["Copies"];
                // A null value reads as Int32.MinValue, which lies outside the declared 0 to 99
                // range and so differs from a stored zero.
                return (myPublicProperty == null) ? Int32.MinValue : (Int32)myPublicProperty;
            }
            set
            {
                base["Copies"] = value;
            }
        }

        /// <summary>
        /// The key type of the license
        /// </summary>
        [PersistentProperty("CrypKeyType", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseCrypKeyTypeToolTipText")]
        [ControlIntegerRangeValidation(0, 99)]
        public virtual Int32 CrypKeyType
        {
            get
            {
                object myPublicProperty = base["CrypKeyType"];
                // A null value reads as Int32.MinValue, outside the 0 to 99 range declared for
                // this property.
                return (myPublicProperty == null) ? Int32.MinValue : (Int32)myPublicProperty;
            }
            set
            {
                base["CrypKeyType"] = value;
            }
        }

        /// <summary>
        /// The license's level
        /// </summary>
        [PersistentProperty("Level_", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseLevelToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual Int32 Level
        {
            get
            {
                object myPublicProperty = base["Level"];
                // The store key here is Level, although the persistent column is named Level_.
                // Level is part of the signed string, so changing it invalidates the signature
                // until the next Validate.
                return (myPublicProperty == null) ? Int32.MinValue : (Int32)myPublicProperty;
            }
            set
            {
                base["Level"] = value;
            }
        }

        /// <summary>
        /// The license's status
        /// </summary>
        [PersistentProperty("Status", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseStatusToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(-256, 256)]
        public virtual Int32 Status
        {
            get
            {
                object myPublicProperty = base["Status"];
                // A null value reads as Int32.MinValue, outside the -256 to 256 range declared by
                // the validation attribute.
                return (myPublicProperty == null) ? Int32.MinValue : (Int32)myPublicProperty;
            }
            set
            {
                base["Status"] = value;
            }
        }

        /// <summary>
        /// The license's options
        /// </summary>
        [PersistentProperty("Options", DbType.Int64, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseOptionsToolTipText")]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual Int64 Options
        {
            get
            {
                object myPublicProperty = base["Options"];
                // A null value reads as Int64.MinValue, whose only set bit is 63; OptionList shows
                // that directly as its last entry.
                return (myPublicProperty == null) ? Int64.MinValue : (Int64)myPublicProperty;
            }
            set
            {
                // OptionList's setter writes through here, replacing all 64 bits in one
                // assignment.
                base["Options"] = value;
            }
        }

        /// <summary>
        /// The license's crypkey version
        /// </summary>
        [PersistentProperty("CrypKeyVersion", DbType.String, Size = 20, Nullable = true,
                 IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseCrypKeyVersionToolTipText")]
        public virtual String CrypKeyVersion
        {
            get
            {
                object myPublicProperty = base["CrypKeyVersion"];
                return (myPublicProperty == null) ? "" : (String)myPublicProperty;
            }
            set
            {
                base["CrypKeyVersion"] = value;
            }
        }

        /// <summary>
        /// Drive Information
        /// </summary>
        [PersistentProperty("DriveInfo", DbType.String, Size = 128, Nullable = true,
                 IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseDriveInfoToolTipText")]
        public virtual String DriveInfo
        {
            get
            {
                object myPublicProperty = base["DriveInfo"];
                return (myPublicProperty == null) ? "" : (String)myPublicProperty;
            }
            set
            {
                base["DriveInfo"] = value;
            }
        }

        /// <summary>
        /// Whether demo software is allowed to start up.
        /// </summary>
        [PersistentProperty("DemoSystem", DbType.Boolean, Nullable = true,
        IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseDemoSystemToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool DemoSystem
        {
            get
            {
                object myPublicProperty = base["DemoSystem"];
                return (myPublicProperty == null) ? false : (bool)myPublicProperty;
            }
            set
            {
                base["DemoSystem"] = value;
            }
        }

        /// <summary>
        /// Whether the third party API is allowed or not.
        /// </summary>
        [PersistentProperty("ThirdPartyAPI", DbType.Boolean, Nullable = true,
        IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseThirdPartyAPIToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual bool ThirdPartyAPI
        {
            get
            {
                object myPublicProperty = base["ThirdPartyAPI"];
                return (myPublicProperty == null) ? false : (bool)myPublicProperty;
            }
            set
            {
                base["ThirdPartyAPI"] = value;
            }
        }

        /// <summary>
        /// Software Support Agreement Date
        /// </summary>
        [PersistentProperty("SoftwareSupportAgreementDate", DbType.DateTime,
          Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(License), "LicenseSoftwareSupportAgreementDateToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker+DateTimePickerType", QuickSearch = false)]
        public virtual DateTime SoftwareSupportAgreementDate
        {
            get
            {
                object myPublicProperty = base["SoftwareSupportAgreementDate"];
                // SoftwareSupportAgreementDate is not part of the signed string, so it can change
                // without the signature being redone.
                return (myPublicProperty == null) ? PlatformValues.MinDate : (DateTime)myPublicProperty;
            }
            set
            {
                value = value.ToUniversalTime();
                base["SoftwareSupportAgreementDate"] = value;
            }
        }

        /// <summary>
        /// The date where the system license becomes valid.
        /// </summary>
        [PersistentProperty("SystemActivationDate", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(License), "LicenseSystemActivationDateToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker+DateTimePickerType", QuickSearch = false)]
        public virtual DateTime SystemActivationDate
        {
            get
            {
                object myPublicProperty = base["SystemActivationDate"];
                // An unset value reads as PlatformValues.MinDate; SystemActivationDate is not
                // included in the signed string.
                return (myPublicProperty == null) ? PlatformValues.MinDate : (DateTime)myPublicProperty;
            }
            set
            {
                value = value.ToUniversalTime();
                base["SystemActivationDate"] = value;
            }
        }

        /// <summary>
        /// The expiration date for the system license
        /// </summary>
        [PersistentProperty("SystemExpirationDate", DbType.DateTime, Nullable = true, 
                IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(License), "LicenseSystemExpirationDateToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker+DateTimePickerType", QuickSearch = false)]
        public virtual DateTime SystemExpirationDate
        {
            get
            {
                object myPublicProperty = base["SystemExpirationDate"];
                // SystemExpirationDate is hashed exactly as it reads here, so an unset value is
                // signed and verified as PlatformValues.MinDate.
                return (myPublicProperty == null) ? PlatformValues.MinDate : (DateTime)myPublicProperty;
            }
            set
            {
                // Converted to UTC before storage like the other dates; the stored value is what
                // Initialize and Validate format for hashing.
                value = value.ToUniversalTime();
                base["SystemExpirationDate"] = value;
            }
        }

        /// <summary>
        /// The registration key
        /// </summary>
        [PersistentProperty("RegistrationKey", DbType.String, Size = 50, Nullable = true,
                 IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseRegistrationKeyToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.MaskedTextBox", QuickSearch = false)]
        public virtual String RegistrationKey
        {
            get
            {
                object myPublicProperty = base["RegistrationKey"];
                // RegistrationKey is the last part of the signed string; because null reads as
                // empty, an unset key and an empty key sign the same way.
                return (myPublicProperty == null) ? "" : (String)myPublicProperty;
            }
            set
            {
                base["RegistrationKey"] = value;
            }
        }

        /// <summary>
        /// The serial number
        /// </summary>
        [PersistentProperty("SerialNumber", DbType.String, Size = 50, Nullable = true,
                 IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseSerialNumberToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual String SerialNumber
        {
            get
            {
                object myPublicProperty = base["SerialNumber"];
                // SerialNumber is not in the signed string; a null value reads as empty.
                return (myPublicProperty == null) ? "" : (String)myPublicProperty;
            }
            set
            {
                base["SerialNumber"] = value;
            }
        }

        /// <summary>
        /// The model
        /// </summary>
        [PersistentProperty("Model", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(License), "LicenseModelToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 Model
        {
            get
            {
                object myPublicProperty = base["Model"];
                // A null value reads as Int32.MinValue, even though the column default is 0, and
                // Model is hashed as whatever this getter returns.
                return (myPublicProperty == null) ? Int32.MinValue : (Int32)myPublicProperty;
            }
            set
            {
                base["Model"] = value;
            }
        }

        /// <summary>
        /// Server Ip should only support IPv4
        /// </summary>
        [PersistentProperty("ServerIP", DbType.String, Size = 40, Nullable = true,
                 IsIndex = false)]
        [ToolTipText(typeof(License), "LicenseServerIPToolTipText")]
        [Configurable(ConfigurableParams.All)]
        public virtual String ServerIP
        {
            get
            {
                object myPublicProperty = base["ServerIP"];
                // An empty value here, including an unset one, is what makes Validate ask the
                // server for an address.
                return (myPublicProperty == null) ? "" : (String)myPublicProperty;
            }
            set
            {
                base["ServerIP"] = value;
            }
        }

        #endregion Persistent Properties

        #region Data Member Properties

        /// <summary>
        /// Whether the license signature is valid.
        /// </summary>
        [DataMember]
        private bool _SignatureIsValid;

        #endregion Data Member Properties



    }
}
