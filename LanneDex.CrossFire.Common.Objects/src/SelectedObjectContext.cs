/*
 * Describes which application server is responsible for a selected object and which server a
 * request should be routed through. SelectedObjectContext turns an object, key or partition id
 * into a partition id. Partition ids of zero or less, or in the global partition set, mark the
 * object global and take the router's responsible server; any other id is looked up through
 * ApplicationServerClient. The router-switch contexts consume a selected-object context and decide
 * whether custom routing applies and which proxy server to use, from conditional, unconditional,
 * fixed and delegating rules. The remaining classes are small context values that only report
 * themselves defined.
 */
using System;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Extensions;

namespace LanneDex.CrossFire.Common.Objects
{
    public class SelectedObjectContext : EventArgs, ISelectedObjectContext
    {
        /// <summary>
        /// Runs once, before the type's first constructor or static member is used, installing the
        /// custom URI router callback on the shared connection.
        /// </summary>
        static SelectedObjectContext()
        {
            ClientServerConnection.Instance.CustomUriRouter = new ClientServerConnection.CustomUriRouterDelegate(RouterUtilities.GetCoustomRouterTargetUri);
        }

        /// <summary>
        /// Copies only the global flag, operation and server; partition id and name stay at their
        /// defaults. Reading IsObjectGlobal here forces the source's lazy evaluation if it has not
        /// happened yet.
        /// </summary>
        [CLSCompliantAttribute(false)]
        protected SelectedObjectContext(ISelectedObjectContext context)
        {
            _isObjectGlobal = context.IsObjectGlobal;
            _operation = context.SelectionOperation;
            _resposibleServer = context.ResponsibleApplicationServer;
        }

        [CLSCompliantAttribute(false)]
        public static ISelectedObjectContext CloneActiveContext()
        {
            ISelectedObjectContext activeContext=ContextManager.GetActiveContext<ISelectedObjectContext>();

            return CloneContext(activeContext);
        }

        [CLSCompliantAttribute(false)]
        public static ISelectedObjectContext CloneContext(ISelectedObjectContext context)
        {
            // The is-test is false for null, so null falls through to the next line;
            // SelectedObjectContext instances keep their partition id and name, while other
            // implementations lose them.
            if (context is SelectedObjectContext) return new SelectedObjectContext((SelectedObjectContext)context, context.SelectionOperation);
            if (context == null) return null;
            return new SelectedObjectContext(context);
        }

        public SelectedObjectContext(IDataServiceObject selectedObject, ObjectSelectionOperation operation)
        {
            // Example: partition 0 gives the router's responsible server and a global object;
            // partition 7, if not global, is looked up and leaves the flag unset for lazy
            // evaluation.
            _partitionID = DataServiceObjectExtensions.ExtractPartitionId(selectedObject);
            if (_partitionID <= 0 || CoreAppServerPartitions.GlobalPartitions.Contains(_partitionID))
            {
                _resposibleServer = RouterUtilities.ResponsibleApplicationServer;
                _isObjectGlobal = true;
            }
            else _resposibleServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(_partitionID);

            _operation = operation;
            _contextName = selectedObject.ToString();
        }
        public SelectedObjectContext(LanneDex.CrossFire.Common.Core.ObjectKey selectedObjectKey, ObjectSelectionOperation operation)
        {
            // For an unpartitioned key whose class is CorePartition or derived, the first key
            // value is unboxed as the id, which throws if it is not an int; any other key leaves
            // the id at 0 and is treated as global.
            if(selectedObjectKey.IsPartitioned())
                _partitionID = selectedObjectKey.ExtractPartitionId();
            else if (typeof(CorePartition).IsAssignableFrom(selectedObjectKey.ClassType))
                _partitionID = (int)selectedObjectKey.Values[0];
            if (_partitionID <= 0 || CoreAppServerPartitions.GlobalPartitions.Contains(_partitionID))
            {
                _resposibleServer = RouterUtilities.ResponsibleApplicationServer;
                _isObjectGlobal = true;
            }
            else
            {
                _resposibleServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(_partitionID);
                _isObjectGlobal = false;
            }

            _operation = operation;
            _contextName = selectedObjectKey.ToString();


        }
        /// <summary>
        /// No global check is made here, so the server is always looked up and IsObjectGlobal is
        /// computed lazily on first read; the name becomes, for example, "New in partition 5".
        /// </summary>
        public SelectedObjectContext(int partitionID, ObjectSelectionOperation operation)
        {
            _partitionID = partitionID;
            _resposibleServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(_partitionID);
            _operation = operation;
            _contextName = "New in partition "+partitionID;
        }

