namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.CodeDom;
    using System.Diagnostics.CodeAnalysis;
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Defines functionality for services that process objects based on various detected attributes.
    /// </summary>
    [CLSCompliant(false)]
    public interface IRouterSwitchContext : IContext
    {
		/// <summary>
        /// Checks if custom routing is enabled.
        /// </summary>
        /// <param name="isObjectGlobal">if set to <c>true</c> [is object global]. </param>
        /// <param name="operation">The operation.</param>
        /// <returns> <c>true</c> if custom routing is enabled, otherwise <c>false</c>. </returns>
        bool IsCustomRoutingEnabled(bool isObjectGlobal, ObjectSelectionOperation operation);

        /// <summary>
        /// Get ApplicationServer to which command should be routed
        /// </summary>
        /// <param name="context">Context of the operation</param>
        /// <returns>Proxy for ApplicationServer</returns>
        CoreApplicationServer GetProxyApplicationServer(ISelectedObjectContext context);
    }

    /// <summary>
    /// Enum defines different operation for object selection
    /// </summary>
    public enum ObjectSelectionOperation
    {
        /// <summary>
        /// When new object is requested
        /// </summary>
        NewOperation,
        /// <summary>
        /// When edit is requested
        /// </summary>
        EditOperation,
        /// <summary>
        /// When edit off-line operation is requested
        /// </summary>
        EditOfflineOperation,
        /// <summary>
        /// When view is requested
        /// </summary>
        ViewOperation,
        // an object opened through a proxy server (070 tests for it)
        Proxy = 4,
        // no operation: a selection dialog outside any selection (068's SelectionControl then skips
        // the multi-server lookup)
        None = -1,
        // 068's layouts container: objects read from a partition, a server connected to, and an object made global
        Fetch = 5,
        Connect = 6,
        MakeGlobal = 7,
        // one object read from the master server's default partition (113's synchronization links)
        SelectSingle = 8,
        // a context switched to an object's own partition (107's badge printing)
        AddedToContext = 9,
        // the layout screen's context: the layout shown replaces the one that was current (066's application layouts)
        Replace = 10,
    }

    /// <summary>
    /// Interface which defines implementation of the context for routing switch
    /// </summary>
    [CLSCompliant(false)]
    public interface ISelectedObjectContext : IContext
    {
        /// <summary>
        /// Type of operation which was requested by client
        /// </summary>
        ObjectSelectionOperation SelectionOperation
        {
            // Read-only; the router reads this operation and compares it with
            // ObjectSelectionOperation values such as EditOfflineOperation when choosing a server.
            get;
        }

        /// <summary>
        /// Application server which is connected to responsible application server
        /// </summary>
        CoreApplicationServer ResponsibleApplicationServer
        {
            // Getter only; the context exposes the responsible application server but callers
            // cannot replace it through this interface.
            get;
        }

        /// <summary>
        /// Application server which provided object to the client. 
        /// Note if object is not in the Cache new is created.
        /// </summary>
        CoreApplicationServer OwnerApplicationServer 
        { 
            // Getter only; when the object was not in the cache a new one is created, so this
            // server need not have held an existing copy.
            get; 
        }

        /// <summary>
        /// True if selected object is global object
        /// </summary>
        bool IsObjectGlobal
        {
            // Read-only flag that pairs with the isObjectGlobal argument of
            // IsCustomRoutingEnabled.
            get;
        }
    }
}
