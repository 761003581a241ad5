using System;
using System.ServiceModel;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// ObjectKeyEventArgs class Contains the ObjectKey reference
    /// </summary>
    public class ObjectKeyEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets object key reference.
        /// </summary>
        public ObjectKey Key { get; set; }
    }
}
