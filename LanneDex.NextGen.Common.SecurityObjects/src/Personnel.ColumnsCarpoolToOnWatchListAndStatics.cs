/*
 * Adds persisted carpool, login, password, signature, mobile, cloud-registration and watch-list
 * fields to the Personnel data-service object, plus static settings and import helpers. Each
 * persisted property reads and writes the object's name-keyed indexer, and most getters turn a
 * missing (null) stored value into a fixed default such as false, int.MinValue, "" or
 * DateTime.MinValue. The password, salt and signature byte arrays are not defaulted and come back
 * as null when nothing is stored. StoredPassword never exposes a stored value; setting it rewrites
 * Salt and EncodedPassword together. IsSignatureValid checks the stored Signature against a string
 * built from EmailAddress, WindowsPrincipal and CanHost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Permissions;
using System.Resources;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    #region Personnel
    /// <summary>
	/// Personnel class definition.
	/// </summary>
    public partial class Personnel : DataServiceObject, IPersonnel
    {
        /// <summary>
        /// Gets or sets the CarpoolDriverStatus.
        /// </summary>
        [PersistentProperty("CarpoolDriverStatus", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelCarpoolDriverStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ImportExport)]
        [Configurable(ConfigurableParams.Container)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ForAnyAction)]
        public virtual bool CarpoolDriverStatus
        {
            get
            {
        		// A record with no stored value reads as false, so callers cannot tell "never set"
        		// apart from an explicit false.
        		object a = this["CarpoolDriverStatus"];
                if (a == null)
                    return false;
                else
        		    return (bool)a;
            }
            set
            {
        		this["CarpoolDriverStatus"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CarpoolAreaID.
        /// </summary>
        [PersistentProperty("CarpoolAreaID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Personnel), "PersonnelCarpoolAreaIDToolTipText")]
        [Configurable(ConfigurableParams.Container)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ForAnyAction)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int CarpoolAreaID
        {
            get
            {
                // A missing area reads as int.MinValue, which lies outside the 0 to 2147483647
                // range the validation attribute allows, so callers can test for it as "no area".
                object a = this["CarpoolAreaID"];
                if (a == null)
                    return int.MinValue;    // null value
                else
                    return (int)a;
            }
            set
            {
                // Unlike the DateTime properties below, this setter has no sentinel check, so
                // assigning int.MinValue stores that number rather than clearing the field.
                this["CarpoolAreaID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the WindowsPrincipal.
        /// </summary>
        [PersistentProperty("WindowsPrincipal", DbType.String, Size = 100, IsIndex = true, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelWindowsPrincipalToolTipText")]
        [UserSelectable(UserSelectableParams.ImportExport)]
        public virtual string WindowsPrincipal
        {
            get
            {
                // A null stored principal reads as an empty string, so SignatureString and other
                // string handling never meet null from this getter.
                object a = this["WindowsPrincipal"];
                if (a == null)
                    return "";    // null value
                else
                    return (string)a;
            }
            set
            {
                this["WindowsPrincipal"] = value;
            }
        }

        /// <summary>
        /// The getter does no null check; casting a null object to byte[] yields null, so a person
        /// with no stored signature returns null here, and IsSignatureValid depends on that.
        /// </summary>
        [PersistentProperty("Signature", DbType.Binary, Size = 1024, Nullable = true, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ForAnyAction)]
        [Configurable(ConfigurableParams.Global | ConfigurableParams.ManualSplit)]
        [SuppressNotify]
        public virtual byte[] Signature
        {
            get
            {
                object a = this["Signature"];
                return (byte[])a;
            }
            set
            {
                this["Signature"] = value;
            }
        }

        /// <summary>
        /// Has no persisted column of its own; it exists only to turn a plain-text password into
        /// the Salt and EncodedPassword pair.
        /// </summary>
        public virtual string StoredPassword
        {
            get
            {
                // Every read returns the same masked text whatever was assigned, so the password
                // cannot be read back through this property.
                return "********";   // The fake password
            }
            set
            {
                // Null or empty input skips hashing and stores a placeholder array in both
                // password fields instead of a hash.
                if (string.IsNullOrEmpty(value))
                {
                    // One array instance is assigned to both EncodedPassword and Salt, so the two
                    // fields share the same reference on this object.
                    byte[] nullArray = new byte[1];
                    Array.Clear(nullArray, 0, 1);
                    this.EncodedPassword = this.Salt = nullArray;
                }
                else
                {
                    // A new salt is made on every assignment before hashing, so setting the same
                    // password twice gives different EncodedPassword bytes; the salt must be set
                    // first because HashPassword reads this.Salt.
                    this.Salt = SHA384PasswordHash.GenerateSalt();
                    this.EncodedPassword = SHA384PasswordHash.HashPassword(value, this.Salt);
                }
            }
        }

        /// <summary>
        /// Persisted under the column name "Password" rather than the property name, limited to 50
        /// bytes and marked internal-only.
        /// </summary>
        [PersistentProperty("Password", DbType.Binary, Size = 50, Nullable = true, IsIndex = false, InternalOnly = true)]
        [SuppressNotify]
        [Configurable(ConfigurableParams.Global | ConfigurableParams.ManualSplit)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ForAnyAction)]
        public virtual byte[] EncodedPassword
        {
            get
            {
                object a = this["EncodedPassword"];
                return (byte[])a;
            }
            set
            {
                this["EncodedPassword"] = value;
            }

        }

        /// <summary>
        /// Stored in the "SALT" column, at most 16 bytes; it must stay paired with the
        /// EncodedPassword that was hashed with it.
        /// </summary>
        [PersistentProperty("SALT", DbType.Binary, Size = 16, Nullable = true, IsIndex = false, InternalOnly = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ForAnyAction)]
        [Configurable(ConfigurableParams.Global | ConfigurableParams.ManualSplit)]
        [SuppressNotify]
        public virtual byte[] Salt
            {
            get
            {
                object a = this["Salt"];
                return (byte[])a;
            }
            set
            {
                this["Salt"] = value;
            }

        }

        /// <summary>
        /// Checks the validity of the signature in the personnel object
        /// </summary>
        /// <returns>True, if signature is valid. False if it isn't</returns>
        public bool IsSignatureValid()
        {
            LanneDex.CrossFire.Common.Shared.ISignature signature = new QuickSignature();
            // Returns false at once when no Signature is stored; otherwise the result is whatever
            // QuickSignature.Rehash reports for the current SignatureString against the stored
            // bytes.
            return signature != null && this.Signature != null && (signature.Rehash(this.SignatureString, this.Signature));
        }

        public string SignatureString
        {
            get
            {
                // The three values are joined with no separator, so changing EmailAddress,
                // WindowsPrincipal or CanHost changes the text handed to Rehash in
                // IsSignatureValid.
                return this.EmailAddress + this.WindowsPrincipal + this.CanHost.ToString();
            }
        }

        /// <summary>
        /// Declared non-nullable with a default of false, yet the getter still maps a missing value
        /// to false, as do the other permission flags below.
        /// </summary>
        [PersistentProperty("ADAPINExempt", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelADAPINExemptToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool ADAPINExempt
        {
            get
            {
                object a = this["ADAPINExempt"];
                if (a == null)
                    return false;
                else
                    return (bool)a;
            }
            set
            {
                this["ADAPINExempt"] = value;
            }
        }

        /// <summary>
        /// The tooltip resource key names a different feature from the property, so searches for
        /// the property name will not find its tooltip text.
        /// </summary>
        [PersistentProperty("CanApproveRequests", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelAccessManagementPortalAsApproverToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool CanApproveRequests
        {
            get
            {
                object a = this["CanApproveRequests"];
                if (a == null)
                    return false;
                else
                    return (bool)a;
            }
            set
            {
                this["CanApproveRequests"] = value;
            }
        }

        [PersistentProperty("CanSubmitRequests", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelCanSubmitRequestsToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool CanSubmitRequests
        {
            get
            {
                object a = this["CanSubmitRequests"];
                if (a == null)
                    return false;
                else
                    return (bool)a;
            }
            set
            {
                this["CanSubmitRequests"] = value;
            }
        }

        [PersistentProperty("EnableForBLE", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelEnableForBLEToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EnableForBLE
        {
            get
            {
                object a = this["EnableForBLE"];
                if (a == null)
                    return false;
                else
                    return (bool)a;
            }
            set
            {
                this["EnableForBLE"] = value;
            }
        }

        [PersistentProperty("EnableMobileAlert", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelEnableMobileAlertToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EnableMobileAlert
        {
            get
            {
                object obj = this["EnableMobileAlert"];
                // Same result as the other Boolean getters with the test reversed: a stored value
                // is unboxed, anything else gives false.
                if (obj != null)
                    return (bool)obj;
                return false;
            }
            set
            {
                this["EnableMobileAlert"] = value;
            }
        }

        [PersistentProperty("EnableMobileKey", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelEnableMobileKeyToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EnableMobileKey
        {
            get
            {
                object obj = this["EnableMobileKey"];
                if (obj != null)
                    return (bool)obj;
                return false;
            }
            set
            {
                this["EnableMobileKey"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CloudRegistrationInitiated.
        /// </summary>
        [PersistentProperty("CloudRegistrationInitiated", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [UserSelectable(UserSelectableParams.Edit)]
        [ToolTipText(typeof(Personnel), "PersonnelCloudRegistrationInitiatedToolTipText")]
        public virtual DateTime CloudRegistrationInitiated
        {
            get
            {
                // A missing date reads as DateTime.MinValue, which the setter below treats as
                // "clear", so reading an empty value and writing it back keeps the field null.
                object a = this["CloudRegistrationInitiated"];
                if (a != null)
                    return (DateTime)a;
                else
                    return DateTime.MinValue;
            }
            set
            {
                // DateTime.MinValue acts as the null sentinel: assigning it calls SetNull instead
                // of storing the date.
                if (value == DateTime.MinValue)
                {
                    SetNull("CloudRegistrationInitiated");
                }
                else
                {
                    this["CloudRegistrationInitiated"] = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the CloudRegistrationCompleted.
        /// </summary>
        [PersistentProperty("CloudRegistrationCompleted", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [UserSelectable(UserSelectableParams.Edit)]
        [ToolTipText(typeof(Personnel), "PersonnelCloudRegistrationCompletedToolTipText")]
        public virtual DateTime CloudRegistrationCompleted
        {
            get
            {
                object a = this["CloudRegistrationCompleted"];
                if (a != null)
                    return (DateTime)a;
                else
                    return DateTime.MinValue;
            }
            set
            {
                // Same sentinel rule as CloudRegistrationInitiated: DateTime.MinValue clears the
                // column rather than storing that date.
                if (value == DateTime.MinValue)
                {
                    SetNull("CloudRegistrationCompleted");
                }
                else
                {
                    this["CloudRegistrationCompleted"] = value;
                }
            }
        }

        [PersistentProperty("RegisterWithCloud", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelRegisterWithCloudToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool RegisterWithCloud
        {
            get
            {
                // The null-coalescing operator boxes false when nothing is stored, so the cast to
                // bool never sees null.
                return (bool)(this["RegisterWithCloud"] ?? false);
            }
            set
            {
                this["RegisterWithCloud"] = value;
            }
        }

        /// <summary>
        /// Unlike the other check-box flags in this file, this one has QuickSearch set to true.
        /// </summary>
        [PersistentProperty("OnWatchList", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelOnWatchListToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool OnWatchList
        {
            get
            {
                object a = this["OnWatchList"];
                if (a == null)
                    return false;
                else
                    return (bool)a;
            }
            set
            {
                this["OnWatchList"] = value;
            }
        }

		#region Additional code

		/// <summary>
		/// Date bounds kept as static fields; they are not readonly, so any code in the class can
		/// reassign them.
		/// </summary>
		private static System.DateTime OUR_DATETIME_MAXVALUE = new System.DateTime(9998, 12, 31);
		private static System.DateTime OUR_DATETIME_MINVALUE = new System.DateTime(1753, 1, 1);
		private static List<object> _staticPersonnelVisitorTypeList = null;
		private static object _objPersonnelTypeSync = null;
		/// <summary>
		/// Property names, including the "*container" entry, kept as a fixed static list of
		/// strings.
		/// </summary>
		private static string[] updateOnlyContainerProperties = new string[] { "LastModifiedTime", "LastModifiedByID", "*container", "LastModAppServerID", "TransactionCount", "PositiveLastModifiedByID", "LastModifiedByTypeName" };

		/// <summary>
		/// Composite format strings; for example, String.Format with "N", 1 and 2 turns this one
		/// into "N_(1-2)".
		/// </summary>
		public static string ImageFormatPortaitDefault = "{0}_({1}-{2})";
		public static string ImageFormatSignatureDefault = "{0} -({1})";
		/// <summary>
		/// The "FromBlank" forms differ from the defaults only by a space before the closing
		/// parenthesis, giving "N_(1-2 )" for the same arguments.
		/// </summary>
		public static string ImageFormatPortraitFromBlank = "{0}_({1}-{2} )";
		public static string ImageFormatSigntureFromBlank = "{0} -({1} )";

		/// <summary>
		/// Static defaults shared by every Personnel instance: one card per person, no extension,
		/// and field auditing and the general PIN both off.
		/// </summary>
		private static int _maxCardsPerPerson = 1;
		private static bool _extendMaxCardsPerPerson = false;
		private static bool _fieldAuditing = false;
		private static bool _useGeneralPIN = false;
		/// <summary>
		/// Executor names are held as full type-name strings rather than type references.
		/// </summary>
		private static string _AssignClearanceVerbName = "LanneDex.NextGen.Client.ClientComponents.Personnel.AddClearanceExecutor";
		private static string _RemoveClearanceVerbName = "LanneDex.NextGen.Client.ClientComponents.Personnel.RemoveClearanceExecutor";

		/// <summary>
		/// A .NET TraceSwitch reads its level from configuration under the name "Personnel" and is
		/// off unless configured there.
		/// </summary>
		internal static TraceSwitch _traceSwitch = new TraceSwitch("Personnel", "Personnel Trace Switch");

		#region IMPORT HELPERS

		/// <summary>
		/// Import helper that sets the primary portrait from base64 encoded image data.
		/// </summary>
		private sealed class PrimaryPortraitImageDataHelperAttribute : LanneDex.CrossFire.Common.DataServiceLayer.Import.ImportHelperPropertyAttribute
		{
			/// <summary>
			/// Registers the helper under the import property name "PrimaryPortraitImageData".
			/// </summary>
			public PrimaryPortraitImageDataHelperAttribute()
				: base("PrimaryPortraitImageData")
			{
			}

			public override Type PropertyType
			{
				get
				{
					// Declares the imported value as raw bytes, although AssignValue still
					// receives it as base64 text.
					return typeof(byte[]);
				}
			}

			public override void AssignValue(LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportContext context, IDataServiceObject targetObject, string value)
			{
				Personnel personnel = targetObject as Personnel;
				// Import targets that are not Personnel are ignored without error.
				if (personnel != null)
				{
					byte[] imageData = null;
					// A blank or whitespace cell leaves the existing portrait unchanged rather
					// than clearing it.
					if (!string.IsNullOrWhiteSpace(value))
					{
						// Convert.FromBase64String throws FormatException on text that is not
						// valid base64, and the exception is not caught here.
						imageData = Convert.FromBase64String(value.ToString());
						personnel.SetPrimaryPortraitImage(imageData);
					}
				}
			}
		}

		/// <summary>
		/// Import helper that sets the primary portrait from an image file.
		/// </summary>
		private sealed class PrimaryPortraitImageFileHelperAttribute : LanneDex.CrossFire.Common.DataServiceLayer.Import.ImportHelperPropertyAttribute
		{
			public PrimaryPortraitImageFileHelperAttribute()
				: base("PrimaryPortraitImageFile")
			{
			}

			public override void AssignValue(LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportContext context, IDataServiceObject targetObject, string value)
			{
				Personnel personnel = targetObject as Personnel;
				// The text value goes unchanged to the string overload of SetPrimaryPortraitImage;
				// blank values and non-Personnel targets are skipped.
				if (personnel != null && !string.IsNullOrWhiteSpace(value))
				{
					personnel.SetPrimaryPortraitImage(value);
				}
			}
		}

		#endregion

		/// <summary>
		/// Value type that bundles one clearance target with its schedule, floor, and optional
		/// activation and expiration times.
		/// </summary>
		private struct CustClearInfo
		{
			private int dsoID;
			private string dsoType;
			private int scheduleID;
			private string floorType;
			private int floorID;
			private DateTime activationDateTime;
			private DateTime expirationDateTime;
			private bool useActivation;
			private bool useExpiration;

			/// <summary>
			/// The two use flags come before the two dates in the parameter list, the reverse of
			/// the field order, so positional arguments must follow this order.
			/// </summary>
			internal CustClearInfo(int dsoid, string dsotype, int scheduleid, string floortype, int floorid, bool useactivation, bool useexpiration, DateTime activation, DateTime expiration)
			{
				dsoID = dsoid;
				dsoType = dsotype;
				scheduleID = scheduleid;
				floorType = floortype;
				floorID = floorid;
				useActivation = useactivation;
				useExpiration = useexpiration;
				activationDateTime = activation;
				expirationDateTime = expiration;
			}
		}

		#endregion
    }
    #endregion
}
