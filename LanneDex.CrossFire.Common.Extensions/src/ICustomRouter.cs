using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Extensions
{
    /// <summary>
    /// Interface that classes implementing CustomRouters needs to derive from.
    /// </summary>
    public interface ICustomRouter
    {
        /// <summary>
        /// Types supported by the router.
        /// </summary>
        List<Type> TypesSupported { get; }

        /// <summary>
        /// Events to be ignored by the router.
        /// </summary>
        List<Type> EventArgsNoRedirect { get; }

        /// <summary>
        /// Types to be broadcasted by the router.
        /// </summary>
        List<String> BroadcastTypes { get; }

        /// <summary>
        /// Types not to be redirected by the router.
        /// </summary>
        List<String> NoRedirectTypes { get; }

        /// <summary>
        /// Adds destination Client InterfaceLayers.
        /// </summary>
        /// <param name="notifier">The notifier to check eventArgs for.</param>
        /// <param name="e">The EventArgs supplied in the notification.</param>
        /// <param name="returnList">The list to which partitions should be added.</param>
        void DestinationPartitions(INotifier notifier, EventArgs e, List<int> returnList);
    }
}
