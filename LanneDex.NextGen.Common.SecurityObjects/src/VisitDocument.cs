namespace LanneDex.NextGen.Common.SecurityObjects {
    using System;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Shared Visit Document Object
    /// </summary>
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Shared, IsGroupable = false)]
    [CanMonitor(false)]
    public class VisitDocument : DocumentPrivateBase {
        /// <summary>
        /// Initializes a new instance of the VisitDocument class.
        /// </summary>
        public VisitDocument() 
            : base() {
        }
    }
}
