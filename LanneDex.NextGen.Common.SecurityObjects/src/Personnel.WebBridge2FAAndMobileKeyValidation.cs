/*
 * Checks a Personnel record's cloud registration and the mobile features that depend on it.
 * ValidateRenvenorWebBridge and Validate2FA both clear the registration dates when
 * RegisterWithCloud has just been switched on. Then, if registration is on (or, in the first
 * method, any feature flag is set), they require a well-formed email address that no other
 * Personnel record uses. ValidateRenvenorWebBridge also checks each feature flag against a server
 * license query through IsOptionLicensed, checks the two-factor identity field for uniqueness, and
 * passes requested mobile key doors to ValidateDoorMobileKey. Every failure throws a
 * DataServiceException with reason ValidationFailure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class Personnel: DataServiceObject, IProcessActionable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnel
    {
        /// <summary>
        /// Runs checks in a fixed order: registration change, feature licenses, email format and
        /// uniqueness, identity uniqueness. It then forces RegisterWithCloud to true and calls
        /// ValidateDoorMobileKey only when the first value of either mobile key door field is
        /// nonzero. A throw at any step skips every later step.
        /// </summary>
        private void ValidateRenvenorWebBridge()
        {
            // Starting from the current registration flag means a registered person goes through
            // the email checks even when no feature flag is set.
            bool optionSet = RegisterWithCloud;

            // The reset and the refusal below happen only when RegisterWithCloud is among the
            // changed properties, not on every validation.
            if(this.ChangedProperties.Any(cp => String.Equals(cp.Property, "RegisterWithCloud", StringComparison.OrdinalIgnoreCase)))
            {
                // Switching registration on resets both dates to DateTime.MinValue, so a new
                // registration starts from an empty state.
                if(this.RegisterWithCloud == true)
                {
                    // Clear registration dates
                    this.CloudRegistrationInitiated = DateTime.MinValue;
                    this.CloudRegistrationCompleted = DateTime.MinValue;
                }
                else
                {
                    // Switching registration off is refused while any of the three features is
                    // still enabled, and the flag is restored to true before throwing.
                    if(this.EnableForBLE || this.EnableMobileAlert || this.EnableMobileKey)
                    {
                        // Set back to default
                        this.RegisterWithCloud = true;

                        throw new DataServiceException(@"PersonnelRegistrationRequiredForFeatures", typeof(Personnel))
                                { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure };
                    }
                }
            }

            if (this.EnableForBLE)
            {
                // Each feature flag is checked against its own fixed option identifier, and the
                // flag is cleared before the exception is thrown.
                if (!IsOptionLicensed(new Guid("87eb5f90-8aac-4dfe-a8a2-6324a5aae5da")))
                {
                    // Clear the boolean flag
                    this.EnableForBLE = false;

                    throw new DataServiceException(@"PersonnelSmartCredentialNotLicensed", typeof(Personnel))
                    { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure };
                }
                // Any enabled feature makes the email checks and forced registration below apply,
                // even if registration was off.
                optionSet = true;
            }
            if (this.EnableMobileAlert)
            {
                if (!IsOptionLicensed(new Guid("d2fe9416-25c0-4611-b650-7f00cff94353")))
                {
                    // Clear the boolean flag
                    this.EnableMobileAlert = false;

                    throw new DataServiceException(@"PersonnelMobileAlertNotLicensed", typeof(Personnel))
                    { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure };
                }
                optionSet = true;
            }
            if (this.EnableMobileKey)
            {
                if (!IsOptionLicensed(new Guid("aa1f8f4f-ba16-487e-b52f-67718a228972")))
                {
                    // Clear the boolean flag
                    this.EnableMobileKey = false;

                    throw new DataServiceException(@"PersonnelMobileKeyNotLicensed", typeof(Personnel))
                    { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure };
                }
                optionSet = true;
            }
            

            // If a feature was set, then RegisterOnCloud has to be also set
            if(optionSet == false)
            {
                // With registration off and no feature enabled, none of the email, identity or
                // door checks run.
                return;
            }
            
            if (!Utilities.ValidateEmailAddress(this.EmailAddress))
            {
                throw new DataServiceException(@"PersonnelEmailAddressBadFormat", typeof(Personnel))
                        { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure };
            }

            // Check to make sure the email is unique
            using (IDataServiceCollection duplicatesEmail = ClientServerConnection.Instance.FindCollection(typeof(Personnel), "EmailAddress=? and ObjectID!=?", new object[] { EmailAddress, this.ObjectID }, null, CollectionOptions.CloneCollection | CollectionOptions.NeverReturnNull) as IDataServiceCollection)
            {
                // The query excludes this record's own ObjectID, so saving a person again with an
                // unchanged email address does not match itself.
                if (duplicatesEmail != null)
                    if (duplicatesEmail.Count > 0) // if there is at least one other personnel with the same email address, the check fails
                        throw new DataServiceException(@"PersonnelEmailAddressHostDuplicate", typeof(Personnel))
                            { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure };
            }

            // When the two-factor identity field is EmailAddress itself, the uniqueness check just
            // made already covers it. Otherwise the field name is inserted into the query text and
            // its value is read through this object's indexer.
            if (!TwoFactorIdentityField.Equals("EmailAddress", StringComparison.OrdinalIgnoreCase))
            {
                // Check to make sure the secondary identity matches
                using (IDataServiceCollection duplicatesIdentity = ClientServerConnection.Instance.FindCollection(typeof(Personnel),
                    String.Format(@"{0}=? and ObjectID!=?", TwoFactorIdentityField), 
                    new object[] { this[TwoFactorIdentityField], this.ObjectID }, 
                    null, 
                    CollectionOptions.CloneCollection | CollectionOptions.NeverReturnNull) as IDataServiceCollection)
                {
                    // For example, if the field names a badge column and another person holds the
                    // same value, the exception carries the field name as an extra argument.
                    if (duplicatesIdentity != null)
                        if (duplicatesIdentity.Count > 0) // if there is at least one other personnel with the same identity, the check fails
                            throw new DataServiceException(@"PersonnelIdentityDuplicate", typeof(Personnel), TwoFactorIdentityField)
                                { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure};
                }
            }

            // Set RegisterWithCloud to true when Checkbox for Enable Mobile Key, Mobile Alert, or Use for Bluetooth is checked.
            RegisterWithCloud = true;

            // Validate the Mobile Key DoorId
            if((int)MobileKeyDoor1.Values[0] != 0 || (int)MobileKeyDoor2.Values[0] != 0)
                ValidateDoorMobileKey();
        }

        /// <summary>
        /// Does the same date reset and email checks as ValidateRenvenorWebBridge, but has no
        /// feature license checks, no refusal when registration is switched off, and no identity or
        /// door checks.
        /// </summary>
        private void Validate2FA()
        {
            bool optionSet = RegisterWithCloud;

            if (this.ChangedProperties.Any(cp => String.Equals(cp.Property, "RegisterWithCloud", StringComparison.OrdinalIgnoreCase)))
            {
                if (this.RegisterWithCloud == true)
                {
                    // Clear registration dates
                    this.CloudRegistrationInitiated = DateTime.MinValue;
                    this.CloudRegistrationCompleted = DateTime.MinValue;                    
                }
            }
            
            // optionSet still holds the registration flag read at entry, so turning registration
            // off simply skips the email checks.
            if (optionSet == false)
            {
                return;
            }

            if (!Utilities.ValidateEmailAddress(this.EmailAddress))
            {
                throw new DataServiceException(@"PersonnelEmailAddressBadFormat", typeof(Personnel))
                        { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure };
            }

            // Check to make sure the email is unique
            using (IDataServiceCollection duplicatesEmail = ClientServerConnection.Instance.FindCollection(typeof(Personnel), "EmailAddress=? and ObjectID!=?", new object[] { EmailAddress, this.ObjectID }, null, CollectionOptions.CloneCollection | CollectionOptions.NeverReturnNull) as IDataServiceCollection)
            {
                if (duplicatesEmail != null)
                    if (duplicatesEmail.Count > 0) // if there is at least one other personnel with the same email address, the check fails
                        throw new DataServiceException(@"PersonnelEmailAddressHostDuplicate", typeof(Personnel))
                            { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure };
            }

            RegisterWithCloud = true;
        }

        /// <summary>
        /// Turns the two requested mobile key doors into PersonnelDoorMobileKeyPair objects after
        /// checking them against the pairs this person already has.
        /// </summary>
        private void ValidateDoorMobileKey()
        {
            // Only the first value of each door field is used, and a value of zero or less means
            // that slot requests no door.
            int[] doorArray = new int[2];
            doorArray[0]= (int)MobileKeyDoor1.Values[0];
            doorArray[1]= (int)MobileKeyDoor2.Values[0];

            IList<IPersonnelDoorMobileKeyPair> currentdoors = new List<IPersonnelDoorMobileKeyPair>(2);
            // Loads this person's existing pairs by PersonnelID. A null result leaves the list
            // empty.
            using (var personPairs = ClientServerConnection.Instance.FindCollection(typeof(PersonnelDoorMobileKeyPair), @"PersonnelID = ?", new object[] { this.ObjectID }) as IDataServiceCollection)
            {
                if (personPairs != null)
                {
                    foreach (PersonnelDoorMobileKeyPair cp in personPairs)
                        currentdoors.Add(cp);
                }
            }
            // Rejects the request if either requested door already has a pair for this person.
            if (currentdoors.Where(p => p.DoorID == doorArray[0] || p.DoorID == doorArray[1]).Count() > 0)
                throw new DataServiceException(@"MobileDoorsPersonnelDoorExist", typeof(Personnel))
                    { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure };

            // A person may hold at most two door pairs. This counts existing pairs together with
            // the requested doors.
            if(currentdoors.Count >= 2 || currentdoors.Count + doorArray.Count(d => d > 0) > 2)
                throw new DataServiceException(@"MobileDoorsPersonnelFullyPopulated", typeof(Personnel))
                    { ReasonCode = DataServiceLayerExceptionCode.ValidationFailure };

            // For example, with one existing pair and doors 5 and 0, the limit check counts 1 + 1
            // = 2 and passes, so this loop adds one pair for door 5. Doors 5 and 7 would count 3
            // and throw instead.
            for (int i=0; i<2; i++)
            {
                if(doorArray[i] > 0)
                {
                    // Each new pair is linked by this person's ObjectID and added to this object's
                    // container rather than being stored on its own here.
                    PersonnelDoorMobileKeyPair newPair = (PersonnelDoorMobileKeyPair)ClientServerConnection.Instance.CreateObject(typeof(PersonnelDoorMobileKeyPair));
                    newPair.PersonnelID = this.ObjectID;
                    newPair.DoorID = doorArray[i];
                    base.Container.Add(newPair);
                }
            }
        }

        /// <summary>
        /// Asks the server's IConsentAuthority service whether the option is licensed. The answer
        /// is true only when the call returns no exception, no fault and a result of true.
        /// </summary>
        private bool IsOptionLicensed(Guid guid)
        {
            bool checkOption = false;

            LanneDex.CrossFire.Common.Core.ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(LanneDex.CrossFire.Common.Shared.IConsentAuthority).FullName, "IsOptionLicensed", guid);
            // Any exception or fault counts as not licensed, so callers see the same outcome as a
            // real negative answer.
            if((serverResult.Exception == null) && (serverResult.Fault == null) &&
                ((bool)serverResult.OperationResult) == true)
            {
                checkOption = true;
            }

            return checkOption;
        }
    }
}