        /// <summary>
        /// The chained copy constructor sets the flag and server; this body adds the partition id
        /// and name it does not copy and replaces the operation.
        /// </summary>
        public SelectedObjectContext(SelectedObjectContext originalContext, ObjectSelectionOperation operation) : this(originalContext)
        {
            _partitionID = originalContext._partitionID;
            _operation = operation;
            _contextName = originalContext._contextName;
        }

        public override string ToString()
        {
            // Goes through the interface property so the lazy global flag is resolved before it is
            // printed.
            return String.Format("Server: {0}; IsObjectGlobal: {1}; Selected: {2}",
                _resposibleServer, ((ISelectedObjectContext)this).IsObjectGlobal, _contextName);
        }

        private string _contextName;
        private ObjectSelectionOperation _operation;
        private CoreApplicationServer _resposibleServer;
        private int _partitionID;
        /// <summary>
        /// Null means not yet determined; the IsObjectGlobal property fills it on first read and
        /// caches it.
        /// </summary>
        private bool? _isObjectGlobal;

        #region IContext Members

        bool IContext.IsDefined
        {
            get { return true; }
        }

        #endregion

        #region ISelectedObjectContext Members

        ObjectSelectionOperation ISelectedObjectContext.SelectionOperation
        {
            get { return _operation; }
        }

        CoreApplicationServer ISelectedObjectContext.ResponsibleApplicationServer
        {
            get { return _resposibleServer; }
        }
        CoreApplicationServer ISelectedObjectContext.OwnerApplicationServer
        {
            // Reads the field directly, so an unresolved flag counts as not global and the
            // responsible server is returned without triggering evaluation.
            get { return (!_isObjectGlobal.HasValue ||  !_isObjectGlobal.Value) ? _resposibleServer : RouterUtilities.MasterApplicationServer; }
        }

        bool ISelectedObjectContext.IsObjectGlobal
        {
            get
            {
                if (!_isObjectGlobal.HasValue)
                    _isObjectGlobal = IsObjectGlobal();
                return (bool)_isObjectGlobal;
            }
        }

        /// <summary>
        /// Example: partition 3 in the global set, with a responsible server that is the master,
        /// gives true; the same partition on a non-master server, or a null server, gives false.
        /// </summary>
        private bool IsObjectGlobal()
        {
            if (_resposibleServer != null && _resposibleServer.IsMasterApplicationServer &&
                CoreAppServerPartitions.GlobalPartitions.Contains(_partitionID)) 
                return true;
            return false;
        }

        #endregion
    }

    public class NewObjectContext : SelectedObjectContext
    {
        /// <summary>
        /// Builds a Partition-typed key from the client's active partition and routes it through
        /// the key constructor as a new-object operation.
        /// </summary>
        public NewObjectContext() : base(new ObjectKey(typeof(Partition), DefaultServerPartition()), ObjectSelectionOperation.NewOperation) 
        { 
        }

        private static int DefaultServerPartition()
        {
            return ClientServerConnection.Instance.ClientInfo.ActivePartition;
        }
    }

    public class DefaultRouterSwitchContext : EventArgs, IRouterSwitchContext
    {
        #region IContext Members

        bool IContext.IsDefined
        {
            get { return true; }
        }


        #endregion

        #region IRouterSwitchContext Members

        /// <summary>
        /// The global flag is not used; only the multi-server authorization and the operation
        /// decide.
        /// </summary>
        bool IRouterSwitchContext.IsCustomRoutingEnabled(bool isObjectGlobal, ObjectSelectionOperation operation)
        {
            return (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && operation != ObjectSelectionOperation.EditOfflineOperation); //EditOffline operation is executed by Client Server
        }

        CoreApplicationServer IRouterSwitchContext.GetProxyApplicationServer(ISelectedObjectContext context)
        {
            // A null context or disabled routing sends the request to the client's own application
            // server.
            if (context == null || !((IRouterSwitchContext)this).IsCustomRoutingEnabled(context.IsObjectGlobal, context.SelectionOperation))
                return ApplicationServerClient.Instance.ApplicationServer;

            return context.ResponsibleApplicationServer;
        }

        #endregion
    }

