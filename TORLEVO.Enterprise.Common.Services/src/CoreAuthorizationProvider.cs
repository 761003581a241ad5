namespace TORLEVO.Enterprise.Common.Services
{
  using System;
  using System.Collections;
  using System.Collections.Concurrent;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Data.SqlClient;
  using System.Diagnostics;
  using System.Globalization;
  using System.Linq;
  using System.Net;
  using System.Reflection;
  using System.Security.Principal;
  using System.ServiceModel;
  using System.Threading;
  using TORLEVO.Enterprise.Common.EventManagement;
  using TORLEVO.Enterprise.Common.Journal;
  using TORLEVO.Enterprise.Common.Services.Authorization;
  using LanneDex.CrossFire.Common.ClientInterfaceLayer;
  using LanneDex.CrossFire.Common.Core;
  using LanneDex.CrossFire.Common.DataServiceLayer;
  using LanneDex.CrossFire.Common.Extensions;

  /// <summary>
  /// User authorization and usage authorities
  /// </summary>
  public sealed class CoreAuthorizationProvider : IAuthorizationProvider, ICoreAuthorizationProvider, IDisposable
  {
    private static CoreAuthorizationProvider _instance;

    private ObservableDSOCollection _partitions;

    /// <summary>
    /// Keyed by Windows principal or basic username, case-insensitive, and guarded by _rwLockSlim.
    /// Two keys may share one Authorizations.
    /// </summary>
    private Dictionary<string, Authorizations> _authorizations = new Dictionary<string, Authorizations>(StringComparer.InvariantCultureIgnoreCase);

    /// <summary>
    /// Upper-cased principal mapped to the lock object used while that principal is being loaded.
    /// Guarded by locking the dictionary itself.
    /// </summary>
    private Dictionary<string, object> _retrieving = new Dictionary<string, object>();

    private ReaderWriterLockSlim _rwLockSlim = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

    private static TraceSwitch trace = new TraceSwitch("CoreAuthorizationProvider",
      "The SDK authorization provider handles object level authorization and licensing.\nWarning:Show Operator Loads/Unloads\nInfo:\nShow Operator Retrievals\nVerbose:Show authorization checks");

    /// <summary>
    /// The only verbs KnownVerb accepts in hybrid mode.
    /// </summary>
    private static string[] _knownVerbs = new string[]
    {
      typeof(DenyAllAccess).FullName,
      typeof(DenyRead).FullName,
      typeof(DenyDelete).FullName,
      typeof(DenyCreate).FullName,
      typeof(DenyUpdate).FullName
    };

    private static ConcurrentDictionary<string, string[]> _interestingTypes = new ConcurrentDictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

    public static CoreAuthorizationProvider Instance
    {
      get
      {
        // Created on first use. Initialize must still be called before the handlers and caches are
        // in place.
        if (_instance == null)
        {
          _instance = new CoreAuthorizationProvider();
        }
        return _instance;
      }
    }

    /// <summary>
    /// Way to cleanly handle the user settings and the global authorization cache on logoff / unload.
    /// </summary>
    public static event EventHandler OperatorLogoff;

    /// <summary>
    /// Ability for SDK in the client to turn off cores'authorization since it's a host.  For example 
    /// STF should not be restricted by the SDK when using querying of its own.
    ///  will remove OperatorLogoff event handler by setting true, and the CoreAuthorizationProvider returns true in all cases for AuthorizeUser by setting false
    /// </summary>
    /// <param name="enabled">false to by pass authorizations, true to enforce(default)</param>
    private bool _enabled = true;
    public bool Enabled {
      get 
      {
        // Hybrid mode always reports enabled, whatever was set.
        return CoreEnvironment.IsHybrid || _enabled;
      }
      set
      {
        _enabled = value;
      }
    }

    /// <summary>
    /// Ability for SDK in the client to turn off cores'authorization of Masks.  For example 
    /// STF should not be restricted by the SDK when using querying of its own.
    ///  will remove OperatorLogoff event handler by setting true, and the CoreAuthorizationProvider returns true in all cases for AuthorizeUser by setting false
    /// </summary>
    /// <param name="enabled">false to by pass authorizations, true to enforce(default)</param>
    private bool _sdkAuthorizationEnabled = true;

    public List<string> PermissibleTypes
    {
      get
      {
        return _interestingTypes.Keys.Cast<string>().ToList();
      }
    }

    public bool SDKAuthorizationEnabled 
    {
      get
      {
        return _sdkAuthorizationEnabled;
      }
      set 
      {
        // Changes after Initialize are ignored.
        if (!Initialized)
        {
          _sdkAuthorizationEnabled = value;
        }
      }
    }


    /// <summary>
    /// One time call by the SDK to set up of many authorization objects and event handlers needed for cleanup.
    /// </summary>
    public void Initialize()
    {      
      // Runs once. Later calls return without registering the handlers a second time.
      if (Initialized) { return; }

      ClientServerConnection.Disposing += ClientServerConnection_Disposing;
      ClientServerConnection.UriChannelWiringChange += ClientServerConnection_UriChannelWiringChange;

      // Outside-world clients load their Windows identity before the provider is marked
      // initialized.
      if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.OutsideWorld)
      {
        //  This is an outside world client route which will call initialize to have its security credentials checked before being setting up the default structures
        RetrieveOperator(WindowsIdentity.GetCurrent().Name);
      }

      Initialized = true;

      // Remove the authorizations of an operator once that operator logs off.
      OperatorLogoff += new EventHandler(OperatorLogoffCallback);

      //CFA-8918  Throw out WCF Sessions explicity when they expire on the server.  This call back will fire server side only and dump out the Authorizations for that user.
      ClientServerConnection.SessionDeleted += (SessionDeleted);

      // load the ovservableCollection of partitions.
      var c = new CollectionCriteria();
      c.TypeFullName = typeof (CorePartition).FullName;
      c.PageSize = int.MaxValue;
      c.PageNumber = 1;
      _partitions = ClientServerConnection.Instance.FindObservableCollection(c, false) as ObservableDSOCollection;
      if (_partitions != null)
      {
        // Live data keeps the partition list current for AvailablePartitions and the partition
        // map.
        _partitions.LiveData(true);
      }

      // Client side only.  Register for NotificationReturn event for LogOffUserAction.
      if (ClientServerConnection.Instance.ClientInfo.IsPrimaryRemoteConnection || CoreEnvironment.CrossfireDeployment == DeploymentType.SingleUser)
      {
        // Log-off actions are handled only on the primary remote connection or in single-user
        // deployments.
        ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ActionNotificationEventArgs),
                                                                 new[] {typeof(LogOffUserAction).FullName},
                                                                 LogOffOperator,
                                                                 NotificationReturn.Async);
      }

      //---------------------------------------
      // Note all of the strings here are effectively magic strings.  They never changed since the server is backwards compatibile, but may need to revisit this architecture should some
      // a change to those table definitions happen.
      //---------------------------------------

      // Server side cache updating notifications
      // CFA-9519    NotificationReturn.Async is the best return for blocking.  NotificationReturn.Sync blocks for SDK and call will time out at default 30 seconds.
      ClientServerConnection.Instance.RegisterTypeClientCallback(
        typeof (ObjectChangedEventArgs),
        new[] {typeof (CoreOperator).FullName, typeof (CoreRole).FullName},
        DumpAuthorizations,
        NotificationReturn.Async,
        new List<string[]>
        {
          new[] { "*container", "PasswordChanged", "PartitionID" },
          new[] { "*container", "ViewAll", "EditAll", "DeleteAll", "PartitionID", "ExcludedClientTypes" }
        });

      // A change of WindowsPrincipal or Enabled will log off the operator.
      ClientServerConnection.Instance.RegisterTypeClientCallback(
        typeof (ObjectChangedEventArgs),
        new[] {typeof (CoreOperator).FullName, typeof (CoreRole).FullName},
        LogoffOperator,
        NotificationReturn.Async,
        new List<string[]>
        {
          new[] {"WindowsPrincipal", "Enabled"},
          new[] {"Enabled"},
        }
        );

      // CFA-9519    NotificationReturn.Async is the best return for blocking.  NotificationReturn.Sync blocks for SDK and call will time out at default 30 seconds.
      ClientServerConnection.Instance.RegisterTypeClientCallback(
        typeof(ObjectDeletedEventArgs),
        new[]
          {
            typeof (CoreOperator).FullName,
            typeof (CoreRole).FullName,
          },
        LogoffOperator,
        NotificationReturn.Async
        );
      // Load Interesting object types.
      LoadInterestingTypes();
    }

    /// <summary>
    /// The result is copied to an array under the read lock, because the handlers then remove
    /// entries under the write lock. Removing while the dictionary is being enumerated would throw.
    /// </summary>
    private TORLEVO.Enterprise.Common.Services.CoreAuthorizationProvider.Authorizations[] RelevantAuthorizations(object sender, EventArgs e)
    {
      CoreDSO dso = sender as CoreDSO;
      if (dso == null)
      {
        return new Authorizations[0];
      }

      _rwLockSlim.EnterReadLock();
      try
      {
        return _authorizations.Values.Where(c => c.IsRelevantNotification(dso, e)).ToArray();
      }
      finally
      {
        _rwLockSlim.ExitReadLock();
      }
    }

    /// <summary>
    /// When the logged in Operator and his settings gets deleted, or the Role gets deleted from their Enabled List, this will log them off.    
    /// </summary>
    /// <param name="sender">What we are calling on, a dso from either Operator or Role</param>
    /// <param name="e">only of type ObjectChangedEventArgs, to see what has been changed</param>
    private void LogoffOperator(object sender, EventArgs e)
    {
      // Runs for WindowsPrincipal or Enabled changes and for deletions of operators or roles.
      // Subscribers are told before the entry is dropped, while auth.Operator is still populated.
      foreach (var auth in RelevantAuthorizations(sender, e))
      {
        if (OperatorLogoff != null)
        {
          OperatorLogoff(auth.Operator, e);
        }
        // OperatorLogoffCallback is subscribed to the event raised above and may already have
        // removed this entry. A second removal finds no keys.
        RemoveAuthorization(auth);
      }  
    }

    /// <summary>
    /// Handles changes to operators and roles registered in Initialize. The property lists match
    /// the type names by position: operator container, PasswordChanged and PartitionID; role
    /// container, ViewAll, EditAll, DeleteAll, PartitionID and ExcludedClientTypes. Matching
    /// entries are only dropped, and they are reloaded on the next check.
    /// </summary>
    private void DumpAuthorizations(object sender, EventArgs e)
    {
      foreach (var auth in RelevantAuthorizations(sender, e))
      {
        RemoveAuthorization(auth);
      }
    }

    private void RemoveAuthorization(Authorizations auth)
    {
      // Removes the entry under both the basic username and the Windows principal, because it may
      // be cached under either. The service operator is never removed.
      if (auth == null || auth.Operator == null || EnterpriseAuthorizationService.ServiceOperatorGUID.Equals(auth.Operator.GUID))
      {
        // Don't allow anyone to close the service's operator
        return;
      }
      
      _rwLockSlim.EnterUpgradeableReadLock();
      try
      {
        _rwLockSlim.EnterWriteLock();
        try
        {
          //  Remove the logged off operator from the cache of Authorizations
          if (!String.IsNullOrEmpty(auth.Operator.BasicUsername))
          {
            _authorizations.Remove(auth.Operator.BasicUsername);
          }

          if (!String.IsNullOrEmpty(auth.Operator.WindowsPrincipal))
          {
            _authorizations.Remove(auth.Operator.WindowsPrincipal);
          }
        }
        finally
        {
          _rwLockSlim.ExitWriteLock();
        }
      }
      finally
      {
        _rwLockSlim.ExitUpgradeableReadLock();
      }

      if (trace.TraceWarning)
      {
        Trace.WriteLine(String.Format("User unloaded and authorizations removed:\nUser: {0}\nCurrent Count: {1}",
                                      String.IsNullOrEmpty(auth.Operator.WindowsPrincipal) ? "NULL" : auth.Operator.WindowsPrincipal, _authorizations.Count));
      }

      // Disposed after the lock is released. Anyone still holding this object sees emptied
      // structures from then on.
      auth.Dispose();
    }

    public bool Initialized { get; private set; }

    #region Methods

    public CorePartition[] AvailablePartitions
    {
      get
      {
        if (_partitions != null)
        {
          return _partitions.Select(c => c.ToDataServiceObject() as CorePartition).ToArray();
        }
        return null;
      }
    }

    /// <summary>
    /// Sees if there are any interesting types network wide, if not this result will be ignored and it shortens the 
    /// authorization process.
    /// </summary>
    /// <param name="currentCallerContext"></param>
    /// <param name="windowsPrincipal"></param>
    /// <param name="types">list of interesting types to authorize</param>
    /// <returns></returns>
    public bool EnforceAuthorization(Guid currentCallerContext, string windowsPrincipal, List<string> types)
    {
      // Only hybrid mode can skip enforcement, and only when the list is null or holds no
      // interesting type.
      if(CoreEnvironment.IsHybrid)
      {
        if( (types == null || types.All(x=> !Instance.typeIsInteresting(x))))
        {
          return false;
        }
      }

      return true;      
    }

    /// <summary>
    /// Check the users authorization to call any object NOT creatable by Core APIs
    /// 
    /// </summary>
    /// <param name="windowsPrincipal">Login User</param>
    /// <param name="verb">Verb to check (e.g., create)</param>
    /// <param name="typeToAuthorize">Authority to check (e.g, "TORLEVO.Crossfire....CardHolder")</param>
    /// <returns><c>true</c> if authorized; otherwise, <c>false</c>.</returns>
    public bool HasVerbForType(string windowsPrincipal, string verb, string typeToAuthorize, int partition)
    {
      return HasVerbForType(windowsPrincipal, verb, typeToAuthorize);
    }

    /// <summary>
    /// Check the users authorization to call any object NOT creatable by Core APIs
    /// 
    /// </summary>
    /// <param name="windowsPrincipal">Login User</param>
    /// <param name="verb">Verb to check (e.g., create)</param>
    /// <param name="typeToAuthorize">Authority to check (e.g, "TORLEVO.Crossfire....CardHolder")</param>
    /// <returns><c>true</c> if authorized; otherwise, <c>false</c>.</returns>
    public bool HasVerbForType(string windowsPrincipal, string verb, string typeToAuthorize)
    {
      // this will never have a valid operator if the application server wants to create an operator who takes
      // on as Everyone with a DenyAllAccess!!!  Oooohhhhh!
      Authorizations auth = null;
      if (!ValidateWindowsPrincipal(ref windowsPrincipal, true))
      {
        return false;
      }

      bool ret = false;
      _rwLockSlim.EnterReadLock();
      try
      {
        if (!_authorizations.TryGetValue(windowsPrincipal, out auth))
        {
          return false;
        }
      }
      finally
      {
        _rwLockSlim.ExitReadLock();
      }

      // If it's a verb that we didn't register as an excludable verb, then it's a verb that needs authorization at the core level, so let it go
      if(!KnownVerb(verb))
      {
        // The principal is validated first, so an unknown principal gets false even for a verb
        // that is not checked.
        return true;
      }

      ret = auth.HasVerb(typeToAuthorize, verb);

      if (trace.TraceVerbose)
      {
        Trace.WriteLine(String.Format("Verb Check:\nUser: {0}\nVerb: {1}\nType: {2}\nResult: {3}\nClient: {4}", 
          String.IsNullOrEmpty(windowsPrincipal) ? "NULL" : windowsPrincipal, 
          String.IsNullOrEmpty(verb) ? "NULL" : verb, 
          String.IsNullOrEmpty(typeToAuthorize) ? "NULL" : typeToAuthorize, ret, CallerContext.ActiveApplicationID));
      }

      return ret;
    }

    private bool KnownVerb(string verb)
    {
      // Outside hybrid mode every verb is checked. In hybrid mode only the five Deny* verbs are,
      // compared case-insensitively, plus null or blank verbs.
      return !CoreEnvironment.IsHybrid || String.IsNullOrWhiteSpace(verb) || _knownVerbs.Contains(verb, StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Check the users authorization to call any object creatable by Core APIs
    /// 
    /// </summary>
    /// <param name="windowsPrincipal">Login User</param>
    /// <param name="verb">Verb to check (e.g., create)</param>
    /// <param name="instance">DataServiceObject</param>
    /// <returns><c>true</c> if authorized; otherwise, <c>false</c>.</returns>
    public bool HasVerbForInstance(string windowsPrincipal, string verb, ICoreObject instance)
    {
      // Prevent the user from destroying or logging off the server's LocalSystem Operator
      if (verb.Equals(typeof(DenyRead).FullName)
        && EnterpriseAuthorizationService.IsOperatorType(instance))
      {
        // Reading one's own operator record cannot be denied. The principal comparison ignores
        // case.
        if(instance.Indexer.ContainsKey("WindowsPrincipal"))
        {
          if(String.Compare(windowsPrincipal, (string)instance.Indexer["WindowsPrincipal"], true) == 0)
          {
            return false;
          }
        }
        else if(instance.Indexer.ContainsKey("GUID"))
        {
          // Without a principal field the GUID overload decides, and it makes the same self check
          // by GUID.
          return HasVerbForInstance(windowsPrincipal, verb, instance.TypeFullName, (Guid)instance.Indexer["GUID"]);
        }
      }

      //CFA-11423 - Don't go authorizing a logged on workstation and putting it on the cache
      if (verb.Equals(typeof(DenyRead).FullName) && 
        instance.TypeFullName == typeof(Workstation).FullName 
        && instance.Indexer.ContainsKey("GUID"))
      {
        Guid workstationGuid = (Guid)instance.Indexer["GUID"];
        // Guid.Empty means no active workstation, so the check is skipped. Otherwise reading the
        // caller's own workstation is never denied.
        if (!CallerContext.ActiveWorkstationID.Equals(Guid.Empty) && 
          workstationGuid.Equals(CallerContext.ActiveWorkstationID))
        {
          return false;
        }
      }

      // If it's a verb that we didn't register as an excludable verb, then it's a verb that needs authorization at the core level, so let it go
      if (!KnownVerb(verb))
      {
        // Unlike the type overload, this shortcut runs before the principal is validated or
        // loaded.
        return true;
      }

      bool ret = false;
      Authorizations auth = null;
      // this will never have a valid operator if the application server wants to create an operator who takes
      // on as Everyone with a DenyAllAccess!!!  Oooohhhhh!
      if (!ValidateWindowsPrincipal(ref windowsPrincipal, true))
      {
        return false;
      }

      _rwLockSlim.EnterReadLock();
      try
      {
        if (!_authorizations.TryGetValue(windowsPrincipal, out auth))
        {
          return false;
        }
      }
      finally
      {
        _rwLockSlim.ExitReadLock();
      }

      // A missing or null GUID falls back to the type-level check.
      var guid = instance.Indexer.ContainsKey("GUID") &&
        instance.Indexer["GUID"] != null ? (Guid)(instance.Indexer["GUID"]) : Guid.Empty;

      if (!guid.Equals(Guid.Empty))
      {
        ret = auth.HasVerbForInstance(guid, verb, instance.TypeFullName);
      }
      else
      {
        ret = auth.HasVerb(instance.TypeFullName, verb);
      }

      if (trace.TraceVerbose)
      {
        Trace.WriteLine(String.Format("Verb Check:\nUser: {0}\nVerb: {1}\nType: {2}\nResult: {3}\nClient: {4}", 
          String.IsNullOrEmpty(windowsPrincipal) ? "NULL" : windowsPrincipal, 
          String.IsNullOrEmpty(verb) ? "NULL" : verb, 
          String.IsNullOrEmpty(instance.TypeFullName) ? "NULL" : instance.TypeFullName, ret, CallerContext.ActiveApplicationID));
      }


      return ret;
    }

    /// <summary>
    /// verbs is an AND of ORs: each inner array needs at least one verb that holds. Example:
    /// [[DenyRead], [DenyUpdate, DenyDelete]] needs DenyRead plus either of the other two. An empty
    /// outer array gives true, an empty inner array false.
    /// </summary>
    public bool HasVerbForInstance(string windowsPrincipal, string[][] verbs, ICoreObject instance)
    {
      foreach (var verbArray in verbs)
      {
        bool tryNextVerbOption = true;
        foreach (var singleVerb in verbArray)
        {
          if (this.HasVerbForInstance(windowsPrincipal, singleVerb, instance))
          {
            tryNextVerbOption = false;
            break;
          }
        }

        if (tryNextVerbOption)
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// This is the API called by DataEngine when multiple DSOs in a Collection wish to check their authorizations
    /// </summary>
    /// <param name="windowsPrincipal"></param>
    /// <param name="verb"></param>
    /// <param name="instanceTypeFullName"></param>
    /// <param name="instanceGUID"></param>
    /// <returns></returns>
    public bool HasVerbForInstance(string windowsPrincipal, string verb, string instanceTypeFullName, Guid instanceGUID)
    {
      // While this principal's own operator is being loaded, DenyRead yields false and every other
      // verb true. Lookups made during the load therefore do not start a second load.
      if (isRetrieving(windowsPrincipal))
      {
        return !string.Equals(verb, typeof(DenyRead).FullName, StringComparison.InvariantCultureIgnoreCase);
      }

      // this will never have a valid operator if the application server wants to create an operator who takes
      // on as Everyone with a DenyAllAccess!!!  Oooohhhhh!
      Authorizations auth = null;
      if (!ValidateWindowsPrincipal(ref windowsPrincipal, true))
      {
        return false;
      }

      _rwLockSlim.EnterReadLock();
      try
      {
        if (!_authorizations.TryGetValue(windowsPrincipal, out auth))
        {
          return false;
        }
      }
      finally
      {
        _rwLockSlim.ExitReadLock();
      }

      // If it's a verb that we didn't register as an excludable verb, then it's a verb that needs authorization at the core level, so let it go
      if (!KnownVerb(verb))
      {
        return true;
      }

      bool ret = false;

      //DenyAccessToSelf
      //User is not allowed to deny read him self.
      if (auth.Operator.GUID.Equals(instanceGUID) && verb.Equals(typeof(DenyRead).FullName))
      {
        // An operator can never be denied reading their own record.
        return false;
      }

      //Short path to check if it has for the Guid
      if (!instanceGUID.Equals(Guid.Empty))
      {
        ret = auth.HasVerbForInstance(instanceGUID, verb, instanceTypeFullName);
      }
      else // else used when operator call query across name spaces - Legacy.
      {
        ret = auth.HasVerb(instanceTypeFullName, verb);
      }

      if (trace.TraceVerbose)
      {
        Trace.WriteLine(String.Format("Verb Check:\nUser: {0}\nVerb: {1}\nType: {2}\nGuid: {3}\nResult: {4}\nClient: {5}", 
          String.IsNullOrEmpty(windowsPrincipal) ? "NULL" : windowsPrincipal, 
          String.IsNullOrEmpty(verb) ? "NULL" : verb, 
          String.IsNullOrEmpty(instanceTypeFullName) ? "NULL" : instanceTypeFullName, instanceGUID.ToString(), ret, CallerContext.ActiveApplicationID));
      }

      return ret;
    }

    /// <summary>
    /// Following on with the same logic as if we improved the filtering of interesting objects from the client side, on the server side
    /// we could have gained a performance bennefit to filter out unnecessary callers of this method.
    /// </summary>
    /// <param name="windowsPrincipal"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public ObservableDSOCollection PropertyLevelVerbsForType(string windowsPrincipal, string type)
    {
      // Returns null for an unknown principal, and an empty collection when the type has no
      // property exceptions.
      ObservableDSOCollection ret = null;
      // this will never have a valid operator if the application server wants to create an operator who takes
      // on as Everyone with a DenyAllAccess!!!  Oooohhhhh!
      Authorizations auth = null;
      if (!ValidateWindowsPrincipal(ref windowsPrincipal, true))
      {
        return ret;
      }

      _rwLockSlim.EnterReadLock();
      try
      {
        if (!_authorizations.TryGetValue(windowsPrincipal, out auth))
        {
          return ret;
        }
      }
      finally
      {
        _rwLockSlim.ExitReadLock();
      }

      return auth.PropertyLevelVerbs(type);
    }

    /// <summary>
    /// Check whether the user is in the given role
    /// 
    /// </summary>
    /// <param name="windowsPrincipal">Login User</param>
    /// <param name="role">Role name</param>
    /// <returns><c>true</c> if authorized; otherwise, <c>false</c>.</returns>
    public bool IsInRole(string windowsPrincipal, string role)
    {
      Authorizations auth = null;
      if (!ValidateWindowsPrincipal(ref windowsPrincipal, true))
      {
        return false;
      }

      _rwLockSlim.EnterReadLock();
      try
      {
        if (!_authorizations.TryGetValue(windowsPrincipal, out auth))
        {
          return false;
        }
      }
      finally
      {
        _rwLockSlim.ExitReadLock();
      }

      // Compares role names with ordinal, case-sensitive equality, against enabled roles only.
      bool ret = auth.Roles.Where(c => ((string)c["Name"]).Equals(role)).Count() > 0;

      if (trace.TraceVerbose)
      {
        Trace.WriteLine(String.Format("Role Check:\nUser: {0}\nRole: {1}\nResult: {2}",
          String.IsNullOrEmpty(windowsPrincipal) ? "NULL" : windowsPrincipal,
          String.IsNullOrEmpty(role) ? "NULL" : role, ret));
      }

      return ret;
    }
        
    /// <summary>
    /// Delegates to RetrieveOperator
    /// Validate a user against the core database and cache the login into the _authorizations structure
    /// </summary>
    /// <param name="windowsPrincipal"></param>
    /// <returns></returns>
    public bool ValidateWindowsPrincipal(String windowsPrincipal)
    {     
      if (isRetrieving(windowsPrincipal)) { return true; }
      return  RetrieveOperator(ref windowsPrincipal, true) != null;
    }    

    /// <summary>
    /// Delegates to RetrieveOperator
    /// Grab a list of CoreRoles belonging to the authorized, otherwise return an empty list
    /// </summary>
    /// <param name="windowsPrincipal"></param>
    /// <returns></returns>
    public List<CoreRole> RetrieveRolesForOperator(String windowsPrincipal)
    {
      Authorizations auth = null;
      if (!ValidateWindowsPrincipal(ref windowsPrincipal, true))
      {
        return new List<CoreRole>();
      }

      _rwLockSlim.EnterReadLock();
      try
      {
        if (!_authorizations.TryGetValue(windowsPrincipal, out auth))
        {
          return new List<CoreRole>();
        }
      }
      finally
      {
        _rwLockSlim.ExitReadLock();
      }

      if (trace.TraceVerbose)
      {
        Trace.WriteLine(String.Format("Retrieve Roles:\nUser: {0}",
          String.IsNullOrEmpty(windowsPrincipal) ? "NULL" : windowsPrincipal));
      }
            
      return auth.Roles.Select(c => c.ToDataServiceObject() as CoreRole).ToList();
    }

    /// <summary>
    /// The password is not used. The lookup always ignores case.
    /// </summary>
    public object RetrieveOperator(string windowsPrincipal, string password = null)
    {
      //this is used in PasswordChecking authentication, since we don't exactly rely on windows for the main schemes.
      return RetrieveOperator(ref windowsPrincipal, true); 
    }    
    #endregion

    /// <summary>
    /// Looks in the cache first, then loads by ObjectID and caches the result. Unlike the principal
    /// overload, a missing operator throws INVALID_OPERATOR instead of returning null.
    /// </summary>
    public IDataServiceObject RetrieveOperator(int objectID)
    {
      if (_authorizations != null)
      {
        Authorizations authorization = null;

        // Check to see if the operator has been loaded and is cached at this time
        _rwLockSlim.EnterReadLock();
        try
        {
          authorization = _authorizations.Values.FirstOrDefault(c => c.Operator.ObjectID.Equals(objectID));
        }
        finally
        {
          _rwLockSlim.ExitReadLock();
        }
        if (authorization != null)
        {
          if (trace.TraceInfo)
          {
            Trace.WriteLine(String.Format("Retrieve Cached Operator:\nUser: {0}",
              String.IsNullOrEmpty(authorization.Operator.WindowsPrincipal) ? "NULL" : authorization.Operator.WindowsPrincipal));
          }

          return authorization.Operator;
        }

        // Operator is not loaded or cached in the structures yet and needs to be selected in
        ThreadData.SetValue("IgnorePriv", true, true);
        // IgnorePriv is pushed so that loading the operator bypasses authorization, and it is
        // popped right after.
        var coreDso = ClientServerConnection.Instance.FindCoreDSO(typeof (CoreOperator).FullName,
                                                                  "ObjectID = ?", new object[] {objectID},
                                                                  false) as CoreDSO;
        ThreadData.Pop("IgnorePriv");

        if (coreDso == null)
        {
          throw new CrossFireException(new CrossFireServiceFault(this.GetType(), "INVALID_OPERATOR", objectID.ToString()));
        }
        var op = coreDso.ToDataServiceObject() as CoreOperator;
        _rwLockSlim.EnterUpgradeableReadLock();
        try
        {
          // The cache compares keys case-insensitively, so the unnormalised principal still finds
          // an existing entry.
          if (!_authorizations.ContainsKey(op.WindowsPrincipal))
          {
            _rwLockSlim.EnterWriteLock();
            try
            {
              _authorizations[op.WindowsPrincipal] = new Authorizations(op);
            }
            finally
            {
              _rwLockSlim.ExitWriteLock();
            }

            if (trace.TraceWarning)
            {
              Trace.WriteLine(
                String.Format("Operator retrieved from Database and Authorizations loaded:\nUser: {0}",
                              String.IsNullOrEmpty(op.WindowsPrincipal)
                                ? "NULL"
                                : op.WindowsPrincipal));
            }
          }
        }
        finally
        {
          _rwLockSlim.ExitUpgradeableReadLock();
        }
        return op;
      }

      return null;
    }

    /// <summary>
    /// Blank names are ignored. A name registered again has its exclusion list replaced. An empty
    /// array makes the type interesting for every verb.
    /// </summary>
    internal void addInterestingType(string t, string[] permissionexcludedverbs)
    {
      if (!String.IsNullOrWhiteSpace(t))
      {
        string[] oldPerms;
        bool gotIt = _interestingTypes.TryGetValue(t, out oldPerms);
        if (!gotIt)
        {
          _interestingTypes.TryAdd(t, permissionexcludedverbs);
        }
        else
        {
          _interestingTypes[t] = permissionexcludedverbs;
        }
      }
    }

    /// <summary>
    /// A registered type with a null exclusion list is interesting for every verb. Otherwise the
    /// verb must not be in the list, which is matched case-sensitively. Unregistered types are
    /// never interesting.
    /// </summary>
    internal bool typeIsInteresting(string t, string verb)
    {
      string[] vs;
      if (_interestingTypes.TryGetValue(t, out vs))        
      {
        if(vs == null)
        {
          return true;
        }
        return !vs.Contains(verb);
      }
      return false;
    }    

    internal bool typeIsInteresting(string t)
    {
        string[] vs;
        if (_interestingTypes.TryGetValue(t, out vs))
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Reads the types from the role object-type procedure, then from the persisted list. A type
    /// present in both keeps the exclusion list from the persisted pass. Any failure is traced and
    /// does not stop Initialize.
    /// </summary>
    private void LoadInterestingTypes()
    {
      //  We need to prepopulate this list of interesting types since the client SDKs may not have always the same build version as the server.
      //  Verb excluded lists are not always the same as the verb list grows and old types store that list outdated on the server.
      //  At the moment read the table when available.
      try
      {
        GetCoreRoleObjectTypesSP sp = new GetCoreRoleObjectTypesSP();
        ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", sp);

        if (result.OperationResult != null)
        {
          sp = result.OperationResult as GetCoreRoleObjectTypesSP;
          if (result != null)
          {
            ObservableDSOCollection results = sp.DataReturn;
            if (results != null)
            {           
              foreach (CoreDSO row in results)
              {
                var wr = row["ObjectType"] as string;
                var tp = TypeManager.Instance[wr];
                // track that all of these are our types and exclusion lists (after we turn that on in Role's saveOverride)
                if (tp != null && tp.GetMethod("PermissionsVerbExclusionList") != null)
                {
                  // PermissionsVerbExclusionList is called as a public static method with no
                  // arguments, and its result must be a string array.
                  String[] s = (String[])tp.InvokeMember("PermissionsVerbExclusionList",
                    BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Static,
                    null, null, null);
                  addInterestingType(row["ObjectType"] as string, s);
                }
                else
                {
                  addInterestingType(row["ObjectType"] as string, new string[] { });
                }
              }
            }

          }
        }

        var interestingTypes = persistInterestingObjectTypes;
        if (interestingTypes != null)
        {
            foreach (var it in interestingTypes)
            {
                var tp = TypeManager.Instance[it];
                // track that all of these are our types and exclusion lists (after we turn that on in Role's saveOverride)
                if (tp != null && tp.GetMethod("PermissionsVerbExclusionList") != null)
                {
                    String[] s = (String[])tp.InvokeMember("PermissionsVerbExclusionList",
                      BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Static,
                      null, null, null);
                    addInterestingType(it, s);
                }
                else
                {
                    addInterestingType(it, new string[] { });
                }
            }
        }
       
      }
      catch (Exception x)
      {
          if (trace.TraceError)
          {
              Trace.Write(x.ToString());
          }
      }
    }

    /// <summary>
    /// Retrieve Operator described via a unique identifier
    /// </summary>
    /// <param name="uniqueIdentifier">The operator's GUID</param>
    public IDataServiceObject RetrieveOperator(Guid uniqueIdentifier)
    {
      // Same rules as the ObjectID overload, matched on GUID.
      if (_authorizations != null)
      {
        Authorizations auth = null;
        _rwLockSlim.EnterReadLock();
        try
        {
          auth = _authorizations.Values.FirstOrDefault(c => c.Operator.GUID.Equals(uniqueIdentifier));
        }
        finally
        {
          _rwLockSlim.ExitReadLock();
        }
        if (auth !=  null)
        {
          if (trace.TraceInfo)
          {
            Trace.WriteLine(String.Format("Operator retrieved from cache:\nUser: {0}", 
              String.IsNullOrEmpty(auth.Operator.WindowsPrincipal) ? "NULL" : auth.Operator.WindowsPrincipal));
          }

          return auth.Operator;
        }

        ThreadData.SetValue("IgnorePriv", true, true);
        var coreDso = ClientServerConnection.Instance.FindCoreDSO(typeof(CoreOperator).FullName,
                                 "GUID = ?", new object[] { uniqueIdentifier },
                                 false) as CoreDSO;
        ThreadData.Pop("IgnorePriv");

        if (coreDso == null)
        {
          throw new CrossFireException(new CrossFireServiceFault(this.GetType(), "INVALID_OPERATOR", uniqueIdentifier.ToString()));
        }

        var op = coreDso.ToDataServiceObject() as CoreOperator;
        _rwLockSlim.EnterUpgradeableReadLock();
        try
          {
            if (!_authorizations.ContainsKey(op.WindowsPrincipal))
            {
              _rwLockSlim.EnterWriteLock();
              try
              {
                _authorizations[op.WindowsPrincipal] = new Authorizations(op);                      
              }
              finally
              {
                _rwLockSlim.ExitWriteLock();
              }

              if (trace.TraceWarning)
              {
                Trace.WriteLine(String.Format("Operator retrieved from Database and Authorizations loaded:\nUser: {0}", 
                  String.IsNullOrEmpty(op.WindowsPrincipal) ? "NULL" : op.WindowsPrincipal));
              }
            }
          }
        finally
        {
          _rwLockSlim.ExitUpgradeableReadLock();
        }
        return op; 
      }

      return null;
    }

    /// <summary>
    /// Fills partitionsList with the types hidden from this operator in each partition, and sorts
    /// the instance exceptions into granted and denied sets. It returns false when the principal
    /// cannot be resolved.
    /// </summary>
    public bool GetAccessInformationForUserByType(string windowsPrincipal, List<Type> types, 
      ref Dictionary<int, List<string>> partitionsList, ref HashSet<object> exceptionsGrantedList, ref HashSet<object> exceptionsDeniedList)
    {
      //  Build a list of denied elements for this user within the types he has restricted on this object.
      if (!ValidateWindowsPrincipal(ref windowsPrincipal, true))
      {
        return false;
      }

      //  Check if that user has denied any access at all by restricting its read.
      var typesWeHaveNoReadAccess = types.Cast<Type>().Where(t => this.HasVerbForType(windowsPrincipal, typeof (DenyRead).FullName, t.FullName))
                                        .Select(t => t.FullName).ToList();

      var typesWithDerivedTypes = new List<string>();

      Authorizations authorization;

      //  Go over the types that we have restriction on: union of types in the request closure.
      foreach (var t in typesWeHaveNoReadAccess)
      {
        //  Only when we are not going through the treatment of a type.
        if (!typesWithDerivedTypes.Contains(t))
        {
          // Add the type itself
          typesWithDerivedTypes.Add(t);

          // Bring all the derived types.
          var derivedTypes = TypeManager.Instance.FindDerivationTree(t, false, true, false).Where(c => !typesWeHaveNoReadAccess.Contains(c));
          // Each hidden type brings its derived types, except those already in the hidden list,
          // which are added when the loop reaches them.
          typesWithDerivedTypes.AddRange(derivedTypes);
        }
      }

      // If every requested type is hidden the map stays empty. Otherwise each partition ObjectID
      // maps to its own copy of the hidden list. Example: types {A, B}, DenyRead on A, A derives
      // A1 gives each partition [A, A1]; a request for {A} alone gives an empty map.
      if (types.Any(c => !typesWithDerivedTypes.Contains(c.FullName)))
      {
        var distinctTypes = typesWithDerivedTypes.Distinct().ToList();
        // The partition collection is kept live, so it is locked while being enumerated.
        lock (_partitions.SyncRoot)
        {
          partitionsList = _partitions.ToDictionary(c => (int) c["ObjectID"], c => distinctTypes.ToList());
        }
      }
      else
      {
        partitionsList = new Dictionary<int, List<string>>();
      }

      // Check all exceptions, which are the user's exceptions and the modular exceptions.
      authorization = null;
      // Validated again so that an entry dropped by a notification during the type scan is
      // reloaded before it is read.
      if(!ValidateWindowsPrincipal(ref windowsPrincipal, true))
      {
        return false;
      }
      _rwLockSlim.EnterReadLock();
      try
      {
        if(!_authorizations.TryGetValue(windowsPrincipal, out authorization)) 
        {
          return false;
        }
      }
      finally
      {
        _rwLockSlim.ExitReadLock();
      }

      if(authorization!=null)
      {
        var exceptions = authorization.GetAllExceptionsForTypes(types.Select(c => c.FullName).ToList());

        // Instances whose effective verbs lack DenyRead are granted, and those with DenyRead are
        // denied.
        foreach(
          var item in exceptions.Keys.Where(item => !exceptions[item].Contains(typeof (DenyRead).FullName)))
        {
          exceptionsGrantedList.Add(item);
        }

        foreach(
          var item in exceptions.Keys.Where(item => exceptions[item].Contains(typeof (DenyRead).FullName)))
        {
          exceptionsDeniedList.Add(item);
        }

      }
      return true;
    }

    /// <summary>
    /// Indicates whether is operator can be the "System" operator enabling him to do all kind of stuff
    ///  At the moment this is set for the LocalSystem type opeartor in the database
    /// </summary>
    /// <param name="windowsPrincipal">The windows domain user string</param>
    /// <returns></returns>
    public bool OperatorCanBeSystem(string windowsPrincipal)
    {
      // Always false before Initialize. Otherwise the operator may be loaded from the database.
      if (!Initialized) { return false; }

      var op = RetrieveOperator(windowsPrincipal) as CoreOperator;

      return op != null && op.IsAdministrator;
    }

    public void JournalOperatorLoginFailure(string userName, string applicationName, ClientSessionFaultCodes faultCode)
    {
      ThreadData.SetValue("JournalMessageSystemType",
                          JournalMessageSystemType.IntersiteFormatted, true);
      JournalTransport.CreateJournalTransportAndSend(typeof(JournalOperatorLogin), new OperatorLoginFormat2(userName, applicationName));
      ThreadData.Pop("JournalMessageSystemType");
    }

    public CrossFireServiceFault AllowServiceRequest(ClientInfo clientInfo, string serviceName, string request, object[] args)
    {
      return null;
    }

    #region Helpers

    /// <summary>
    /// Returns true while a load for the principal is in progress, to avoid re-entering
    /// RetrieveOperator for it.
    /// </summary>
    private bool ValidateWindowsPrincipal(ref string windowsPrincipal, bool ignoreCase)
    {
      //  Do not check windows principal when already using one, avoid looping.
      if (isRetrieving(windowsPrincipal)) { return true; }
      return RetrieveOperator(ref windowsPrincipal, ignoreCase) != null;
    }

    /// <summary>
    /// Returns the operator for a principal and loads it into the cache on a miss. When ignoreCase
    /// is set the caller's principal is upper-cased through the ref parameter. Returns null for
    /// unknown principals and login packets.
    /// </summary>
    private IDataServiceObject RetrieveOperator(ref string windowsPrincipal, bool ignoreCase)
    {
      CoreDSO operatorDso = null;
      IDataServiceObject returnValue = null;

      try
      {          
        // Strings with this login tag are login payloads, not principals. They are never looked up
        // or cached.
        if (windowsPrincipal.StartsWith("<AUTH_PACKET TAG=\"\\\\[;:|=+*?\""))
        {
          return null; //Not a password a packet! Used for login only.                  
        }

        if (ignoreCase)
        {
          windowsPrincipal = windowsPrincipal.ToUpper(CultureInfo.InvariantCulture);
        }

        string retrievingPrincipal = windowsPrincipal;

        try
        {          
          _rwLockSlim.EnterReadLock();
          try
          {
            // disabled operators should still be able to login and should be handled at a higher level
            if (_authorizations != null)
            {
              if (_authorizations.ContainsKey(windowsPrincipal))
              {
                if (_authorizations[windowsPrincipal].Operator != null)
                {
                  // Only an enabled cached operator is returned directly. A disabled one is read
                  // from the database again.
                  if (_authorizations[windowsPrincipal].Operator.Enabled)
                  {
                    returnValue = _authorizations[windowsPrincipal].Operator;
                    return returnValue;
                  }
                }
              }
            }
          }
          finally
          {
            _rwLockSlim.ExitReadLock();
            if (returnValue != null && trace.TraceInfo)
            {
              Trace.WriteLine(String.Format("Operator retrieved from cache:\nUser: {0}",
                                            String.IsNullOrEmpty((string) returnValue.Property["WindowsPrincipal"])
                                              ? "NULL"
                                              : (string) returnValue.Property["WindowsPrincipal"]));
            }
          }

          // Deal with multiple windows clients trying to authorize signon for the first time        
          object tlock = startRetrieving(windowsPrincipal);

          // This replaces the thread's principal with the process identity, so the NTLM test below
          // looks at the account the process runs under.
          Thread.CurrentPrincipal = new GenericPrincipal(WindowsIdentity.GetCurrent(), null);

          //  This is for the NPS server, all other authentications will be done via basic account credentials
          bool revert = Thread.CurrentPrincipal != null && Thread.CurrentPrincipal.Identity.AuthenticationType == "NTLM"
            && ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.NpsServer;
          string winPrincipal = windowsPrincipal;

          if (revert && winPrincipal.Contains("\\"))
          {
            if (ClientServerConnection.Instance.ServerMachineName.ToUpper(CultureInfo.InvariantCulture) != winPrincipal.Substring(0, winPrincipal.IndexOf("\\")).ToUpper(CultureInfo.InvariantCulture))
            {
              if (!String.IsNullOrEmpty(ClientServerConnection.Instance.ServerMachineName) && 
                !windowsPrincipal.Contains(ClientServerConnection.Instance.ServerMachineName))
              {
                // NTLM on an NPS server: the local machine name in the principal is replaced by
                // the server's. Example: machine NODE1, server SRV, principal NODE1\\OPS gives
                // SRV\\OPS.
                windowsPrincipal = windowsPrincipal.Replace(CoreEnvironment.MachineName, ClientServerConnection.Instance.ServerMachineName);
              }
            }
          }

          ObjectIdentifier oid = GetObjectIdentifierForOperator(windowsPrincipal);
          // An unknown principal returns null and caches nothing, so the next call queries again.
          if (oid == null) return null;

          ThreadData.SetValue("IgnorePriv", true, true);
          // IgnorePriv is pushed around the lookup so that loading the operator is not itself
          // filtered by authorization.
          operatorDso = ClientServerConnection.Instance.FindCoreDSO(oid, false) as CoreDSO;
          ThreadData.Pop("IgnorePriv");

          if (operatorDso == null)
          {
            return null;
          }

          var coreOp = operatorDso.ToDataServiceObject() as CoreOperator;
          // The per-principal lock object serializes the cache insert between threads that load
          // the same principal at once. The ContainsKey check keeps the first Authorizations
          // built.
          lock (tlock)
          {
            _rwLockSlim.EnterUpgradeableReadLock();
            try
            {
              if (!_authorizations.ContainsKey(windowsPrincipal))
              {
                var authorization = new Authorizations(coreOp);
                _rwLockSlim.EnterWriteLock();
                try
                {
                  _authorizations[windowsPrincipal] = authorization;
                  if(revert)
                  {
                    // After the rewrite the entry is reachable under both the rewritten and the
                    // original principal.
                    _authorizations[winPrincipal] = authorization;
                  }
                }
                finally
                {
                  _rwLockSlim.ExitWriteLock();
                }

                if (trace.TraceWarning)
                {
                  Trace.WriteLine(String.Format("Operator retrieved from Database and Authorizations loaded:\nUser: {0}",
                    String.IsNullOrEmpty(windowsPrincipal) ? "NULL" : windowsPrincipal));
                }
              }
            }
            finally
            {
              _rwLockSlim.ExitUpgradeableReadLock();
            }
          }

        }
        finally
        {
          // Always runs, including on early returns and exceptions, so the principal is not left
          // marked as loading. While it is marked, isRetrieving short-circuits the checks.
          doneRetrieving(retrievingPrincipal);
        }

        return operatorDso.ToDataServiceObject();
      }
      catch (Exception)
      {       
        throw;  //let   it propagate - in case someone wants it.
      }
    }

    public static ObjectIdentifier GetObjectIdentifierForOperator(string windowsPrincipal)
    {
      CheckWindowsPrincipalSP sp = new CheckWindowsPrincipalSP(windowsPrincipal);
      ObjectIdentifier OID = null;
      try
      {
        ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", sp);

        if (result.Fault != null)
        {
          return null;
        }

        sp = result.OperationResult as CheckWindowsPrincipalSP;
        if (!(sp != null && sp["@ObjectID"] != null))
        {
          return null;
        }
        // @ObjectID goes through its string form, so any value whose text parses as Int32 is
        // accepted.
        Int32 ObjectID = Convert.ToInt32((sp["@ObjectID"]).ToString());
        OID = new ObjectIdentifier(typeof(CoreOperator).FullName, new object[] { ObjectID });
      }
      catch (Exception)
      {
        //  Failed to read info, do not cache this failure.
      }

      return OID;
    }

    /// <summary>
    /// Keys are upper-cased with the invariant culture, so callers need not normalise the principal
    /// first.
    /// </summary>
    private bool isRetrieving(string windowsPrincipal)
    {
      string key = windowsPrincipal.ToUpperInvariant();
      lock (_retrieving)
      {
        return _retrieving.ContainsKey(key);
      }
    }

    private void doneRetrieving(string windowsPrincipal)
    {
      string key = windowsPrincipal.ToUpperInvariant();
      lock (_retrieving)
      {
        if (_retrieving.ContainsKey(key))
        {
          _retrieving.Remove(key);
        }
      }
    }

    /// <summary>
    /// Returns the same lock object to every thread loading the same principal.
    /// </summary>
    private object startRetrieving(string windowsPrincipal)
    {
      string key = windowsPrincipal.ToUpperInvariant();
      lock (_retrieving)
      {
        if (!_retrieving.ContainsKey(key))
        {
          _retrieving.Add(key, new object());
        }
        return _retrieving[key];
      }
    }

    #region Event handlers

    /// <summary>
    /// Clears every entry, the service operator's included, when the connection goes away.
    /// </summary>
    private void ClientServerConnection_Disposing(object sender, EventArgs e)
    {      
      _rwLockSlim.EnterUpgradeableReadLock();
      try
      {
        _rwLockSlim.EnterWriteLock();
        try
        {
          foreach (var auth in _authorizations.Values)
          {
            if (trace.TraceWarning)
            {
              Trace.WriteLine(String.Format("User unloaded and authorizations removed:\nUser: {0}\nCurrent Count: {1}",
                                            String.IsNullOrEmpty(auth.Operator.WindowsPrincipal)
                                              ? "NULL"
                                              : auth.Operator.WindowsPrincipal, _authorizations.Count));
            }
            auth.Dispose();
          }
          _authorizations.Clear();
        }
        finally
        {
          _rwLockSlim.ExitWriteLock();
        }
      }
      finally
      {
        _rwLockSlim.ExitUpgradeableReadLock();
      }
    }

    private void ClientServerConnection_UriChannelWiringChange(object sender, EventArgs e)
    {
      //If the SDK is given a new uri, destroy the authorization cache, since its possible the new server may have a different set of operators with the same credentials.
      if (!CoreEnvironment.IsCrossFireServer)
      {
        // Clients only. A disconnect or a non-primary connection keeps the cache. EventArgs of any
        // other type clear it.
        UriChannelWiringChangeStatusEventArgs uce = e as UriChannelWiringChangeStatusEventArgs;

        if(uce != null)
        {
          //If we are disconnecting or connection is not the primary, we do not recache.
          if (!uce.isConnected || !uce.isPrimary)
          {
            return;
          }
        }

        // Read before the cache is cleared, so the same operator can be reloaded from the new
        // server below.
        string winPrincipal = CoreOperator.Current.WindowsPrincipal;
        _rwLockSlim.EnterUpgradeableReadLock();
        try // For ReWriteLockSlim
        {
          _rwLockSlim.EnterWriteLock();
          try // For ReWriteLockSlim
          {
            //Delete the Authorization Cache.

            foreach (var auth in _authorizations.Values.ToArray())
            {
              if (trace.TraceWarning && auth.Operator != null)
              {
                Trace.WriteLine(String.Format("User unloaded and authorizations removed:\nUser: {0}\nCurrent Count: {1}",
                                              String.IsNullOrEmpty(auth.Operator.WindowsPrincipal)
                                                ? "NULL"
                                                : auth.Operator.WindowsPrincipal, _authorizations.Count));
              }
              auth.Dispose();
            }
          }
          catch (Exception)
          {

          }
          finally
          {
            // Runs in finally, so the cache is emptied even if a Dispose above throws.
            _authorizations.Clear();
            _rwLockSlim.ExitWriteLock();
          }
        }
        finally
        {
          _rwLockSlim.ExitUpgradeableReadLock();
        }

        //Since we are a client, and we may have changed our connection to a new server, we now retrieve our user.
        RetrieveOperator(winPrincipal);
      }
    }

    //Check that client socket is logged in and handle cleanup of operator on socket disconnect.
    private void SessionDeleted(object sender, EventArgs e)
    {
      // On the server a deleted session drops the operator's rights only if no other session of
      // the same operator remains.
      ClientInfo cI = sender as ClientInfo;

      if (cI == null)
      {
        return;
      }
      //WCF Sessions - if the session is deleted, we have to dump the AC.      
      if (CoreEnvironment.IsCrossFireServer)
      {
        List<ClientInfo> clientList = ClientServerConnection.Instance.GetClientsInfo();
        if (clientList != null)
        {
          if (cI.Operator != null)
          {
            //If this operator still exists in the client list, we are good.
            if (!clientList.Any(c => c != null && c.Operator != null && c.Operator.Equals(cI.Operator)))
            {
              OperatorLogoffCallback(cI.Operator as CoreOperator, new EventArgs());
            }
          }
        }
      }
      else
      {
        Authorizations primary = null;

        _rwLockSlim.EnterReadLock();
        try
        {
          // Outside the server the first cached entry is treated as the session's operator.
          primary = _authorizations.Values.FirstOrDefault();
        }
        finally
        {
          _rwLockSlim.ExitReadLock();
        }

        if (primary != null)
        {
          OperatorLogoffCallback(primary.Operator, new EventArgs());
        }
      }
    }

    //  Handle cleanup of an operator on socket disconnect
    private void OperatorLogoffCallback(object sender, EventArgs e)
    {
      CoreOperator op = sender as CoreOperator;

      // On the server the service operator is never logged off. RemoveAuthorization protects it in
      // every environment as well.
      if (op == null || 
        CoreEnvironment.IsCrossFireServer && EnterpriseAuthorizationService.ServiceOperatorGUID.Equals(op.GUID))
      {
        // Don't allow anyone to close the service's operator
        return;
      }

      _rwLockSlim.EnterReadLock();
      Authorizations auth = null;
      try
      {
        auth = _authorizations.Values.FirstOrDefault(c => c.Operator.GUID.Equals(op.GUID));
      }
      finally
      {
        _rwLockSlim.ExitReadLock();
      }

      RemoveAuthorization(auth);
    }

    //  Log off the current operator when a log off action targets this workstation or this operator
    private void LogOffOperator(object sender, EventArgs e)
    {
      CoreDSO dso = sender as CoreDSO;
      if (dso != null)
      {
        LogOffUserAction action = dso.ToDataServiceObject() as LogOffUserAction;
        if (action != null)
        {
          // Acts only when the action names this workstation or the current operator. Guid.Empty
          // in a field means that field does not match.
          if ((!action.WorkstationGUID.Equals(Guid.Empty) && action.WorkstationGUID.Equals(Workstation.Current.GUID)) ||
            (!action.OperatorGUID.Equals(Guid.Empty) && action.OperatorGUID.Equals(CoreOperator.Current.GUID)))
          {
            CoreOperator op = RetrieveOperator(ClientServerConnection.Instance.ClientInfo.WindowsPrincipal) as CoreOperator;
            OperatorLogoff(op, new EventArgs());
          }
        }
      }
    }

    #endregion Event Handlers

    #endregion Helpers

    #region Classes

    /// <summary>
    /// Cache of one operator's rights: enabled roles, per-role type verbs and client exclusions,
    /// per-instance exceptions and property exceptions. Everything is built once in the
    /// constructor. A rights change is handled by dropping and rebuilding the whole object, never
    /// by patching it.
    /// </summary>
    private class Authorizations : IDisposable
    {
      /// <summary>
      /// The lock must allow recursion. LoadAuthorizationForUser holds the write lock while the
      /// loaders take it again, and LoadRoleExceptions calls HasVerb and the Roles getter, which
      /// take the read lock on the same thread. A non-recursive lock would throw
      /// LockRecursionException here.
      /// </summary>
      private ReaderWriterLockSlim _rwLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
      CoreOperator _op;

      public Authorizations(CoreOperator currentUser)
      {
        Operator = currentUser;
        LoadAuthorizationForUser();
      }

      /// <summary>
      /// Operator associated with authoritilzation
      /// </summary>
      public CoreOperator Operator
      {
        get
        {
          _rwLock.EnterReadLock();
          try
          {
            return _op;
          }
          finally
          {
            _rwLock.ExitReadLock();
          }
        }
        private set
        {
          _rwLock.EnterWriteLock();
          try
          {
            _op = value;
          }
          finally
          {
            _rwLock.ExitWriteLock();
          }
        }
      }
      #region Properties
      /// <summary>
      /// Roles associated with authoritilzation
      /// </summary>
      List<CoreDSO> _roles;
      public List<CoreDSO> Roles
      {
        get
        {
          _rwLock.EnterReadLock();
          try
          {
            // Returns a copy, so callers can enumerate it after the read lock is released.
            return _roles.ToList();
          }
          finally
          {
            _rwLock.ExitReadLock();
          }
        }
        set
        {
          _rwLock.EnterWriteLock();
          try
          {
            _roles = value;
          }
          finally
          {
            _rwLock.ExitWriteLock();
          }
        }
      }
      
      private Dictionary<string, List<Guid>> RoleClientMapping { get; set; }

      private Dictionary<string, List<Dictionary<string, VerbsForType>>> RoleVerbMapping { get; set; }

      private List<Dictionary<Guid, InstanceException>> RoleExceptionForInstanceMapping { get; set; }

      private Dictionary<string, List<CoreDSO>> PropertyExceptions { get; set; }
      #endregion

      /// <summary>
      /// Returns an empty collection rather than null when the type has no property exceptions.
      /// </summary>
      public ObservableDSOCollection PropertyLevelVerbs(string type)
      {
        _rwLock.EnterReadLock();
        ObservableDSOCollection retVal = null;
        try
        {
          List<CoreDSO> typeExceptions;
          if (PropertyExceptions.TryGetValue(type, out typeExceptions))
          {
            retVal = new ObservableDSOCollection(typeExceptions.ToArray());
          }
          else
          {
            retVal = new ObservableDSOCollection();
          }
        }
        finally
        {
          _rwLock.ExitReadLock();
        }

        return retVal;
      }

      

      /// <summary>
      /// Loads only the enabled roles of this operator and the structures derived from them. The
      /// constructor calls it, so a failure here means the entry is never cached.
      /// </summary>
      private void LoadAuthorizationForUser()
      {
        var c = new ObservableCollectionCriteria();
        c.PageSize = int.MaxValue;
        c.PageNumber = 1;

        // Get the Roles for the operator and Enabled set to true.
        // At the moment we have no relationship in role changing and operators associated.
        // meaning the NotificationCallbacks would be for the operator to get all of its roles again.

        c.WhereClause = String.Format("{0} {1} {2} {3} \"{4}\"",
          /*SELECT  */ typeof(CoreRole).FullName,
          /*FROM    */ typeof(CoreOperator).FullName,
          /*WHERE   */ "WindowsPrincipal",
          /*OPERATOR*/ "=",
          /*VALUE   */ Operator.WindowsPrincipal);

        // The where clause reads as "<role type> <operator type> WindowsPrincipal =
        // \"<principal>\"". Example: a principal HOST\\OPS gives the clause ending in
        // WindowsPrincipal = "HOST\\OPS".
        var col = ClientServerConnection.Instance.FindObservableCollection(c, true) as ObservableDSOCollection;

        if (col == null)
        {
          // A null collection aborts construction without writing to the event log.
          throw new CrossFireException() { WriteExceptionToEventLog = false };
        }

        _rwLock.EnterWriteLock();
        try
        {
          // CFA-3591 
          if (!CoreEnvironment.IsCrossFireServer && ApplicationServerClient.IsMaster && 
            !ApplicationServerClient.Instance.MasterApplicationServer.HasPartitionResponsibility(Operator.PartitionID)) 
          { 
            // On a master application server client without responsibility for the operator's
            // partition, the operator gets no roles. HasVerb then sees an empty mapping.
            Roles = new List<CoreDSO>();
          }
          else
          {
            List<CoreDSO> roles = new List<CoreDSO>();
            foreach (var role in col)
            {
              if((bool) role["Enabled"])
              {
                // The parsed exclusion list is stored on the role record, so the global-flag
                // checks can cast it to List<Guid> without parsing again.
                role["ClientExclusionList"] = CoreRole.ConvertClientExclusionXml((string) role["ExcludedClientTypes"]);
                roles.Add(role);
              }
            }
            Roles = roles;
          }

          // Order matters. LoadRoleExceptions calls HasVerb, which reads RoleVerbMapping, so the
          // type verbs must be loaded before the instance exceptions. Roles is assigned above
          // because all three loaders read it.
          LoadVerbsForTypes(Roles);
          LoadRoleExceptions(Roles);
          LoadPropertyExceptions(Roles);
        }
        finally
        {
          _rwLock.ExitWriteLock();
        }
      }

      /// <summary>
      /// RoleVerbMapping is keyed by role name. A repeated name appends another dictionary, while
      /// RoleClientMapping keeps the exclusions of the first role with that name.
      /// </summary>
      private void LoadVerbsForTypes(IEnumerable<CoreDSO> col)
      {
        _rwLock.EnterWriteLock();
        try
        {
          if (RoleVerbMapping == null)
          {
            RoleVerbMapping = new Dictionary<string, List<Dictionary<string, VerbsForType>>>();
          }

          if(RoleClientMapping == null)
          {
            RoleClientMapping = new Dictionary<string, List<Guid>>();
          }

          foreach (var role in col)
          {
            var roleName = (string) role["Name"];
            if(!RoleClientMapping.ContainsKey(roleName))
            {
              RoleClientMapping.Add(roleName, role["ClientExclusionList"] != null ? 
              ((List<Guid>) role["ClientExclusionList"]) : new List<Guid>());
            }

            // Per target type, the verbs named by the role's CoreRoleVerbs children. Example:
            // children {T, DenyRead} and {T, DenyUpdate} give T → [DenyRead, DenyUpdate].
            var verbsByType = role.Container.Cast<CoreDSO>()
                         .Where(verb => verb.TypeFullName.Equals(typeof (CoreRoleVerbs).FullName))
                         .Select(verb => (string) verb["TargetType"])
                         .Distinct()
                         .Select(typeName => typeName)
                         .ToDictionary(c => c, c => new VerbsForType()
                         {
                           Verbs = role.Container.Cast<CoreDSO>()
                             .Where(coreDso => coreDso.TypeFullName.Equals(typeof (CoreRoleVerbs).FullName) && coreDso["TargetType"].Equals(c))
                             .Select(coreDso => (string)coreDso["VerbType"]).ToList(),
                           ExclusionClientList = role["ClientExclusionList"] != null ? ((List<Guid>)role["ClientExclusionList"]) : new List<Guid>()
                         });

            if(RoleVerbMapping.ContainsKey(roleName))
            {
              RoleVerbMapping[roleName].Add(verbsByType);
            }
            else
            {
              RoleVerbMapping.Add(roleName, new List<Dictionary<string, VerbsForType>>{verbsByType});
            }

          }
        }
        finally
        {
          _rwLock.ExitWriteLock();
        }
      }

      /// <summary>
      /// True unless some role not excluding the calling application sets ViewAll to false. Roles
      /// without a ViewAll field never count. Example: two roles, one ViewAll=false with the caller
      /// in its exclusion list, gives true.
      /// </summary>
      public bool HasGlobalView
      {
        get
        {
          return (!Roles.Any(c => 
            c.ContainsKey("ViewAll") && 
            !(bool) c["ViewAll"] && 
            !(((List<Guid>) c["ClientExclusionList"]).Contains(CallerContext.ActiveApplicationID))));
        }
      }

      public bool HasGlobalEdit
      {
        get
        {
          return (!Roles.Any(c => c.ContainsKey("EditAll") && !(bool)c["EditAll"] &&
            !(((List<Guid>)c["ClientExclusionList"]).Contains(CallerContext.ActiveApplicationID))));
        }
      }

      public bool HasGlobalDelete
      {
        get
        {
          return (!Roles.Any(c => c.ContainsKey("DeleteAll") && !(bool)c["DeleteAll"] &&
            !(((List<Guid>)c["ClientExclusionList"]).Contains(CallerContext.ActiveApplicationID))));
        }
      }

      /// <summary>
      /// True when at least one role not excluding the calling application sets ViewAll to true.
      /// The Edit and Delete variants below follow the same rule.
      /// </summary>
      public bool HasGlobalViewAllowed
      {
        get
        {
          return (Roles.Any(c => c.ContainsKey("ViewAll") && (bool)c["ViewAll"] 
            && !(((List<Guid>)c["ClientExclusionList"]).Contains(CallerContext.ActiveApplicationID))));
        }
      }

      public bool HasGlobalEditAllowed
      {
        get
        {
          return (Roles.Any(c => c.ContainsKey("EditAll") && (bool)c["EditAll"] 
            && !(((List<Guid>)c["ClientExclusionList"]).Contains(CallerContext.ActiveApplicationID))));
        }
      }

      public bool HasGlobalDeleteAllowed
      {
        get
        {
          return (Roles.Any(c => c.ContainsKey("DeleteAll") && (bool)c["DeleteAll"] 
            && !(((List<Guid>)c["ClientExclusionList"]).Contains(CallerContext.ActiveApplicationID))));
        }
      }

      /// <summary>
      /// A true result means the operator holds this verb for the type. Callers pass the Deny*
      /// masks, so true for DenyRead means the type is hidden. The mode decides how several roles
      /// combine.
      /// </summary>
      public bool HasVerb(string type, string verb)
      {
        bool retVal = false;
        _rwLock.EnterReadLock();
        try
        {

          if (!EnterpriseAuthorizationService.IsMostPermissiveMode)
          {
            /*
            This is the traditional authorization, where the highest level of privilege has more roles dicatating.
            */
            bool hasRestrictedRole = false;
            // Traditional mode. The first applicable role that lists this verb for the type
            // returns true at once. A role that lists the type without the verb only marks a
            // restriction, which another role may still override.
            foreach (var roleVerb in RoleVerbMapping)
            {
              //  For each role, check if there's verbs overriden.
              foreach (var verbsByType in roleVerb.Value)
              {
                VerbsForType vt = null;
                //  For each role there is a type and verbsForType.
                if (verbsByType.TryGetValue(type, out vt))
                {
                  //  If they are different from the application being exlcuded from the exception
                  if (vt.ExclusionClientList.Contains(CallerContext.ActiveApplicationID))
                  {
                    // A role whose exclusion list holds the calling application is skipped for
                    // this type, as if it had no entry.
                    continue;
                  }

                  //  This role doesn't allow, and there will be no less specific cases.
                  if (!vt.Verbs.Contains(verb))
                  {
                    //  If this role has the verb overwritten and doesn't allow
                    //  continue all roles and find role that allows it, global view must be false to be redefined
                    hasRestrictedRole = true;
                  }
                  else
                  {
                    return true;
                  }
                }
              }
            }

            //  This role doesn't allow and no one overrides, then .. it's not true.
            if (hasRestrictedRole) 
            { 
              // At least one role listed the type without the verb and none listed it with the
              // verb, so the global flags are not consulted.
              return false;
            }

            //  Get down to the interesting general purpose verbs only on this class
            if (CoreAuthorizationProvider.Instance.typeIsInteresting(type, verb))
            {
              // Only types with no per-role entry reach the ViewAll/EditAll/DeleteAll flags, and
              // only if the type is interesting for this verb. Otherwise the verb does not hold.
              return CheckGlobalFlags(verb);                   
            }

            return false;
          }
          else
          {
            /*
            All roles are processed as so to allow as much permissions as possible, with the exception
            that if a role has DenyRead for a particular object but another has a DenyDelete for a specific object type, 
            then the operator will have * read privileges to that object.
            */
            bool denied = false;
            // Most-permissive mode. One role listing the type without the verb is enough to return
            // false. Roles listing the verb are collected in roleRestrictions.
            List<string> roleRestrictions = new List<string>();
            var typeAuth = CoreAuthorizationProvider.Instance.typeIsInteresting(type, verb);

            // In hybrid mode an operator with no role verb entries at all holds every verb on
            // interesting types.
            if (RoleVerbMapping.Count == 0 && typeAuth && CoreEnvironment.IsHybrid)
            {
              //  This means that the user has no role with an association except for the derivatives
              return true;
            }

            // Only when licensing has options for the calling application.
            // globalLicenseRestrictions ends true only if every mapped role excludes the calling
            // application. One role that does not exclude it resets the flag and stops the scan.
            if (CoreRole.LicenseOptions.ContainsKey(CallerContext.ActiveApplicationID))
            {
              //  Check authorization against application license options - if we have no roles in our list of restrictions, we can still use the Licensing constraints applied
              bool globalLicenseRestrictions = false;
              foreach (var roleKvp in RoleVerbMapping)
              {
                // check to see if this role is in our role client map, and if it is, whether we want to apply role specific exceptions or global licensing item restrictions
                if (RoleClientMapping.ContainsKey(roleKvp.Key))
                {
                  if (!RoleClientMapping[roleKvp.Key].Contains(CallerContext.ActiveApplicationID))
                  {
                    globalLicenseRestrictions = false;
                    break;
                  }
                  else
                  {
                    globalLicenseRestrictions = true;
                  }
                }

              }

              if (globalLicenseRestrictions && typeAuth && CoreEnvironment.IsHybrid)
              {
                //  This means that the Application Client Type has the authorization to gain access to this object
                return true;
              }
            }


            foreach (var roleVerb in RoleVerbMapping)
            {
              // Once a role turns off the global flag for this verb, denied stays true for the
              // remaining roles as well.
              if (typeAuth && !CheckGlobalFlagsForRole(verb, roleVerb.Key))
              {
                //This role has an overall restriction on viewing of this object type
                denied = true;
              }

              // A role with no type entries ends the check with false when the verb is denied and
              // the role applies to the calling application.
              if ((roleVerb.Value == null || roleVerb.Value.Count == 0) && denied && 
                RoleClientMapping.ContainsKey(roleVerb.Key) && !RoleClientMapping[roleVerb.Key].Contains(CallerContext.ActiveApplicationID))
              {
                // This role has an overall restriction on each of these roles verb types, and the calling application is excluded                  
                return false;
              }

              //  For each role, check if there's verbs overriden.
              foreach (var verbsByType in roleVerb.Value)
              {
                VerbsForType vt = null;
                //  For each role there is a type and verbsForType.
                if (verbsByType.TryGetValue(type, out vt))
                {
                  //  If they are different from the application
                  //   being exlcuded from the exception then it is not affected
                  if (vt.ExclusionClientList.Contains(CallerContext.ActiveApplicationID))
                  {
                    continue;
                  }

                  //  If the verb is not true overwritten, but denied, then one of the roles has a 
                  //  global restriction, the other's not, therefore not allowed
                  if (!vt.Verbs.Contains(verb))
                  {
                    // A role listing the type without the verb denies outright in this mode. Later
                    // roles are not consulted.
                    return false;
                  }
                  else
                  {
                    roleRestrictions.Add(roleVerb.Key);
                  }
                }
                else
                {
                  if (denied)
                  {
                    // A role with no entry for this type cannot override a global denial found
                    // earlier.
                    return false;
                  }
                }
              }
            }

            // Reached only when no role refused. Any role that listed the verb decides the result.
            if (roleRestrictions.Count > 0)
            {
              retVal = true;
            }
            else if (typeAuth)
            {
              //If this interesting type is not restricted in any way, then we have the verb.
              retVal = !CheckVerbAllowedGlobally(verb);
              // Interesting type with no role entries: the verb holds unless some applicable role
              // grants the matching *All flag. Example: one role with DeleteAll true gives false
              // for DenyDelete.
              return retVal;
            }
            else
            {
              //This is not one of the interesting types, so we do not have the verb.
              retVal =  false;
            }

          }

        }
        finally
        {
          _rwLock.ExitReadLock();
        }

        return retVal;
      }

      /// <summary>
      /// Check if the verb of the type has permission to process based on Global Global Flags
      /// </summary>
      /// <param name="verb">verb to check</param>
      /// <returns>True if Verb is allowed based on the Global Flags</returns>
      private bool CheckVerbAllowedGlobally(string verb)
      {
        // Opposite question to CheckGlobalFlags: true when at least one applicable role turns the
        // matching flag on. It uses the same verb-to-flag mapping.
        _rwLock.EnterReadLock();
        try
        {
          if (verb.Equals(typeof(DenyDelete).FullName))
          {
            if (HasGlobalDeleteAllowed)
            {
              return true;
            }
          }
          else if (verb.Equals(typeof(DenyUpdate).FullName))
          {
            if (HasGlobalEditAllowed)
            {
              return true;
            }
          }
          else if (HasGlobalViewAllowed)
          {
            return true;
          }
        }
        finally
        {
          _rwLock.ExitReadLock();
        }

        return false;
      }

      /// <summary>
      /// True when some applicable role turns off the flag matching the verb. DenyDelete maps to
      /// DeleteAll and DenyUpdate to EditAll. Every other verb, including DenyRead, DenyCreate and
      /// DenyAllAccess, maps to ViewAll.
      /// </summary>
      private bool CheckGlobalFlags(string verb)
      {
        _rwLock.EnterReadLock();
        try
        {
          if (verb.Equals(typeof(DenyDelete).FullName))
          {
            if (!HasGlobalDelete)
            {
              return true;
            }
          }
          else if (verb.Equals(typeof(DenyUpdate).FullName))
          {
            if (!HasGlobalEdit)
            {
              return true;
            }
          }
          else if (!HasGlobalView)
          {
            return true;
          }
        }
        finally
        {
          _rwLock.ExitReadLock();
        }

        return false;
      }

      /// <summary>
      /// Same mapping as CheckGlobalFlags, limited to the roles with this name. Names are compared
      /// case-insensitively here, while RoleVerbMapping keys are compared as written.
      /// </summary>
      private bool CheckGlobalFlagsForRole(string verb, string role)
      {
        _rwLock.EnterReadLock();
        try
        {
          if (verb.Equals(typeof(DenyDelete).FullName))
          {
            if (Roles
              .Any(c =>
                 string.Equals((string)c["Name"], role, StringComparison.InvariantCultureIgnoreCase)
                && c.ContainsKey("DeleteAll")
                && !(bool)c["DeleteAll"]
                && !(((List<Guid>)c["ClientExclusionList"]).Contains(CallerContext.ActiveApplicationID))))
            {
              return true;
            }

          }
          else if (verb.Equals(typeof(DenyUpdate).FullName))
          {
            if (Roles
              .Any(c => 
                 string.Equals((string)c["Name"], role, StringComparison.InvariantCultureIgnoreCase)
                && c.ContainsKey("EditAll")
                && !(bool)c["EditAll"]
                && !(((List<Guid>)c["ClientExclusionList"]).Contains(CallerContext.ActiveApplicationID))))
            {
              return true;
            }
          }
          else if (Roles
            .Any(c =>
               string.Equals((string)c["Name"], role, StringComparison.InvariantCultureIgnoreCase)
              && c.ContainsKey("ViewAll")
              && !(bool)c["ViewAll"]
              && !(((List<Guid>)c["ClientExclusionList"]).Contains(CallerContext.ActiveApplicationID))))
          {
            return true;
          }
        }
        finally
        {
          _rwLock.ExitReadLock();
        }

        return false;
      }

      /// <summary>
      /// Checks if is authorized to use a particular instance with a verb.
      /// </summary>
      /// <returns></returns>
      public bool HasVerbForInstance(Guid instance, string verb, string type)
      {
        // Instance exceptions take precedence over type verbs. Exceptions whose role excludes the
        // calling application are ignored.
        _rwLock.EnterReadLock();
        try
        {
          bool hasRestrictedRoleAtLeastOnce = false;

          foreach (var roleVerbMap in RoleExceptionForInstanceMapping)
          {
            //This is foreach role until I break
            InstanceException ie;

            if (roleVerbMap.TryGetValue(instance, out ie) && !ie.ApplicationExclusionList.Contains(CallerContext.ActiveApplicationID))
            {
              // Most-permissive mode: every applicable exception must list the verb. The first one
              // that lacks it returns false. If all list it, the result is true without falling
              // back to the type.
              if (EnterpriseAuthorizationService.IsMostPermissiveMode)
              {
                if(!(roleVerbMap[instance].Verbs.Contains(verb)))
                {
                  //  This will exit first time DenyRead is on a role with instance exception.
                  //  If it's DenyRead, this is if and only if the table entry is DenyRead and no verbs for the instance
                  //  in another role - return false
                  //  If it's DenyUpdate the exception will be overwritten only with another mask of greater privilege DenyUpdate
                  //  Means the this Guid instance is restricted to deletion.
                  return false;
                }
                else
                {
                  hasRestrictedRoleAtLeastOnce = true;
                }

                continue;
              }

              // Traditional mode: the first applicable exception decides. It returns true if the
              // verb is listed and false if not, except in the case below.
              if (!roleVerbMap[instance].Verbs.Contains(verb))
              {
                //  This allows privilege elevation, meaning that if you have an authorization in another role that allows this instance
                //  with this verb (DenyUpdate) for example, you will get the privilege you didn't have and the other role exception will
                //  prevail.
                bool hasException = roleVerbMap[instance].Verbs.Contains(string.Empty);
                // An exception that lacks DenyUpdate or DenyDelete and has no empty-string entry
                // lets the next role's exception decide. That next exception may grant the verb,
                // which is how a higher privilege in another role wins.
                if (!hasException &&
                  (string.Equals(verb, typeof(DenyUpdate).FullName, StringComparison.InvariantCultureIgnoreCase) ||
                  string.Equals(verb, typeof(DenyDelete).FullName, StringComparison.InvariantCultureIgnoreCase)))
                {
                  continue;
                }

                return false;
              }
              else
              {
                return true;
              }
            }
          }

          // Every applicable exception listed the verb, so the type-level answer is not needed.
          if (hasRestrictedRoleAtLeastOnce)
          {
            return true;
          }

          //No instance specific authorization therefore up to the type
          return HasVerb(type, verb);
        }
        finally
        {
          _rwLock.ExitReadLock();
        }
      }

      /// <summary>
      /// Gets the verbs of the instance exceptions that apply to a particular instance.
      /// </summary>
      /// <returns></returns>
      public List<string> GetVerbsForInstance(Guid instance)
      {
        // Collects the verbs of all applicable exceptions on the instance, without duplicates or
        // empty strings.
        List<string> retVal = new List<string>();
        _rwLock.EnterReadLock();
        try
        {
          List<InstanceException> exceptions = new List<InstanceException>();

          foreach (var roleVerbMap in RoleExceptionForInstanceMapping)
          {
            //This is foreach role until I break
            InstanceException ie;

            if (roleVerbMap.TryGetValue(instance, out ie) && !ie.ApplicationExclusionList.Contains(CallerContext.ActiveApplicationID))
            {
              exceptions.Add(ie);
              retVal.AddRange(ie.Verbs.Where(c => (!string.IsNullOrEmpty(c) && (!retVal.Contains(c)))));
            }
          }

          // Most-permissive mode keeps only verbs common to every applicable exception. Example:
          // role A has {DenyRead, DenyUpdate} and role B has {DenyUpdate}, which gives
          // [DenyUpdate].
          if (EnterpriseAuthorizationService.IsMostPermissiveMode)
          {
            foreach (var ie in exceptions)
            {
              var verbsToMaintain = new List<string>();
              // An exception with no verbs, or only the empty-string entry, clears the result
              // entirely, and no later exception is looked at.
              if (ie.Verbs.Count == 0 ||
              (ie.Verbs.Count == 1 && ie.Verbs.Contains("")))
              {
                //Instance had exception with no verbs, so that means totally clear all access to this key.
                retVal.Clear();
                break;
              }
              foreach (var verbToTest in retVal)
              {
                if (!ie.Verbs.Contains(verbToTest) && !verbsToMaintain.Contains(verbToTest))
                {
                  verbsToMaintain.Add(verbToTest);
                }
              }

              var iRetVal = retVal.Except(verbsToMaintain).ToList();
              retVal = iRetVal;
            }

            return retVal;
          }
        }
        finally
        {
          _rwLock.ExitReadLock();
        }

        return retVal;
      }

      /// <summary>
      /// Maps each instance GUID to its effective verbs, for exceptions targeting one of the given
      /// types and applying to the calling application. The verbs for a GUID are computed across
      /// all roles, so a GUID seen in several roles gets the same value each time.
      /// </summary>
      public Dictionary<Guid, List<string>> GetAllExceptionsForTypes(List<string> types)
      {
        var retVal = new Dictionary<Guid, List<string>>();
        _rwLock.EnterReadLock();
        
        try
        {
          foreach (var roleVerb in RoleExceptionForInstanceMapping)
          {
            foreach (var exceptionKey in roleVerb.Keys)
            {
              InstanceException exception = roleVerb[exceptionKey];

              if (types.Contains(exception.TypeFullName) && !exception.ApplicationExclusionList.Contains(CallerContext.ActiveApplicationID))
              {
                retVal[exceptionKey] = GetVerbsForInstance(exceptionKey);
              }
            }
          }
        }
        finally
        {
          _rwLock.ExitReadLock();
        }

        return retVal;
      }
      

      internal class InstanceException
      {
        public InstanceException(string type, List<string> verbs, List<Guid> exclusionList)
        {
          TypeFullName = type;
          Verbs = verbs;
          ApplicationExclusionList = exclusionList;
        }

        public string TypeFullName { get; private set; }
        public List<string> Verbs { get; private set; }
        //CFA-13830/11731 - The server and mobile applications should not check license constraints, therefore we must store a list of exceptions for instance exceptions in excluded clients.

        public List<Guid> ApplicationExclusionList { get; set; }

        /// <summary>
        /// True when the exception applies to the given application, that is when the application
        /// is not in its exclusion list.
        /// </summary>
        public bool ApplyExceptionForClient(Guid applicationID) { return !ApplicationExclusionList.Contains(applicationID); }
      }

      /// <summary>
      /// Builds one GUID-to-exception dictionary per role, in role order, and appends each to
      /// RoleExceptionForInstanceMapping.
      /// </summary>
      private void LoadRoleExceptions(IEnumerable<CoreDSO> col)
      {
        _rwLock.EnterWriteLock();
        try
        {
          if (RoleExceptionForInstanceMapping == null)
          {
            RoleExceptionForInstanceMapping = new List<Dictionary<Guid, InstanceException>>();
          }

          // Snapshot of the operator's enabled role GUIDs, so each of them can be given a read
          // exception below.
          List<Guid> roleGuids = Roles.Select(c => (Guid)c["Guid"]).ToList();

          foreach (var role in col)
          {
            // CoreRoleExceptions rows are grouped by TargetGuid. The type comes from the first row
            // of a group and the verbs from all rows. Every exception carries its role's client
            // exclusions.
            var exceptionsByInstance = role.Container.Cast<CoreDSO>()
              .Cast<CoreDSO>()
              .Where(exception => exception.TypeFullName.Equals(typeof (CoreRoleExceptions).FullName))
              .GroupBy(exception => (Guid) exception["TargetGuid"])
              .Select(iexp => new
              {
                guid = iexp.Key,
                items = new InstanceException((string) iexp.First()["TargetType"],
                                              iexp.Select(y => (string) y["VerbType"]).ToList(),
                                              CoreRole.ConvertClientExclusionXml((string) role["ExcludedClientTypes"]))
              }).ToDictionary(c => c.guid, c => c.items);

            //reapplying Privileges for the Operator
            if (HasVerb(typeof (CoreOperator).FullName, typeof (DenyRead).FullName))
            {
              // Reached when DenyRead holds for the operator type. The operator's own record keeps
              // or gains an exception without DenyRead, so hiding operators never hides the
              // operator from itself. In the existing case DenyRead is removed from that
              // exception's verb list in place.
              if (exceptionsByInstance.ContainsKey(Operator.GUID))
              {
                exceptionsByInstance[Operator.GUID].Verbs.Remove(typeof(DenyRead).FullName);
              }
              else
              {
                var restricts = role.Container.Cast<CoreDSO>()
                  .Where(c => c.TypeFullName.Equals(typeof (CoreRoleVerbs).FullName))
                  .Where(c => TypeManager.Instance.DeriviationListForType(typeof (CoreOperator).FullName).Contains((string) c["TargetType"]))
                  .Select(t => (string) t["VerbType"]).ToList();

                foreach (var targetType in TypeManager.Instance.DeriviationListForType(typeof (CoreOperator).FullName))
                {
                  exceptionsByInstance[Operator.GUID] =
                  new InstanceException(targetType, restricts.Where(c => !c.Equals(typeof(DenyRead).FullName)).ToList(), CoreRole.ConvertClientExclusionXml((string)role["ExcludedClientTypes"]));
                }
              }
            }

            //reapplying Privileges for the Role
            if (HasVerb(typeof (CoreRole).FullName, typeof (DenyRead).FullName))
            {
              // Same rule for roles: each of the operator's enabled roles stays readable even when
              // DenyRead holds for the role type.
              foreach (var roleGuid in roleGuids)
              {
                if (exceptionsByInstance.ContainsKey(roleGuid))
                {
                  exceptionsByInstance[roleGuid].Verbs.Remove(typeof(DenyRead).FullName);
                }
                else
                {
                  var restricts = role.Container.Cast<CoreDSO>()
                  .Where(c => c.TypeFullName.Equals(typeof(CoreRoleVerbs).FullName) && string.Compare((string)c["TargetType"], typeof(CoreRole).FullName, true) == 0)
                  .Select(t => (string)t["VerbType"]).ToList();

                  exceptionsByInstance[roleGuid] =
                    new InstanceException(typeof (CoreRole).FullName, restricts.Where(c => !c.Equals(typeof (DenyRead).FullName)).ToList(), CoreRole.ConvertClientExclusionXml((string)role["ExcludedClientTypes"]));
                }
              }
            }

            //reapplying Privileges for the Layout
            if (!EnterpriseAuthorizationService.ServiceOperatorGUID.Equals(Operator.GUID))
            {
              // Layout exceptions are skipped for the service operator. For others the paired
              // layout stays readable. The pair is looked up per role, so the query runs once for
              // each role.
              if (HasVerb(typeof(CoreLayout).FullName, typeof(DenyRead).FullName))
              {
                CoreDSO opLayout = ClientServerConnection.Instance.FindCoreDSO(
                  "TORLEVO.Enterprise.Common.Services.CoreOperatorLayoutPair", "OperatorGUID = ?",
                  new object[] { Operator.GUID }, false) as CoreDSO;

                if (opLayout != null)
                {
                  var restricts = role.Container.Cast<CoreDSO>()
                  .Where(c => c.TypeFullName.Equals(typeof(CoreLayout).FullName) && string.Compare((string)c["TargetType"], typeof(CoreLayout).FullName, true) == 0)
                  .Select(t => (string)t["VerbType"]).ToList();
                  exceptionsByInstance[(Guid)opLayout["LayoutGUID"]] =
                    new InstanceException(typeof(CoreLayout).FullName, restricts.Where(c => !c.Equals(typeof(DenyRead).FullName)).ToList(), CoreRole.ConvertClientExclusionXml((string)role["ExcludedClientTypes"]));
                }
                else
                {
                  var restricts = role.Container.Cast<CoreDSO>()
                  .Where(c => c.TypeFullName.Equals(typeof(CoreLayout).FullName) && string.Compare((string)c["TargetType"], typeof(CoreLayout).FullName, true) == 0)
                  .Select(t => (string)t["VerbType"]).ToList();

                  // When the operator has no layout pair, the exception is placed on this fixed
                  // GUID instead.
                  exceptionsByInstance[new Guid("A6912A68-A83A-45F0-8722-28B76DBB53BF")] =
                    new InstanceException(typeof(CoreLayout).FullName, restricts.Where(c => !c.Equals(typeof(DenyRead).FullName)).ToList(), CoreRole.ConvertClientExclusionXml((string)role["ExcludedClientTypes"]));
                }
              }

              //  The operator doesn't have necessarily a WorkstationGUID,
              //  It may be null - treat exceptions according to their values for 
              //  workstationGUID

              //  Reapply exceptions to the client workstation instance of the service
              if (HasVerb(typeof(Workstation).FullName, typeof(DenyRead).FullName))
              {
                // The current workstation stays readable when DenyRead holds for workstations.
                // Without a current workstation nothing is added.
                Workstation ws = Workstation.Current;
                if (ws != null)
                {
                  if (exceptionsByInstance.ContainsKey(ws.GUID))
                  {
                    exceptionsByInstance[ws.GUID].Verbs.Remove(typeof(DenyRead).FullName);
                  }
                  else
                  {
                    var restricts = role.Container.Cast<CoreDSO>()
                    .Where(c => c.TypeFullName.Equals(typeof(Workstation).FullName) && string.Compare((string)c["TargetType"], typeof(Workstation).FullName, true) == 0)
                    .Select(t => (string)t["VerbType"]).ToList();

                    exceptionsByInstance[ws.GUID] =
                      new InstanceException(typeof(Workstation).FullName, restricts.Where(c => !c.Equals(typeof(DenyRead).FullName)).ToList(), CoreRole.ConvertClientExclusionXml((string)role["ExcludedClientTypes"]));

                  }
                }
              }

              //reapplying Privileges for the LocalSystem operator
              foreach (var targetType in TypeManager.Instance.DeriviationListForType(typeof (CoreOperator).FullName))
              {
                // Every operator except the service operator gets a DenyRead exception on the
                // LocalSystem operator, whatever its roles say about operators.
                exceptionsByInstance[CoreOperator.LocalSystemOperatorGuid] =
                new InstanceException(targetType, new List<string> { typeof (DenyRead).FullName }, CoreRole.ConvertClientExclusionXml((string)role["ExcludedClientTypes"]));
              }
            }

            if (exceptionsByInstance != null)
            {
              RoleExceptionForInstanceMapping.Add(exceptionsByInstance);
            }
          }
        }
        finally
        {
          _rwLock.ExitWriteLock();
        }
      }

      /// <summary>
      /// Groups every CorePropertyExceptions record found anywhere under the roles by
      /// ExceptionType. The map is rebuilt as a whole on each load.
      /// </summary>
      private void LoadPropertyExceptions(IEnumerable<CoreDSO> col)
      {
        _rwLock.EnterWriteLock();
        try
        {
          PropertyExceptions = (from exception in col.RecursiveSearch(c => c.Container.Cast<CoreDSO>())
                                                  .Cast<CoreDSO>()
                                                  .Where(exception => exception.TypeFullName.Equals(typeof (CorePropertyExceptions).FullName))
                                select (string)exception["ExceptionType"])
                                .Distinct().ToDictionary(c => c, c => (from t in col.RecursiveSearch(t => t.Container.Cast<CoreDSO>())
                                                                       where t.TypeFullName.Equals(typeof(CorePropertyExceptions).FullName) && ((string)t["ExceptionType"]).Equals(c)
                                                                       select t).ToList());
        
        }
        finally
        {
          _rwLock.ExitWriteLock();
        }
      }

      /// <summary>
      /// Decides whether a change notification should drop this cached entry. On the server the
      /// service operator's entry is never dropped this way.
      /// </summary>
      internal bool IsRelevantNotification(CoreDSO sender, EventArgs e)
      {
        if (sender == null ||
          (CoreEnvironment.IsCrossFireServer && EnterpriseAuthorizationService.ServiceOperatorGUID.Equals(this.Operator.GUID)))
        {
          return false;
        }

        var guidToCheck = sender["GUID"];
        // Operator-role pairs carry the operator in OperatorGUID, so they are matched against this
        // operator instead of their own GUID.
        if (sender.TypeFullName.Equals(typeof(CoreOperatorRolePair).FullName))
        {
          guidToCheck = sender["OperatorGUID"];
        }

        if (CoreDSO.CompareGuids(guidToCheck, this.Operator.GUID)
          || Roles.Any(c => CoreDSO.CompareGuids(guidToCheck, c["GUID"])))
        {
          ObjectChangedEventArgs ev = e as ObjectChangedEventArgs;
          // A change that sets Enabled to true removes no rights, so it does not drop the cache.
          if (ev != null && ev.Contains("Enabled")
            && (bool)ev["Enabled"].NewValue)
          {
            return false;
          }

          return true;
        }

        return false;
      }

      /// <summary>
      /// Empties every structure so that holders of this object see no roles or verbs. Exceptions
      /// are swallowed, so Dispose does not throw.
      /// </summary>
      private void ClearStructures()
      {
        _rwLock.EnterWriteLock();
        try
        {
          if (RoleVerbMapping != null)
          {
            RoleVerbMapping.Clear();
          }

          if(RoleClientMapping != null)
          {
            RoleClientMapping.Clear();
          }

          if (RoleExceptionForInstanceMapping != null)
          {
            RoleExceptionForInstanceMapping.Clear();
          }

          if (PropertyExceptions != null)
          {
            PropertyExceptions.Clear();
          }

          if (Roles != null)
          {
            Roles.Clear();
          }
        }
        catch (Exception)
        {
        }
        finally
        {
          _rwLock.ExitWriteLock();
        }
      }

      #region IDisposable Members

      public void Dispose()
      {
        Dispose(true);
      }

      void Dispose(bool disposing)
      {
        if (disposing)
        {
          this.ClearStructures();
        }
      }

      #endregion

      #region VerbsForType

      private class VerbsForType
      {
        #region Properties

        public List<string> Verbs { get; set; }
        public List<Guid> ExclusionClientList { get; set; }
        #endregion
      }
      #endregion
    }

    #endregion

    public void Dispose()
    {
      Dispose(true);
    }

    void Dispose(bool disposing)
    {
      if (disposing)
      {
        _rwLockSlim.EnterUpgradeableReadLock();
        try
        {
          _rwLockSlim.EnterWriteLock();
          try
          {
            // The new delegate removes the earlier subscription because delegates compare equal by
            // target and method.
            OperatorLogoff -= new EventHandler(OperatorLogoffCallback);
            Workstation.Dispose();
            if(_partitions != null)
            {
              _partitions.Dispose();
            }
          }
          finally
          {
            _rwLockSlim.ExitWriteLock();
          }
        }
        finally
        {
          _rwLockSlim.ExitUpgradeableReadLock();
        }
      }
    }
        /// <summary>
        /// Update the object types and write them into the persistence table.
        /// </summary>
        /// <param name="typeNames"></param>
    public void UpdateObjectTypes(string[] typeNames)
        {
            // Registers each type and then persists every known type, not only the ones passed in.
            // A null array changes nothing.
            if (typeNames != null)
            {
                foreach (var wr in typeNames)
                {
                    var tp = TypeManager.Instance[wr];
                    // track that all of these are our types and exclusion lists (after we turn that on in Role's saveOverride)
                    if (tp != null && tp.GetMethod("PermissionsVerbExclusionList") != null)
                    {
                        String[] s = (String[])tp.InvokeMember("PermissionsVerbExclusionList",
                          BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Static,
                          null, null, null);
                        addInterestingType(wr, s);
                    }
                    else
                    {
                        addInterestingType(wr, new string[] { });
                    }
                }
                persistInterestingObjectTypes = _interestingTypes.Keys.ToArray();
            }
        }

        #region Persistance Layer

        static SystemValues svInterestingObjectTypes 
        {
            get
            {
                return ClientServerConnection.Instance.FindObject(typeof(SystemValues),
                                                              "Name=? and Context=?", new object[] { svName, svContext }, false) as SystemValues;
                
            }            
        }

        static string svName = "InterestingObjectTypes";
        static string svContext = "COREAUTHORIZATION";

        string[] persistInterestingObjectTypes
        {
            get 
            {
                try
                {
                    var sv = svInterestingObjectTypes;
                    if(sv != null)
                    {
                        String sr;
                        // String values are read directly. Any other type is treated as compressed
                        // bytes holding the comma-joined list.
                        if (sv.TypeEnum == TypeCode.String)
                        {
                            sr = (sv.Value as String);
                        }
                        else
                        {
                            sr = (CoreCompressionUtility.DeCompressNonInterop(sv.Value as byte[]) as String);
                        }
                           
                        // Any failure above makes the getter return null, and LoadInterestingTypes
                        // then skips the persisted pass.
                        return sr.Split(new Char[] { ',' });
                    }
                }
                catch
                {
                }

                return null;
            }
            set
            {
                try
                {
                    var sv = svInterestingObjectTypes;
                    if (sv != null)
                    {
                        var sx = String.Join(",", value);
                        sv.Value = CoreCompressionUtility.CompressNonInterop(sx);
                        // Marking the value as Object makes the getter take the decompress path
                        // next time. Without an existing SystemValues row nothing is written.
                        sv.TypeEnum = TypeCode.Object;
                        ClientServerConnection.Instance.PersistObject(sv, null);
                    }

                }
                catch
                {
                }
            }
        }
        #region Interface Functions
        /// <summary>
        /// Handles custom tokens for authorization decisions on login.
        /// </summary>
        /// <param name="xmlString">The full login credentials.</param>
        /// <param name="clientInfo">The client info.</param>
        /// <returns>The effective windows principal.</returns>
        public string InterpretCustomLoginTag(string xmlString, ClientInfo clientInfo)
        {
            return null;
        }
        #endregion
        #endregion Persistance Layer
    }
}
