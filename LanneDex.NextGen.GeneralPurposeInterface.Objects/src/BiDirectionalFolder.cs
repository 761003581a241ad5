/*
 * Defines a hardware folder type that records its containing partition during validation and
 * reports itself as licensed only when the server confirms a fixed licence option. Validate runs
 * the base checks first, then copies the partition id; Licensed makes a service request on every
 * read and turns any failure into false.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
    using System;
    using System.Runtime.Serialization;

    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
	using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// These attributes let the folder be serialized as a data contract, configured only at global
    /// level and selected by users without access restriction.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
    [ClassDescriptionAttribute(typeof(BiDirectionalFolder), "BiDirectionalFolderDescription")]
    [ConfigurableClassAttribute(LocalityType = ConfigurableClassLocalityType.GlobalOnly, ExistOnMAS = false)]
    [UserSelectableAttribute(UserSelectableParams.DoNotRestrictAccessToThisClass)]
    public class BiDirectionalFolder : HardwareFolder
    {
        /// <summary>
        /// Validation override for this object type.
        /// </summary>
        protected override void Validate()
        {
            base.Validate();

            // Only a Partition container sets PartitionID; any other or missing aggregate leaves
            // it as it was.
            if (Aggregate != null)
            {
                Partition partitionContainer = Aggregate as Partition;
                if (partitionContainer != null)
                {
                    PartitionID = partitionContainer.ObjectID;
                }
            }
        }

        public override bool Licensed
        {
            get
            {
                // Fixed option identifier that the consent authority is asked about.
                Guid optionId = new Guid("d87e9eed-0849-4b59-bf0c-4d4b0a9c4776");
                try
                {
                    //ask the server if the object type is licensed
                    ServerResult dResult = ClientServerConnection.Instance.ServiceRequest(typeof(LanneDex.CrossFire.Common.Shared.IConsentAuthority).FullName,
                                                                            "IsOptionLicensed",
                                                                            new object[] { optionId });
                    // A result counts only when the request carried neither an exception nor a
                    // fault; a null or false OperationResult also gives false, and a non-boolean
                    // result throws and is caught as false.
                    if (dResult.Exception == null && dResult.Fault == null)
                    {
                        var restult = (bool?)dResult.OperationResult;
                        return restult.HasValue && restult.Value;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                   return false;
                }
            }
        }
    }
}