    public class UnconditionalRouterSwitchContext : EventArgs, IRouterSwitchContext
    {
        /// <summary>
        /// Defaults to redirecting; with false, routing is reported disabled and the proxy is
        /// always the client's own server.
        /// </summary>
        private bool _doRedirection = true;

        public UnconditionalRouterSwitchContext() : this(true)
        {
        }

        public UnconditionalRouterSwitchContext(bool doRedirection)
        {
            _doRedirection = doRedirection;
        }

        #region IRouterSwitchContext Members

        bool IRouterSwitchContext.IsCustomRoutingEnabled(bool isObjectGlobal, ObjectSelectionOperation operation)
        {
            return _doRedirection;
        }

        CoreApplicationServer IRouterSwitchContext.GetProxyApplicationServer(ISelectedObjectContext context)
        {
            CoreApplicationServer server = ApplicationServerClient.Instance.ApplicationServer;
            if (_doRedirection && context != null)
                server = context.IsObjectGlobal && ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                             ? ApplicationServerClient.Instance.MasterApplicationServer
                             : context.ResponsibleApplicationServer;

            return server;
        }

        #endregion

        #region IContext Members

        bool IContext.IsDefined
        {
            get { return true; }
        }

        #endregion
    }

    /// <summary>
    /// Always reports routing enabled and returns the fixed server from its constructor, ignoring
    /// the context passed in.
    /// </summary>
    public class ExplicitRouterSwitchContext : EventArgs, IRouterSwitchContext
    {
        private CoreApplicationServer _proxyServer;

        #region IRouterSwitchContext Members

        bool IRouterSwitchContext.IsCustomRoutingEnabled(bool isObjectGlobal, ObjectSelectionOperation operation)
        {
            return true;
        }

        CoreApplicationServer IRouterSwitchContext.GetProxyApplicationServer(ISelectedObjectContext context)
        {
            return _proxyServer;
        }

        #endregion

        #region IContext Members

        bool IContext.IsDefined
        {
            get { return true; }
        }

        #endregion

        [CLSCompliantAttribute(false)]
        public ExplicitRouterSwitchContext(CoreApplicationServer proxyServer)
        {
            _proxyServer = proxyServer;
        }
    }

    [CLSCompliantAttribute(false)]
    public class RouterSwitchContext : EventArgs, IRouterSwitchContext
    {
        /// <summary>
        /// May be null, in which case this context behaves as routing disabled with the client's
        /// own server as proxy.
        /// </summary>
        private IRouterSwitchContext _routerContext;

        public RouterSwitchContext(IRouterSwitchContext routerContext)
        {
            _routerContext = routerContext;
        }

        #region IContext Members

        bool IContext.IsDefined
        {
            get { return true; }
        }

        #endregion

        #region IRouterSwitchContext Members

        bool IRouterSwitchContext.IsCustomRoutingEnabled(bool isObjectGlobal, ObjectSelectionOperation operation)
        {
            if (_routerContext == null)
                return false;
            return _routerContext.IsCustomRoutingEnabled(isObjectGlobal, operation);
        }

        CoreApplicationServer IRouterSwitchContext.GetProxyApplicationServer(ISelectedObjectContext context)
        {
            if (_routerContext == null)
                return ApplicationServerClient.Instance.ApplicationServer;
            return _routerContext.GetProxyApplicationServer(context);
        }

        #endregion
    }

    /// <summary>
    /// Holds only a partition id, given directly or taken from a server's default partition.
    /// </summary>
    public class DefaultApplicationServer : EventArgs, IDefaultApplicationServer
    {
        private int _defaultPartitionID;

        public DefaultApplicationServer(int selectedPartition)
        {
            _defaultPartitionID = selectedPartition;
        }

        [CLSCompliantAttribute(false)]
        public DefaultApplicationServer(CoreApplicationServer defaultServer)
        {
            // Dereferences the server, so a null argument throws here.
            _defaultPartitionID = defaultServer.DefaultPartitionId;
        }

        #region IContext Members

        bool IContext.IsDefined
        {
            get { return true; }
        }

        #endregion

        #region IDefaultApplicationServer Members

        int IDefaultApplicationServer.DefaultPartitionID
        {
            get { return _defaultPartitionID; }
        }

        #endregion
    }

    /// <summary>
    /// Carries no data; its only member reports the context as defined.
    /// </summary>
    public class IgnoreQueryParametersContext : EventArgs, IIgnoreQueryParametersContext
    {

        #region IContext Members

        bool IContext.IsDefined
        {
            get { return true; }
        }

        #endregion
    }

}
