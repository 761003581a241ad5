/*
 * Extends Personnel with portrait handling, a timestamped name helper, read-only views of who last
 * modified the record, and its validation and post-save steps. LastModifiedByID carries the
 * modifier's kind in its sign: zero or more points to an Operator, negative to a Personnel record.
 * Validate runs a fixed chain of checks: license count, name rebuild, person, credentials,
 * clearances authorized per operator, images, then further custom checks, and stops at the first
 * one that throws. PostSave runs the base save handling and then notifies the carpool area item
 * when carpool fields changed.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

// CrossFire namespaces.
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
// NextGen namespaces.
using TORLEVO.Enterprise.Common.Services;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	public partial class Personnel : DataServiceObject, IProcessActionable, IPersonnel, IImportableEntity
    {
		#region IPersonnel Properties

		/// <summary>
		/// Loads image children into Container first so the scan below sees them. Every image that
		/// is both a portrait and primary gets the new bytes. Only when none matched is a new
		/// portrait image created through NewImage; its Primary flag is not set here.
		/// </summary>
		public void SetPrimaryPortraitImage(byte[] primaryPortrait)
		{
			LoadContainerImages();
			bool currentPortraitSet = false;
			foreach (IImages currentImage in Container.Where(child => child is IImages))
			{
				if (currentImage.ImageType == ImageType.Portrait && currentImage.Primary)
				{
					currentPortraitSet = true;
					// Change the stored portrait
					currentImage.Image = primaryPortrait;
				}
			}
			// If there is no primary portrait, create one
			if (!currentPortraitSet)
			{
				IImages primaryImage = this.NewImage();
				primaryImage.ImageType = ImageType.Portrait;
				primaryImage.Image = primaryPortrait;
			}
		}

		/// <summary>
		/// The temporary Images object only reads the file. Its bytes go to the byte-array
		/// overload, which decides whether to overwrite or create.
		/// </summary>
		public void SetPrimaryPortraitImage(string filePath)
		{
			// Load the image to whatever dimensions
			IImages images = new Images();
			images.LoadImageFile(filePath);
			SetPrimaryPortraitImage(images.Image);
		}

		#endregion
		#region Serverside only functions
		/// <summary>
		/// Joins last name, a comma, first name, an underscore, and the current local time
		/// formatted with the current culture's default pattern. Every capital "T" in that time
		/// text is replaced with a space.
		/// </summary>
		public string GenerateENQName()
		{
			DateTime dt = DateTime.Now;
			string dts = dt.ToString();
			dts = dts.Replace("T", " ");
			return this.LastName + ", " + this.FirstName + "_" + dts;
		}
		#endregion
		#region Helper Property methods
		/// <summary> 
        /// This method is used to negate the Tamper Added negative LastModifiedByID value.
        /// </summary>
        /// <returns>positive LastModifiedByID </returns>
        [PropertyCacheEnabled("LastModifiedByID"), UserSelectable(UserSelectableParams.Selectable), Configurable(ConfigurableParams.ConfigClientReadWrite)]		
        public int PositiveLastModifiedByID { get { return Math.Abs(LastModifiedByID); } }

		/// <summary>
		/// A zero or positive ID yields an Operator key with that ID. A negative ID yields a
		/// Personnel key with the ID negated, so 42 gives Operator 42 and -42 gives Personnel 42.
		/// </summary>
		[PropertyCacheEnabled("LastModifiedByID")]
		[UserSelectable(UserSelectableParams.Queryable)]
		[Configurable(ConfigurableParams.ConfigServerReadOnly)]
		[LastModifiedByOperQueryAdapt]
		public ObjectKey LastModifiedByOperator
		{
			get
			{
            if (this.LastModifiedByID >= 0)
            {
												return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Operator), LastModifiedByID);
            }
            else
            {
                return new ObjectKey(typeof(Personnel), -LastModifiedByID);
            }

			}
		}
		/// <summary>
		/// Uses the same sign rule as LastModifiedByOperator: zero or positive gives Operator,
		/// negative gives Personnel.
		/// </summary>
		[PropertyCacheEnabled("LastModifiedByID")]
		[UserSelectable(UserSelectableParams.Queryable)]
		[Configurable(ConfigurableParams.ConfigClientReadWrite)]
        [LastModifiedTypeQueryAdapt]
        public Type LastModifiedByType
        {
            get
            {
                if (this.LastModifiedByID >= 0)
                {
                    return typeof(LanneDex.CrossFire.Common.Objects.Operator);
                }
                else
                {
                    return typeof(Personnel);
                }

            }
        }
		/// <summary>
		/// Uses the same sign rule, returning the full type name as a string.
		/// </summary>
		[PropertyCacheEnabled("LastModifiedByID")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[Configurable(ConfigurableParams.ConfigServerReadOnly)]
		public string LastModifiedByTypeName
		{
			get
			{
            if (this.LastModifiedByID >= 0)
            {
                return typeof(LanneDex.CrossFire.Common.Objects.Operator).FullName;
            }
            else
            {
                return typeof(Personnel).FullName;
            }

			}
		}
		#endregion

		/// <summary>
		/// Perform any object initialization after the Fill() or Copy().
		/// </summary>
		/// <param name="loadAggregateCollection">true to load aggregate collections by calling TDataServiceObject.LoadContainer();
		/// false to skip (child collections will have to load themselves on demand).</param>
		protected override void Initialize(bool loadAggregateCollection)
		{
			// When false, the child collections are not loaded here.
			if (loadAggregateCollection)
			{
				this.LoadContainer();
			}
            // The Format arguments are evaluated before WriteLineIf tests the switch, so
            // IsSignatureValid runs on every Initialize, not only when verbose tracing is on.
            Trace.WriteLineIf(_traceSwitch.TraceVerbose, string.Format("Is Signature Good : {0}", IsSignatureValid()));
		}
		/// <summary>
		/// Checks if the person has middlename, formats name accordingly  
		/// </summary>
		/// <returns>string representation of Person name</returns>
		public string ConcatenateName()
		{
			// Formats with the middle name first, then replaces the result with the last-first
			// format when MiddleName is null or empty.
			string name = string.Format(CultureInfo.CurrentCulture, Resources.LastFirstMiddleName, LastName, FirstName, MiddleName);
			if (string.IsNullOrEmpty(MiddleName))
			{
				name = string.Format(CultureInfo.CurrentCulture, Resources.LastFirst, LastName, FirstName);
			}
			return name;
		}
		protected override void Validate(IDataServiceObject currentOperator)
		{
			if (_traceSwitch.TraceVerbose)
			{
				Trace.WriteLine("Validate Personnel");
			}
			// Check the personnel license counts
			if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer && TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains(this.PartitionID))
			{
				// This check runs only on the master application server and for records in a
				// global partition. A fault from the license service counts the same as no
				// licenses left, and either way PersonnelLicenseOverage is thrown.
				bool IsLicenseCountAvailable = false;
				ServerResult serviceResult = ClientServerConnection.Instance.ServiceRequest(typeof(TORLEVO.Enterprise.Common.Services.ILicenseProvider).FullName, "CheckLicenseCountsForTamper", null);
				if (serviceResult.Fault != null)
				{
					IsLicenseCountAvailable = false;
				}
				else
				{
					// The result is cast directly to bool, so the service must return a boolean.
					IsLicenseCountAvailable = (bool)serviceResult.OperationResult;
				}
				if (!IsLicenseCountAvailable)
				{
					DataServiceException dsoValidationFailure = new DataServiceException("PersonnelLicenseOverage", typeof(Personnel));
					dsoValidationFailure.ReasonCode = LanneDex.CrossFire.Common.DataServiceLayer.DataServiceLayerExceptionCode.BusinessModel;
					throw dsoValidationFailure;
				}
			}
			// Names could have been changed
			Name = ConcatenateName();
            // Name was rebuilt just above, so ValidatePerson and the later checks see the current
            // name parts.
            ValidatePerson(currentOperator);
			// Then validate the credentials
			ValidateCredentials(true);

			// Now that what's been validated is valid, we can start the rest
            ObjectKey CheckLicenseKey = null;
            // A record not yet saved has no ObjectKey, so a Personnel key with ID 0 stands in for
            // the authorization checks.
            if (ObjectKey == null)
            {
                 CheckLicenseKey = new ObjectKey(typeof(Personnel), 0);
            }
            else
            {
                 CheckLicenseKey = ObjectKey;
            }

            // Tag the key with the right partition
            CheckLicenseKey.Tag["PartitionID"] = PartitionID;
			// Check to see if the clearances need to be checked,
            bool hasAssignClearance;
            bool hasRemoveClearance;
			// Any operator that is not an ICoreOperator, null included, is granted both the assign
			// and remove clearance rights. Otherwise the policy engine decides each right
			// separately for the partition-tagged key.
			ICoreOperator op = (currentOperator as ICoreOperator);
			if (op == null)
			{
				hasAssignClearance = true;
                hasRemoveClearance = true;
			}
			else
			{
				// Evaluate the properties using the policy engine
				hasAssignClearance = EnterpriseAuthorizationService.CurrentProvider.HasVerbForInstance(op.WindowsPrincipal, _AssignClearanceVerbName, CheckLicenseKey);				
                hasRemoveClearance = EnterpriseAuthorizationService.CurrentProvider.HasVerbForInstance(op.WindowsPrincipal, _RemoveClearanceVerbName, CheckLicenseKey);
			}
			
			// The two flags go to ValidateClearances.
			ValidateClearances(hasAssignClearance, hasRemoveClearance);
			// A false result becomes an InvalidImages validation exception with the BusinessModel
			// reason code.
			if (!ValidateImages())
			{
				LanneDex.CrossFire.Common.Shared.DataServiceObjectValidationException dsoValidationFailure = new LanneDex.CrossFire.Common.Shared.DataServiceObjectValidationException("InvalidImages", typeof(Personnel));
				dsoValidationFailure.ReasonCode = LanneDex.CrossFire.Common.DataServiceLayer.DataServiceLayerExceptionCode.BusinessModel;
				throw dsoValidationFailure;
			}

			// These checks run only after the clearance and image checks have passed, in this
			// order; the first one to throw stops the rest.
			ValidateCustomClearances();

			ValidateCCurePortal();
			ValidateRenvenorWebBridge();
            Validate2FA();
		}
        protected override void PostSave()
        {
            // Send a Notify on "Carpool" status change
            base.PostSave();

            // Runs after base.PostSave and only when the carpool driver status or carpool area
            // changed. Old values come from ChangedPropertyDictionary and new values from the
            // current properties.
            if (this.ChangedPropertyDictionary.ContainsKey("CarpoolDriverStatus") || this.ChangedPropertyDictionary.ContainsKey("CarpoolAreaID"))
            {
                List<PropertyChangedEventArgs> changedProperties = new List<PropertyChangedEventArgs>();
                // Looks up the carpool area item whose PersonnelID matches this record. If there
                // is none, no notification is sent.
                CarpoolAreaItem caItem = ClientServerConnection.Instance.FindObject(typeof(CarpoolAreaItem),
                    "PersonnelID = ?", new object[] { this.ObjectID }, false) as CarpoolAreaItem;

                if (caItem != null)
                {
                    if (this.ChangedPropertyDictionary.ContainsKey("CarpoolDriverStatus"))
                    {
                        changedProperties.Add(new PropertyChangedEventArgs("CarpoolDriverStatus", this.ChangedPropertyDictionary["CarpoolDriverStatus"].OldValue, this.CarpoolDriverStatus));
                    }
                    if (this.ChangedPropertyDictionary.ContainsKey("CarpoolAreaID"))
                    {
                        changedProperties.Add(new PropertyChangedEventArgs("CarpoolAreaID", this.ChangedPropertyDictionary["CarpoolAreaID"].OldValue, this.CarpoolAreaID));
                    }

                    // Cannot be zero after the outer check, because at least one of the two keys
                    // matched.
                    if (changedProperties.Count > 0)
                    {
                        // Sends the event with an empty Guid and an empty string, together with
                        // the changed-property list, as a CarpoolDriverDetectionChange
                        // notification on the carpool area item.
                        ObjectChangedEventArgs eventArguments = new ObjectChangedEventArgs(typeof(CarpoolAreaItem), Guid.Empty, string.Empty, changedProperties.ToArray());
                        ServerResult serverResult = ClientServerConnection.Instance.Notify(caItem, eventArguments, true, NotificationType.CarpoolDriverDetectionChange);
                    }
                }
            }
        }
    }
}
