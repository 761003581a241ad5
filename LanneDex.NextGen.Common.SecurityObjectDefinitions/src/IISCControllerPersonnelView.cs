using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCControllerPersonnelView
    /// </summary>
	[System.Runtime.InteropServices.Guid("ABA7E22E-2A14-4d6c-A2CA-6064EE876ECC")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public interface IISCControllerPersonnelView
	{
        /// <summary>
        /// Type of underline class.
        /// </summary>
        Type ClassType { get; }

        /// <summary>
        /// Clearance Object ID
        /// </summary>
        int ClearanceObjectID { get; set; }

        /// <summary>
        /// Controller Object ID
        /// </summary>
        int ControllerObjectID { get; set; }

        /// <summary>
        /// Personnel Object ID
        /// </summary>
        int PersonnelObjectID { get; set; }

        /// <summary>
        /// Object's Partition ID
        /// </summary>
        int PartitionID { get; set; }

        /// <summary>
        /// Personnel Name
        /// </summary>
        string PersonnelName { get; set; }

        /// <summary>
        /// Personnel PIN Number
        /// </summary>
        int PIN { get; set; }

        /// <summary>
        /// Personnel Disabled
        /// </summary>
        bool PersonnelDisabled { get; set; }

        /// <summary>
        /// Alternate Shunt
        /// </summary>
        bool AlternateShunt { get; set; }

        /// <summary>
        /// Noticed
        /// </summary>
        bool Noticed { get; set; }

        /// <summary>
        /// Credential Object ID
        /// </summary>
        int CredentialObjectID { get; set; }

        /// <summary>
        /// Lost
        /// </summary>
        bool Lost { get; set; }

        /// <summary>
        /// Stolen
        /// </summary>
        bool Stolen { get; set; }

        /// <summary>
        /// Expired
        /// </summary>
        bool Expired { get; set; }

        /// <summary>
        /// Credential Disabled
        /// </summary>
        bool CredentialDisabled { get; set; }

        /// <summary>
        /// Card Number
        /// </summary>
        decimal CardNumber { get; set; }

        /// <summary>
        /// Facility Code
        /// </summary>
        long FacilityCode { get; set; }

        /// <summary>
        /// Issue Code
        /// </summary>
        int IssueCode { get; set; }

        /// <summary>
        /// Activation Date Time
        /// </summary>
        DateTime ActivationDateTime { get; set; }

        /// <summary>
        /// Expiration Date Time
        /// </summary>
        DateTime ExpirationDateTime { get; set; }

        /// <summary>
        /// Card Holder Unique ID
        /// </summary>
        string CHUID { get; set; }

        /// <summary>
        /// Type of access(PIV\PIV-I\CAC)
        /// </summary>
        int AccessType { get; set; }

        /// <summary>
        /// SiteID(Default, SP User, Customized)
        /// </summary>
        int CHUIDFormatID { get; set; }
    }
}
