namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// HealthAlertCreatedEventArgs
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class HealthAlertCreatedEventArgs : CrossFireEventArgs
    {
        /// <summary>
        /// Construct a HealthAlertCreatedEventArgs object with a specified CrossFire 
        /// Data Service Object(CoreDSO)  
        /// </summary>
        /// <param name="healthAlert">healthAlert</param>        
        public HealthAlertCreatedEventArgs(CoreDSO healthAlert)
        {
            // The alert is held as the general CoreDSO type, so it can be serialized as a data
            // member of this event.
            this.HealthAlert = healthAlert;
        }        

        /// <summary>
        /// Gets or sets HealthAlert
        /// </summary>
        [DataMember]
        public CoreDSO HealthAlert { get; set; }
    }

    /// <summary>
    /// HealthAlertDeletedEventArgs
    /// </summary>    
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class HealthAlertDeletedEventArgs : CrossFireEventArgs
    {
        /// <summary>
        /// Construct a HealthAlertDeletedEventArgs object with a specified CrossFire 
        /// Data Service Object(CoreDSO)  
        /// </summary>
        /// <param name="healthAlert">healthAlert</param>        
        public HealthAlertDeletedEventArgs(CoreDSO healthAlert)
        {
            // Carries the deleted alert object, so receivers can still read its fields after the
            // row has been removed.
            this.HealthAlert = healthAlert;
        }

        /// <summary>
        /// Gets or sets HealthAlert
        /// </summary>
        [DataMember]
        public CoreDSO HealthAlert { get; set; }
    }
}
