/*
 * Validates a Personnel record before it is saved and stops at the first rule that fails, throwing
 * DataServiceObjectValidationException with a reason key and the ValidationFailed code.
 * ValidatePerson is the entry point. For a new object it runs every check, and for an existing one
 * it checks only properties found in the base ChangedPropertyDictionary. A PartitionID change also
 * reruns the uniqueness checks, which are scoped by partition. Some checks change data as they go:
 * dates lose their time of day or are set to null, and related Credential and PermissionSpecifier
 * objects are edited and added to the shared Container so they are saved with the person.
 */
using System;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    using TORLEVO.Enterprise.Common.Services;

    using CCUREIDBadgeData;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Extensions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.VideoObjects;
    using LanneDex.NextGen.Common.SecurityObjects.Properties;

    /// <summary>
    /// A representation of any person in the system, including those associated with personnel shifts, locations, timecards, clearances, access levels, photo IDs, doors, and visits.
    /// </summary>
    public partial class Personnel : DataServiceObject, IProcessActionable, IPersonnel
    {
        #region Validation methods

        /// <summary>
        /// Validate Personnel. This is a helper method being used during save and updates.
        /// </summary>
        /// <param name="currentOperator">Current operator.</param>
        protected void ValidatePerson(IDataServiceObject currentOperator)
        {
            // A new object has no change set to consult, so every rule runs here. The else branch
            // checks only changed properties, so on an update a stored value that is left
            // untouched is not checked again.
            if (State == ObjectState.New)
            {
                // Integer and email checks run before the last-name check, so a record with a bad
                // email and a blank last name reports the email error.
                this.ValidateIntegerFields();
                this.ValidateEmailAddress();
                // A last name made only of whitespace counts as blank: "   " trims to length 0 and
                // throws LastNameBlank.
                if (LastName == null || LastName.Trim().Length == 0)
                {
                    throw new DataServiceObjectValidationException("LastNameBlank", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                }

                // Int6 is compared in its string form. Each uniqueness check receives both
                // ObjectID and PartitionID, and the update branch reruns these checks when
                // PartitionID changes.
                if (!this.ValidateInt6UniqueValue(this.Int6.ToString(), this.ObjectID, this.PartitionID))
                {
                    throw new DataServiceObjectValidationException("Int6NotUnique", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                }

                if (!this.ValidateText12UniqueValue(this.Text12, this.ObjectID, this.PartitionID))
                {
                    throw new DataServiceObjectValidationException("Text12NotUnique", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                }

                if (!this.ValidateText13UniqueValue(this.Text13, this.ObjectID, this.PartitionID))
                {
                    throw new DataServiceObjectValidationException("Text13NotUnique", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                }

                // A value equal to OUR_DATETIME_MINVALUE means "no date" and is cleared with
                // SetNull instead of being validated. Any other value is range-checked and comes
                // back at midnight of the same day. The same pattern repeats for Date2 to Date4.
                if (this.Date1 != OUR_DATETIME_MINVALUE)
                {
                    this.Date1 = this.ValidateDates(Resources.Date1, this.Date1);
                }
                else
                {
                    this.SetNull("Date1");
                }

                if (this.Date2 != OUR_DATETIME_MINVALUE)
                {
                    this.Date2 = this.ValidateDates(Resources.Date2, this.Date2);
                }
                else
                {
                    this.SetNull("Date2");
                }

                if (this.Date3 != OUR_DATETIME_MINVALUE)
                {
                    this.Date3 = this.ValidateDates(Resources.Date3, this.Date3);
                }
                else
                {
                    this.SetNull("Date3");
                }

                if (this.Date4 != OUR_DATETIME_MINVALUE)
                {
                    this.Date4 = this.ValidateDates(Resources.Date4, this.Date4);
                }
                else
                {
                    this.SetNull("Date4");
                }

                // The operator is checked together with its partition; ValidateOperator gets both
                // the operator id and this object's id.
                this.ValidateOperator(this.OperatorID, this.ObjectID);
                this.ValidateOperatorPartition();

                // New records validate DecodedPIN here, while the update branch below handles
                // DecodedPIN, PIN and ImportedDecodedPIN changes separately.
                if (!this.ValidateDecodedPIN(this.DecodedPIN))
                {
                    throw new DataServiceObjectValidationException("InvalidPIN", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                }

                if (!this.ValidatePersonType())
                {
                    throw new DataServiceObjectValidationException("InvalidPersonType", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                }

                // Runs last for new records and throws only in the narrow case described at
                // ValidateSupervisionOption.
                this.ValidateSupervisionOption();
            }
            else
            {
                // A change to any one of Int1 to Int9 reruns the whole ValidateIntegerFields, not
                // just the check for the changed field.
                if (base.ChangedPropertyDictionary.ContainsKey("Int1")
                         || base.ChangedPropertyDictionary.ContainsKey("Int2")
                         || base.ChangedPropertyDictionary.ContainsKey("Int3")
                         || base.ChangedPropertyDictionary.ContainsKey("Int4")
                         || base.ChangedPropertyDictionary.ContainsKey("Int5")
                         || base.ChangedPropertyDictionary.ContainsKey("Int6")
                         || base.ChangedPropertyDictionary.ContainsKey("Int7")
                         || base.ChangedPropertyDictionary.ContainsKey("Int8")
                         || base.ChangedPropertyDictionary.ContainsKey("Int9"))
                {
                    this.ValidateIntegerFields();
                }

                // A partition move reruns the email check because uniqueness is per partition: an
                // address that is unique in the old partition can clash in the new one. The same
                // applies to Text12, Text13 and Int6 below.
                if (base.ChangedPropertyDictionary.ContainsKey("EmailAddress") || base.ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    this.ValidateEmailAddress();
                }

                if (base.ChangedPropertyDictionary.ContainsKey("Text12") || base.ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    if (!this.ValidateText12UniqueValue(this.Text12, this.ObjectID, this.PartitionID))
                    {
                        throw new DataServiceObjectValidationException("Text12NotUnique", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                    }
                }

                if (base.ChangedPropertyDictionary.ContainsKey("Text13") || base.ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    if (!this.ValidateText13UniqueValue(this.Text13, this.ObjectID, this.PartitionID))
                    {
                        throw new DataServiceObjectValidationException("Text13NotUnique", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                    }
                }

                // The blank check must pass before credentials are renamed. A change to FirstName
                // or MiddleName also renames them. If several name parts change, the later calls
                // find credentials already in the Container and do nothing.
                if (base.ChangedPropertyDictionary.ContainsKey("LastName"))
                {
                    if (LastName == null || LastName.Trim().Length == 0)
                    {
                        throw new DataServiceObjectValidationException("LastNameBlank", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                    }

                    this.UpdateCredentialName();
                }

                if (base.ChangedPropertyDictionary.ContainsKey("FirstName"))
                {
                    this.UpdateCredentialName();
                }

                if (base.ChangedPropertyDictionary.ContainsKey("MiddleName"))
                {
                    this.UpdateCredentialName();
                }

                if (base.ChangedPropertyDictionary.ContainsKey("Int6") || base.ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    if (!this.ValidateInt6UniqueValue(this.Int6.ToString(), this.ObjectID, this.PartitionID))
                    {
                        throw new DataServiceObjectValidationException("Int6NotUnique", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                    }
                }

                // Unlike the new-object branch, a date is validated or cleared only when it
                // appears in the change set.
                if (base.ChangedPropertyDictionary.ContainsKey("Date1"))
                {
                    if (this.Date1 != OUR_DATETIME_MINVALUE)
                    {
                        this.Date1 = this.ValidateDates(Resources.Date1, this.Date1);
                    }
                    else
                    {
                        this.SetNull("Date1");
                    }
                }

                if (base.ChangedPropertyDictionary.ContainsKey("Date2"))
                {
                    if (this.Date2 != OUR_DATETIME_MINVALUE)
                    {
                        this.Date2 = this.ValidateDates(Resources.Date2, this.Date2);
                    }
                    else
                    {
                        this.SetNull("Date2");
                    }
                }

                if (base.ChangedPropertyDictionary.ContainsKey("Date3"))
                {
                    if (this.Date3 != OUR_DATETIME_MINVALUE)
                    {
                        this.Date3 = this.ValidateDates(Resources.Date3, this.Date3);
                    }
                    else
                    {
                        this.SetNull("Date3");
                    }
                }

                if (base.ChangedPropertyDictionary.ContainsKey("Date4"))
                {
                    if (this.Date4 != OUR_DATETIME_MINVALUE)
                    {
                        this.Date4 = this.ValidateDates(Resources.Date4, this.Date4);
                    }
                    else
                    {
                        this.SetNull("Date4");
                    }
                }

                // Both operator checks rerun only when OperatorID itself changed.
                if (base.ChangedPropertyDictionary.ContainsKey("OperatorID"))
                {
                    this.ValidateOperator(this.OperatorID, this.ObjectID);
                    this.ValidateOperatorPartition();
                }

                // Only clearing the flag is checked; setting it to true needs no lookup.
                if (base.ChangedPropertyDictionary.ContainsKey("CanPerformGuardTour") && !this.CanPerformGuardTour)
                {
                    this.ValidateCanNotPerformGuardTour();
                }

                if (base.ChangedPropertyDictionary.ContainsKey("PersonnelTypeID") && !this.ValidatePersonType())
                {
                    throw new DataServiceObjectValidationException("InvalidPersonType", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                }

                if (base.ChangedPropertyDictionary.ContainsKey("DecodedPIN") && !this.ValidateDecodedPIN(this.DecodedPIN))
                {
                    throw new DataServiceObjectValidationException("InvalidPIN", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                }

                // A changed PIN is decoded using the PINLength system variable, with 4 passed as
                // the fallback argument. The decoded result is then validated. _pinLength is
                // overwritten here and keeps the new value on the object.
                if (base.ChangedPropertyDictionary.ContainsKey("PIN"))
                {
                    this._pinLength = CCureSystemVariables.GetSystemVariableInt("Personnel", "PINLength", 4);
                    var decodedPin = SecurityObjectUtilities.decodePIN(0, this.PIN, this._pinLength, true);
                    if (!this.ValidateDecodedPIN(decodedPin))
                    {
                        throw new DataServiceObjectValidationException("InvalidPIN", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                    }
                }

                if (base.ChangedPropertyDictionary.ContainsKey("ImportedDecodedPIN") && !this.ValidateDecodedPIN(this.DecodedPIN))
                {
                    throw new DataServiceObjectValidationException("InvalidPIN", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                }

                // The old partition comes from the recorded change arguments and is cast to int.
                // ValidateChangePartition gets the current operator plus both partitions before
                // any related objects are touched.
                if (base.ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    PropertyChangedEventArgs partitionChangeArgs = base.ChangedPropertyDictionary["PartitionID"];
                    int oldPartition = (int)partitionChangeArgs.OldValue;
                    int newPartition = this.PartitionID;
                    this.ValidateChangePartition(currentOperator, oldPartition, newPartition);

                    // After the partition check passes, container images are loaded, then
                    // permission specifiers that point at this person through ExceptionObjectGUID
                    // are gathered for deletion.
                    this.LoadContainerImages();

                    string filterString = "ExceptionObjectGUID = ?";
                    object[] paramArray = { this.GUID };

                    // Any failure while finding or queuing the specifiers is swallowed, so the
                    // partition move still validates. Specifiers that were not added to the
                    // Container are not deleted.
                    try
                    {
                        using (var permissionsToDeleteCollection = ClientServerConnection.Instance.FindCollection(typeof(PermissionSpecifier), filterString, paramArray) as IDataServiceCollection)
                        {
                            if (permissionsToDeleteCollection != null)
                            {
                                // Each match is flagged MarkForDeletion and added to the
                                // Container, so the deletes go out with the person's save instead
                                // of separately.
                                foreach (PermissionSpecifier removePermissionSpecifier in permissionsToDeleteCollection)
                                {
                                    removePermissionSpecifier.MarkForDeletion = true;
                                    base.Container.Add(removePermissionSpecifier);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Ignore any exceptions
                    }
                }

                // Only a change to SupervisorOption reruns the supervision check on update.
                if (base.ChangedPropertyDictionary.ContainsKey("SupervisorOption"))
                {
                    ValidateSupervisionOption();
                }
            }
        }

        /// <summary>
        /// Throws NoGlobalSupervisionInVersion only when all four conditions hold: the assembly
        /// file version string compares below "2.8" by string comparison, the option is not None, a
        /// multi-server environment is authorized, and the person's partition is one of the global
        /// partitions.
        /// </summary>
        private void ValidateSupervisionOption()
        {
            if (AssemblyFileVersionInfo.FileVersion().CompareTo("2.8") < 0 &&
                SupervisorOption != PersonnelSupervisionType.None &&
                ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
                CoreAppServerPartitions.GlobalPartitions.Contains(this.PartitionID))
            {
                throw new DataServiceObjectValidationException("NoGlobalSupervisionInVersion", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
            }
        }

        /// <summary>
        /// Validate EmailAddress in Personnel.
        /// </summary>
        private void ValidateEmailAddress()
        {
            // A null or empty address is accepted and skips both checks. Whitespace is not
            // trimmed, so " " goes on to the format check.
            if (string.IsNullOrEmpty(this.EmailAddress))
            {
                return;
            }

            // Format is checked before uniqueness, so a malformed address never triggers the
            // uniqueness lookup.
            if (!Utilities.ValidateEmailAddress(this.EmailAddress))
            {
                throw new DataServiceObjectValidationException("InvalidEmailAddress", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
            }

            if (!this.ValidateEmailAddressUniqueValue(this.EmailAddress, this.ObjectID, this.PartitionID))
            {
                throw new DataServiceObjectValidationException("EmailAddressNotUnique", typeof(Personnel)) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
            }
        }

        /// <summary>
        /// Counts GuardTourGuards rows whose PersonnelID is this ObjectID. Any such row blocks
        /// clearing CanPerformGuardTour, and the exception carries the person's Name for the
        /// message.
        /// </summary>
        private void ValidateCanNotPerformGuardTour()
        {
            string additionalFilterString = "PersonnelID = ?";
            object[] paramArray = { this.ObjectID };

            using (IDataServiceCollection ptCollection = ClientServerConnection.Instance.FindCollection(typeof(GuardTourGuards), additionalFilterString, paramArray) as IDataServiceCollection)
            {
                if (ptCollection.Count > 0)
                {
                    var validationParams = new object[] { this.Name };
                    throw new DataServiceObjectValidationException("ShouldBeAbleToPerformGuardTour", this.ClassType, validationParams) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs only when the Container holds no Credential yet and the person's State is
        /// Unchanged. It loads this person's credentials with Status below zero, copies the current
        /// Name onto each, and adds them to the Container so they are saved with the person.
        /// Credentials with other Status values keep their old name.
        /// </summary>
        private void UpdateCredentialName()
        {
            if (this.Container.OfType<Credential>().Count() == 0 && State == ObjectState.Unchanged)
            {
                string credentialFilterString = "PersonnelID = ? AND Status < 0";
                object[] paramArray = { this.ObjectID };
                using (var credentialCollection = ClientServerConnection.Instance.FindCollection(typeof(Credential), credentialFilterString, paramArray) as IDataServiceCollection)
                {
                    foreach (Credential updateCredential in credentialCollection)
                    {
                        updateCredential.Name = this.Name;
                        base.Container.Add(updateCredential);
                    }
                }
            }
        }

        /// <summary>
        /// Checks if given date is within the allowed range.
        /// </summary>
        /// <param name="dateName">Name of the date.</param>
        /// <param name="date">Contains the date.</param>
        /// <returns>The date without its time of day.</returns>
        private DateTime ValidateDates(string dateName, DateTime date)
        {
            // The lower bound is inclusive and the upper bound is exclusive: a value equal to
            // OUR_DATETIME_MAXVALUE throws InvalidDateTime, with the display name from Resources
            // passed as the message parameter.
            if (date >= OUR_DATETIME_MAXVALUE || date < OUR_DATETIME_MINVALUE)
            {
                object[] validationParams = { dateName };
                throw new DataServiceObjectValidationException("InvalidDateTime", this.ClassType, validationParams) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
            }

            // The time part is dropped by rebuilding the value from year, month and day. For
            // example, 08:15:30 on a given day becomes 00:00:00 of that day, and a value already
            // at midnight is returned unchanged. The rebuilt value has DateTimeKind.Unspecified.
            if ((date != OUR_DATETIME_MINVALUE) && (date.Second != 0 || date.Minute != 0 || date.Hour != 0 || date.Second != 0 || date.Millisecond != 0))
            {
                // wipe away the rest
                DateTime tempDate = new DateTime(date.Year, date.Month, date.Day);
                date = tempDate;
            }

            // The caller assigns this result back to the property, so trimming takes effect only
            // through that assignment.
            return date;
        }
    }
}
