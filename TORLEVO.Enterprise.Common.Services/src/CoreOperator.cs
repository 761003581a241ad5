using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
#pragma warning disable SA1515 // Single-line comment must be preceded by blank line - because of namespace split
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// CoreOperator class.
    /// </summary>
    /// <CodeRef>
    /// Classes and properties in this file is being referenced in code. "Refactoring" of these files is not recommended.
    /// </CodeRef>    
    [PersistentClassAttribute("Operator", false)]
    [DataContract(Namespace = " TORLEVO.Enterprise.Common.Services")]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "The name of the attribute is sufficient")]
    [ObjectKeyTagProperties("WindowsPrincipal")]
    [MemberOfRolesImportHelper("MemberOfRoles")]
    public class CoreOperator : DataServiceObject, ICoreOperator
    {
        /// <summary>                                                                                                   
        /// Holds a list of the characters that are not allowed in the username and windows principal properties of the CoreOperator object.
        /// </summary>
        private static readonly char[] BAD_CHARS = new char[] { '"', '/', '[', ']', ':', ';', '|', '=', ',', '+', '*', '?', '<', '>', '@' };

        /// <summary>                                                                                                   
        /// Gets the Local System Operator GUID.               
        /// </summary>
        public static Guid LocalSystemOperatorGuid { get; }

        /// <summary>                                                                                                   
        /// Gets the Local System Operator object ID
        /// </summary>
        public static int LocalSystemOperatorID { get; }

        /// <summary>
        /// Static constructor
        /// </summary>
        static CoreOperator()
        {
            // These defaults stay in effect when the stored procedure call fails or returns
            // nothing usable.
            LocalSystemOperatorGuid = new Guid("402B698B-4AB4-4C4A-B207-E7C029CBB57D");
            LocalSystemOperatorID = 1;

            Authorization.GetLocalSystemOperatorGuidSP sp = new Authorization.GetLocalSystemOperatorGuidSP();

            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", new object[] { sp });

            sp = result.OperationResult as Authorization.GetLocalSystemOperatorGuidSP;

            if (sp == null)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Could not find local system operator GUID: {0}", result.Fault?.Message ?? result.Exception?.ToString() ?? string.Empty));
            }

            // An empty GUID from the database is ignored, so the default is kept.
            if (sp?["@GUID"] is Guid && (Guid)sp["@GUID"] != Guid.Empty)
            {
                LocalSystemOperatorGuid = (Guid)sp["@GUID"];
            }

            if (sp?["@ObjectID"] is int)
            {
                LocalSystemOperatorID = (int)sp["@ObjectID"];
            }
        }

        /// <summary>
        /// Gets the operator object associated with the current Windows user
        /// </summary>
        public static CoreOperator Current
        {
            get
            {
                string windowsPrincipal = string.Empty;

                // Outside a WCF call with a security context, the principal of the client
                // connection is used instead.
                if (OperationContext.Current == null || OperationContext.Current.ServiceSecurityContext == null)
                {
                    windowsPrincipal = ClientServerConnection.Instance.ClientInfo.WindowsPrincipal;
                }
                else
                {
                    windowsPrincipal = OperationContext.Current.ServiceSecurityContext.WindowsIdentity.Name;
                }

                CoreOperator op = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(windowsPrincipal, null) as CoreOperator;

                if (op == null)
                {
                    // Throws rather than returning null, so callers can rely on getting an
                    // operator.
                    throw new Exception(string.Format(Properties.Resources.OPERATOR_NOT_FOUND, windowsPrincipal));
                }

                return op;
            }
        }

        /// <summary>
        /// Validates a user and returns the Operator
        /// </summary>
        /// <param name="domain">The domain</param>
        /// <param name="username">The username</param>
        /// <param name="password">The password</param>
        /// <param name="badCredentials">set to true if bad credentials are specified</param>
        /// <returns>The operator if found otherwise null</returns>
        public static CoreOperator ValidateOperator(string domain, string username, string password, out bool badCredentials)
        {
            // The operator lookup only runs once the Windows credentials have been accepted.
            badCredentials = !Impersonation.ValidateWindowsUser(domain, username, password);

            if (!badCredentials)
            {
                return EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", domain, username), null) as CoreOperator;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a bool indicating IsAdministrator
        /// This property will return on Soft DeletedFlag
        /// </summary>
        public virtual bool IsAdministrator
        {
            get
            {
                return HasAdministratorRole;
            }
        }

        /// <summary>
        /// Checks if the signature for the object is valid
        /// </summary>
        /// <returns>True if a signature provider is available and the signature is valid</returns>
        public virtual bool IsSignatureValid()
        {
            var signingProvider = EnterpriseAuthorizationService.CurrentDataSignatureProvider;
            // Returns false when there is no provider or no stored signature, so a missing
            // signature never counts as valid.
            return signingProvider != null && Signature != null && signingProvider.Rehash(this["Name"] as string + this["WindowsPrincipal"], Signature);
        }

        /// <summary>
        /// Gets the string to sign
        /// </summary>
        public virtual string SignatureString
        {
            get
            {
                // Booleans are joined as "True"/"False" text, and the order of the parts is fixed.
                // Any change to the parts or their order changes this string.
                return Name + WindowsPrincipal + Description + Protected + ClassType + Template;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating if this operator has the administrator role
        /// </summary>
        public bool HasAdministratorRole
        {
            get
            {
                // True only when exactly one returned role has the administrator GUID.
                return EnterpriseAuthorizationService.CurrentProvider.RetrieveRolesForOperator(WindowsPrincipal).Where(c => c.GUID.Equals(CoreRole.AdministratorRoleGuid)).Count() == 1;
            }
        }

        /// <summary>
        /// Constructor for default ORM constructor
        /// </summary>
        public CoreOperator()
        {
        }

        /// <summary>
        /// Gets or sets the object ID. Primary key which is auto-generated on insert. The value can never be null
        /// </summary>
        [PersistentPropertyAttribute("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                {
                    // int.MinValue stands for "not yet assigned", as it does for the other integer
                    // properties.
                    return int.MinValue;
                }

                return (int)value;
            }
        }
		
		
        /// <summary>
        /// Gets or sets the description. The value can be null
        /// </summary>
        [PersistentPropertyAttribute("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["Description"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the enabled. The value can be null
        /// </summary>
        [PersistentPropertyAttribute("Enabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool Enabled
        {
            get
            {
                object value = this["Enabled"];
                if (value == null)
                {
                    return false;
                }

                return (bool)value;
            }

            set
            {
                this["Enabled"] = value;
            }
        }
		
		
        /// <summary>
        /// Gets or sets the GUID. The value can never be null. The column is auto generated and cannot be modified.
        /// </summary>
        [PersistentPropertyAttribute("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                {
                    return Guid.Empty;
                }

                return (Guid)value;
            }

            set
            {
                this["GUID"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the last modified by ID. The value can be null. The column is auto generated when object modified and cannot be modified.
        /// </summary>
        [PersistentPropertyAttribute("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.SkipFromAudit)]
        [SuppressNotify]
        public virtual int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set
            {
                this["LastModifiedByID"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the last modified time. The value can be null. The column is auto generated when the objectis modified and cannot be modified.
        /// </summary>
        [PersistentPropertyAttribute("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.SkipFromAudit)]
        [SuppressNotify]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                if (value == null)
                {
                    // MinDate is returned when no time has been stored.
                    return MinDate;
                }

                return (DateTime)value;
            }

            set
            {
                // Make sure we always use UTC time.
                value = value.ToUniversalTime();

                this["LastModifiedTime"] = value;
            }
        }
		
		
        /// <summary>
        /// Gets or sets the name. The system default value is provided. The value can be null.
        /// </summary>
        [PersistentPropertyAttribute("Name", DbType.String, Size = 100, IsIndex = true)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["Name"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the protected. The system default value is provided. The value can be null.
        /// </summary>
        [PersistentPropertyAttribute("Protected", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool Protected
        {
            get
            {
                object value = this["Protected"];
                if (value == null)
                {
                    return false;
                }

                return (bool)value;
            }

            set
            {
                this["Protected"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the windows principal value. The value can never be null
        /// </summary>
        [PersistentPropertyAttribute("WindowsPrincipal", DbType.String, Size = 100, IsIndex = true)]
        public virtual string WindowsPrincipal
        {
            get
            {
                object value = this["WindowsPrincipal"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["WindowsPrincipal"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the template system default value is provided. The value can be null.
        /// </summary>
        [PersistentPropertyAttribute("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool Template
        {
            get
            {
                object value = this["Template"];
                if (value == null)
                {
                    return false;
                }

                return (bool)value;
            }

            set
            {
                this["Template"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the signature. The value can be null.
        /// </summary>
        [PersistentPropertyAttribute("Signature", DbType.Binary, Size = 1024, Nullable = true, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.SkipFromAudit)]
        [SuppressNotify]
        public virtual byte[] Signature
        {
            get
            {
                return (byte[])this["Signature"];
            }

            set
            {
                this["Signature"] = value;
            }
        }
		
		
        /// <summary>
        /// Values of LoggedState (as OperatorLoggedState numbers them).
        /// </summary>
        public enum LoggedStateNumericOptions
        {
            LoggedIn = 1
        }

        /// <summary>
        /// Gets or sets the logged state. The value can be null
        /// </summary>
        [PersistentPropertyAttribute("LoggedState", DbType.Int32, Nullable = true, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.SkipFromAudit)]
        public virtual int LoggedState
        {
            get
            {
                object value = this["LoggedState"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set
            {
                this["LoggedState"] = value;
            }
        }
		
		
		
		
        /// <summary>
        /// Gets or sets the partition id. The value can be null
        /// </summary>
        [PersistentPropertyAttribute("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set
            {
                this["PartitionID"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the Email address. The value can be null
        /// </summary>
        [PersistentPropertyAttribute("EmailAddress", DbType.String, Size = 100, IsIndex = false)]
        public virtual string EmailAddress
        {
            get
            {
                object value = this["EmailAddress"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["EmailAddress"] = value;
            }
        }
		
		
		
        /// <summary>
        /// Gets or sets the member of roles. The value can be null
        /// </summary>
        public string MemberOfRoles
        {
            get
            {
                object value = this["MemberOfRoles"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["MemberOfRoles"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the active directory where the user exist.
        /// </summary>
        public virtual string Domain
        {
            get
            {
                object value = this["Domain"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["Domain"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Stored password for the operator
        /// </summary>          
        public virtual string StoredPassword
        {
            get
            {
                // The real password is never returned. The placeholder only satisfies the
                // client-side check.
                return "********"; // We have to return something unexpected in to pass the client side validation for the login password
            }

            set
            {
                // A null or empty value clears the whole basic login: salt, user names and hash.
                if (string.IsNullOrEmpty(value))
                {
                    Salt = null;
                    Username = null;
                    BasicUsername = null;
                    EncodedPassword = null;
                }
                else
                {
                    // A new salt is drawn on every set, so the same password gives a different
                    // hash each time.
                    Salt = SHA384PasswordHash.GenerateSalt();
                    // BasicUsername is derived from Username, so Username must be set before the
                    // password. Initialize sets it from WindowsPrincipal.
                    BasicUsername = Username.ToUpper();
                    EncodedPassword = SHA384PasswordHash.HashPassword(value, Salt);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the password has changed
        /// </summary>              
        [PropertyCacheEnabled]
        public virtual bool PasswordChanged
        {
            get
            {
                object value = this["PasswordChanged"];
                if (value == null)
                {
                    return false;
                }

                return (bool)value;
            }

            set
            {
                this["PasswordChanged"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user is allowed to login using basic authentication
        /// </summary>               
        [PropertyCacheEnabled("EncodedPassword")]
        public virtual bool BasicAuthenticationAuthorized
        {
            get
            {
                object value = this["BasicAuthenticationAuthorized"];
                if (value == null)
                {
                    // When nothing has been stored explicitly, the result is whether a password
                    // hash exists.
                    return EncodedPassword != null;
                }

                return (bool)value;
            }

            set
            {
                this["BasicAuthenticationAuthorized"] = value;
            }
        }

        /// <summary>
        /// Gets the encoded Password
        /// </summary>         
        [PersistentPropertyAttribute("Password", DbType.Binary, Size = 50, Nullable = true, IsIndex = false, InternalOnly = true)]
        [SuppressNotify]
        public virtual byte[] EncodedPassword
        {
            get
            {
                return (byte[])this["EncodedPassword"];
            }

            set
            {
                this["EncodedPassword"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Salt
        /// </summary>         
        [PersistentPropertyAttribute("Salt", DbType.Binary, Size = 16, Nullable = true, IsIndex = false, InternalOnly = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.SkipFromAudit)]
        [SuppressNotify]
        public virtual byte[] Salt
        {
            get
            {
                return (byte[])this["Salt"];
            }

            set
            {
                this["Salt"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Authentication User Name
        /// </summary>       
        public virtual string Username
        {
            get
            {
                object value = this["Username"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["Username"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Authentication User Name
        /// </summary>
        [PersistentPropertyAttribute("UserName", DbType.String, Size = 30, Nullable = true, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.SkipFromAudit)]
        public virtual string BasicUsername
        {
            get
            {
                object value = this["BasicUsername"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["BasicUsername"] = value;
            }
        }
		
        /// <summary>Gets Layout Name assigned to the operator</summary>
        /// <value>LayoutName. The value can be null.</value>
        [DataMember]
        [PropertyCacheEnabled]
        public virtual string LayoutName
        {
            get
            {
                object value = this["LayoutName"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["LayoutName"] = value;
            }
        }

        /// <summary>
        /// Gets Layout GUID assigned to the operator
        /// </summary>
        [DataMember]
        [PropertyCacheEnabled]
        public virtual Guid LayoutGuid
        {
            get
            {
                object value = this["LayoutGuid"];
                if (value == null)
                {
                    return Guid.Empty;
                }

                return (Guid)value;
            }

            set
            {
                this["LayoutGuid"] = value;
            }
        }
		
        /// <inheritdoc/>
        protected internal override void Initialize(bool loadAggregateCollection)
        {
            // Setup layout/roles.
            if (loadAggregateCollection && State == ObjectState.Unchanged)
            {
                // Existing role links are loaded into the container so that later edits and
                // deletes act on them.
                IDataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(typeof(CoreOperatorRolePair), "OperatorGuid = ?", new object[] { this.GUID }) as IDataServiceCollection;
                if (dsc != null)
                {
                    foreach (CoreOperatorRolePair pair in dsc)
                    {
                        this.Container.Add(pair);
                    }

                    dsc.Dispose();
                }

                CoreOperatorLayoutPair layoutPair = ClientServerConnection.Instance.FindObject(typeof(CoreOperatorLayoutPair), "OperatorGUID = ?", new object[] { this.GUID }) as CoreOperatorLayoutPair;
                if (layoutPair != null)
                {
                    this.Container.Add(layoutPair);
                    // The layout name and GUID are copied from the layout itself. They stay empty
                    // when the layout is not found.
                    CoreLayout layout = ClientServerConnection.Instance.FindObject(typeof(CoreLayout), "GUID = ?", new object[] { layoutPair.LayoutGUID }) as CoreLayout;
                    if (layout != null)
                    {
                        this.LayoutName = layout.Name;
                        this.LayoutGuid = layout.GUID;
                    }
                }
            }

            if (!string.IsNullOrEmpty(WindowsPrincipal))
            {
                char[] separator = new char[] { '\\' };
                string[] parts = WindowsPrincipal.Split(separator);

                // Only a principal with exactly one backslash is split. Otherwise the whole value
                // becomes Username and Domain is left unchanged.
                if (parts.Length == 2)
                {
                    this.Domain = parts[0];
                    this.Username = parts[1];
                }
                else
                {
                    this.Username = WindowsPrincipal;
                }
            }

            // An existing hash means basic authentication was granted.
            if (EncodedPassword != null)
            {
                BasicAuthenticationAuthorized = true;
            }

            // The base class runs after the derived fields above have been filled in.
            base.Initialize(loadAggregateCollection);
        }

        /// <inheritdoc/>
        protected internal override void Validate()
        {
            // A principal made only of whitespace is rejected.
            if ((WindowsPrincipal != null) && string.IsNullOrEmpty(WindowsPrincipal.Trim()))
            {
                throw new DataServiceException("ErrorWindowsPrincipalEmpty");
            }

            //// Bugfix 1273: Accessing windowsprincipal by windows APIs - force windowsprincipal to uppercase
            if (((State == ObjectState.New) || ((ChangedPropertyDictionary != null) && ChangedPropertyDictionary.ContainsKey("WindowsPrincipal"))) && WindowsPrincipal != null)
            {
                // The principal is uppercased only when the operator is new or the principal has
                // changed.
                WindowsPrincipal = WindowsPrincipal.ToUpper(CultureInfo.InvariantCulture);
            }

            WindowsPrincipal = TransFormWindowsPrincipalName(WindowsPrincipal);

            // A name made only of whitespace is rejected.
            if ((Name != null) && string.IsNullOrEmpty(Name.Trim()))
            {
                throw new DataServiceException("ErrorNameEmpty");
            }

            // Check if we are trying to de-auth the account to see if we should clean-up the password hash or not.
            if (State == ObjectState.Modified)
            {
                PropertyChangedEventArgs authorizeBasicAuthBool;
                if (ChangedPropertyDictionary.TryGetValue("BasicAuthenticationAuthorized", out authorizeBasicAuthBool))
                {
                    // If we are trying to deAuth the account then remove the excessive login information stored in the db.
                    try
                    {
                        if (!((bool)authorizeBasicAuthBool.NewValue))
                        {
                            // The temporary non-empty value makes the setter run through all
                            // password fields. Their change entries are then removed, and null
                            // clears the fields.
                            StoredPassword = "X"; // Hack
                            ChangedPropertyDictionary.Remove("Salt");
                            ChangedPropertyDictionary.Remove("BasicUserName");
                            ChangedPropertyDictionary.Remove("EncodedPassword");
                            StoredPassword = null;
                        }
                    }
                    catch
                    {
                    }
                }

                // If EncodedPassword is marked as changed it implies that StoredPassword property has been modified.
                if (ChangedPropertyDictionary.ContainsKey("EncodedPassword"))
                {
                    // When the hash changes, PasswordChanged is set and recorded as a change so
                    // that it is saved with the new hash.
                    PasswordChanged = true;
                    if (!ChangedPropertyDictionary.ContainsKey("PasswordChanged"))
                    {
                        ChangedPropertyDictionary["PasswordChanged"] = new PropertyChangedEventArgs("PasswordChanged", false, true);
                    }
                }
            }

            // Make sure username and WindowsPrincipal has no illegal char
            if (BasicUsername.IndexOfAny(BAD_CHARS) >= 0)
            {
                throw new DataServiceException("IllegalCharacterCoreOperatorUsername");
            }

            if (WindowsPrincipal.IndexOfAny(BAD_CHARS) >= 0)
            {
                throw new DataServiceException("IllegalCharacterCoreOperatorWindowsPrincipal");
            }

            // Names must be unique among operators. A matching record is allowed only when its
            // GUID is this operator's own.
            CoreDSO existingName = ClientServerConnection.Instance.FindCoreDSO(typeof(CoreOperator).FullName, "NAME = ?", new object[] { Name }, false) as CoreDSO;

            if (existingName != null)
            {
                if ((existingName.ContainsKey("GUID") && existingName["GUID"] != null ? (Guid)existingName["GUID"] : Guid.Empty) != GUID)
                {
                    throw new DataServiceException("ErrorDuplicateNamesNotAllowed");
                }
            }

            // Validate RoleOption
            bool bIsSystemClassOperator = this.GetType().Equals(typeof(CoreOperator));
            // A new operator of exactly this class needs exactly one role link that is not marked
            // for deletion. Counting stops at two because that is already an error.
            if (State == ObjectState.New && bIsSystemClassOperator)
            {
                int roleCount = 0;
                if (Container.Count > 0)
                {
                    foreach (IDataServiceObject obj in Container)
                    {
                        CoreOperatorRolePair p = obj as CoreOperatorRolePair;
                        if (p != null)
                        {
                            if (!p.MarkForDeletion)
                            {
                                roleCount++;
                                if (roleCount > 1)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                if (roleCount != 1)
                {
                    throw new DataServiceException("ErrorIncorrectRoleOption");  // Loc-resource key
                }
            }

            //// After new and update we perform to sign the object
            //// Bugfix:9584
            if (bIsSystemClassOperator
                && ((State == ObjectState.New)
                    || ((State == ObjectState.Modified)
                        && (ChangedPropertyDictionary.ContainsKey("Name")
                            || ChangedPropertyDictionary.ContainsKey("WindowsPrincipal")))))
            {
                var signingProvider = EnterpriseAuthorizationService.CurrentDataSignatureProvider;
                if (signingProvider != null)
                {
                    // The signature covers Name and WindowsPrincipal as stored, after
                    // normalisation, so this must stay below the principal changes.
                    string toSign = this["Name"] as string + this["WindowsPrincipal"];
                    this["Signature"] = signingProvider.Sign(toSign);
                }
                else
                {
                    // Without a provider the signature is cleared, so IsSignatureValid returns
                    // false for this operator.
                    this["Signature"] = null;
                }
            }

            base.Validate();
        }

        /// <inheritdoc/>
        protected internal override void Delete()
        {
            // Mark the operator's role pairs for delete
            IDataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(typeof(CoreOperatorRolePair), "OperatorGuid = ?", new object[] { this.GUID }) as IDataServiceCollection;
            if (dsc != null)
            {
                foreach (CoreOperatorRolePair pair in dsc)
                {
                    // Pairs already in the container are skipped, so no link is added twice.
                    if (this.Container.Where(p => (p as DataServiceObject).Equals(pair)).ToList().Count == 0)
                    {
                        // Stored role links are marked for deletion so they are removed together
                        // with the operator.
                        pair.MarkForDeletion = true;
                        this.Container.Add(pair);
                    }
                }

                dsc.Dispose();
            }

            base.Delete();
        }

        /// <summary>
        /// Transforms/makes sure the windows principal to be Domain\User if it is user@domain.se for instance
        /// Also fixes any spaces around the Domain\User format
        /// </summary>
        /// <param name="WindowsPrincipal">The windows principal to transform</param>
        /// <returns>The windows principal in Domain\User format</returns>
        private string TransFormWindowsPrincipalName(string WindowsPrincipal)
        {
            string transform = WindowsPrincipal;

            if (transform.Contains("@"))
            {
                string first = transform.Substring(0, transform.IndexOf("@"));
                string domain = transform.Substring(transform.IndexOf("@") + 1);
                if (domain.Contains("."))
                {
                    // Only the text after the last dot is removed, so "a.b.c" becomes "a.b".
                    domain = domain.Substring(0, domain.LastIndexOf("."));
                }

                transform = domain + "\\" + first;
            }

            // Remove potential spaces around the Domain\User format
            if (transform.Contains("\\"))
            {
                // The split is at the first backslash. Spaces are trimmed on each side of it.
                string domain = transform.Substring(0, transform.IndexOf("\\"));
                string user = transform.Substring(transform.IndexOf("\\") + 1);

                transform = domain.Trim() + "\\" + user.Trim();
            }

            return transform;
        }
    }
}
#pragma warning restore SA1515 // Single-line comment must be preceded by blank line
