namespace LanneDex.CrossFire.Common.DataServiceLayer {
    using System;

    /// <summary>
    /// Attribute used to specify if the object class is exempt from the Enterprise cache registration system
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class CacheExempt : Attribute {

        #region Internal Enter Data
        /// <summary>
        /// Define exempt semantics for enterprise class server types
        /// </summary>
        [Flags]
        public enum EnterpriseFlags {
            /// <summary>
            /// Class is exempt in Standalone servers
            /// </summary>
            ExemptStandalone = 1,

            /// <summary>
            /// Class is exempt in MAS servers
            /// </summary>
            ExemptOnMAS = 2,

            /// <summary>
            /// Class is exempt in SAS servers
            /// </summary>
            ExemptOnSAS = 4
        }
        #endregion

        #region Internal Data Members
        /// <summary>
        /// Internal flags for individual exempt controlls
        /// </summary>
        EnterpriseFlags _multiServerFlags = EnterpriseFlags.ExemptStandalone | EnterpriseFlags.ExemptOnMAS | EnterpriseFlags.ExemptOnSAS;
        #endregion

        #region Exposed Data Members
        /// <summary>
        /// Return/Set between exempt options enumerated by <see cref="EnterpriseFlags"/>
        /// </summary>
        public EnterpriseFlags MultiServerOptions {
            get {
                return _multiServerFlags;
            }
            set {
                // Values are combined bitwise (1, 2, 4), so 3 means Standalone plus MAS; zero
                // clears every exemption.
                _multiServerFlags = value;
            }
        }
        #endregion

        #region CTor/DTor
        /// <summary>
        /// Constructor sets default value for ExemptFlags
        /// </summary>
        public CacheExempt()
            : base() {
            // Re-applies the same all-flags default as the field initializer, so [CacheExempt]
            // with no MultiServerOptions exempts the class on Standalone, MAS and SAS servers
            // alike; assigning MultiServerOptions narrows it, for example ExemptOnSAS alone leaves
            // the class cached on Standalone and MAS servers.
            _multiServerFlags = EnterpriseFlags.ExemptStandalone | EnterpriseFlags.ExemptOnMAS | EnterpriseFlags.ExemptOnSAS;
        }
        #endregion
    }
}
