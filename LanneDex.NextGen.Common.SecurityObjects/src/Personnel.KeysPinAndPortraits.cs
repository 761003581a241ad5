/*
 * Extends the Personnel data-service object with key, PIN and portrait members. The key properties
 * turn stored integer IDs into ObjectKey values and back, using 0 for "none" on read and a
 * per-property default when a null key is written. The PIN properties read the raw "PIN" value
 * through the indexer, decode it using the PINLength system variable and encode new values with
 * the object's ObjectID, and the import variant also depends on the DisplayPIN system variable.
 * The remaining members query the shared ClientServerConnection for operator names, object
 * visibility and Images records, and resize or pick primary images.
 */
using System;
using System.Management;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// The Personnel object class
	/// </summary>
	public partial class Personnel :
		DataServiceObject,
		IProcessActionable,
		IImportableEntity,
        IPersonnel
	{
        // Updatable
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.False)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.LogMessage | NoAuditDetailAttributeOptions.UpdateDialog)]
        [PropertyCacheEnabled("PersonnelTypeID")]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "PersonnelPersonnelTypeToolTipText")]
        public ObjectKey PersonnelType
        {
            get
            {
                // Any ID below 1, including 0 and negatives, is reported as a key whose value is 0
                // rather than as a null key.
                if (PersonnelTypeID < 1)
                    return new ObjectKey(typeof(PersonnelType), 0);
                else
                    return new ObjectKey(typeof(PersonnelType), PersonnelTypeID);
            }
            set
            {
                ObjectKey objKey = value;
                // A null key, a null Values array or a null first value all reset the type ID to
                // 1; otherwise the first value is unboxed, which throws InvalidCastException if it
                // is not a boxed Int32.
                if ((null == objKey) || (null == objKey.Values) || (null == objKey.Values[0]))
                    this.PersonnelTypeID = 1;
                else
                    this.PersonnelTypeID = (Int32)objKey.Values[0];
            }
        }

        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Updatable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.LogMessage | NoAuditDetailAttributeOptions.UpdateDialog)]
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "PartitionToolTipText")]
        [Configurable(ConfigurableParams.ExportSchema | ConfigurableParams.ImportXML)]
        public ObjectKey PartitionKey
        {
            get
            {
                // Same read rule as the other key properties: IDs below 1 come back as a Partition
                // key with value 0.
                if (PartitionID < 1)
                    return new ObjectKey(typeof(Partition), 0);
                else
                    return new ObjectKey(typeof(Partition), PartitionID);
            }
            set
            {
                ObjectKey objKey = value;
                // An empty key falls back to the application server's default partition ID rather
                // than to a fixed number, so the result depends on the server this client is
                // connected to.
                if ((null == objKey) || (null == objKey.Values) || (null == objKey.Values[0]))

                    this.PartitionID = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                else
                    this.PartitionID = (Int32)objKey.Values[0];
            }
        }

        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Updatable, MinimumSupportedVersion="1.92.0.0")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.LogMessage | NoAuditDetailAttributeOptions.UpdateDialog)]
        [PropertyCacheEnabled("AreaID")]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "PersonnelAreaKeyToolTipText")]
        [Configurable(ConfigurableParams.ExportSchema)]
        public ObjectKey AreaKey
        {
            get
            {
                // An AreaID below 1 maps to a key of 0, even though the setter never writes 0 for
                // a null key.
                if (AreaID < 1)
                    return new ObjectKey(typeof(Area), 0);
                else
                    return new ObjectKey(typeof(Area), AreaID);
            }
            set
            {
                ObjectKey objKey = value;
                if ((null == objKey) || (null == objKey.Values) || (null == objKey.Values[0]))
                    this.AreaID = 1; //Initialize to Area.EverywhereAreaObjectID
                else
                    this.AreaID = (Int32)objKey.Values[0];
            }
        }
        
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Updatable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.LogMessage | NoAuditDetailAttributeOptions.UpdateDialog)]
        [PropertyCacheEnabled("CarpoolAreaID")]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "PersonnelCarpoolAreaKeyToolTipText")]
        [Configurable(ConfigurableParams.ExportSchema)]
        public ObjectKey CarpoolAreaKey
        {
            get
            {
                // For the carpool area, 0 is the value for "no carpool area", and the setter below
                // writes 0 for a null key.
                if (CarpoolAreaID < 1)
                    return new ObjectKey(typeof(Area), 0);
                else
                    return new ObjectKey(typeof(Area), CarpoolAreaID);
            }
            set
            {
                ObjectKey objKey = value;
                // Unlike AreaKey, a null key clears the carpool area to 0 instead of defaulting it
                // to 1.
                if ((null == objKey) || (null == objKey.Values) || (null == objKey.Values[0]))
                    this.CarpoolAreaID = 0; 
                else
                    this.CarpoolAreaID = (Int32)objKey.Values[0];
            }
        }

		[PropertyCacheEnabled("CheckedInVisitID")]
        [UserSelectable(UserSelectableParams.Updatable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.LogMessage | NoAuditDetailAttributeOptions.UpdateDialog)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		[ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "PersonnelCheckedInVisitKeyToolTipText")]
        [Configurable(ConfigurableParams.ExportSchema)]
		public ObjectKey CheckedInVisitKey
		{
			get
			{
				// Visit IDs below 1 mean the person is not checked into a visit; the key then
				// carries 0.
				if (CheckedInVisitID < 1)
					return new ObjectKey(typeof(Visit), 0);
				else
					return new ObjectKey(typeof(Visit), CheckedInVisitID);
			}
			set
			{
				ObjectKey objKey = value;
				// Clearing the key writes 0, which makes CheckedInVisit below read false.
				if ((null == objKey) || (null == objKey.Values) || (null == objKey.Values[0]))
					CheckedInVisitID = 0;
				else
					CheckedInVisitID = (Int32)objKey.Values[0];
			}
		}

		/// <summary>
		/// Shares the CheckedInVisitID cache entry with CheckedInVisitKey, since both are derived
		/// from that single column.
		/// </summary>
		[PropertyCacheEnabled("CheckedInVisitID")]
		[ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "PersonnelCheckedInVisitToolTipText")]
		[NoAuditDetail( NoAuditDetailAttributeOptions.LogMessage|NoAuditDetailAttributeOptions.UpdateDialog)]
        [UserSelectable(UserSelectableParams.Updatable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        [Configurable(ConfigurableParams.ExportSchema)]
        [CheckedInVisitQueryAdapter()]
        public bool CheckedInVisit
		{
			get
			{
				// Read-only flag: true for any positive visit ID, for example 17 gives true, while
				// 0 or a negative ID gives false.
				return (CheckedInVisitID > 0);
			}
		}
        
		// Integer
		[PropertyCacheEnabled("PIN")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.LogMessage | NoAuditDetailAttributeOptions.UpdateDialog)]
		[Configurable(ConfigurableParams.ImportXML | ConfigurableParams.DisplayInSelectionGrid)]
		public Int32 DecodedPIN
		{
			get
			{
                // Reads the raw stored column through the indexer so that a missing value shows up
                // as null before the typed PIN property is used.
                Object thePIN = this["PIN"];
                if (thePIN == null) return 0;
                // Both a null and a stored 0 return 0 without calling the decoder, so an unset PIN
                // always reads as 0.
                if ((int)thePIN == 0) return 0;
                // PINLength is read on every get with a default of 4 and stored in _pinLength
                // before it is passed to the decoder.
                _pinLength = CCureSystemVariables.GetSystemVariableInt("Personnel", "PINLength", 4, false);
				return SecurityObjectUtilities.decodePIN(0, this.PIN, _pinLength, true);
			}
			set
			{
				// The current ObjectID is passed to the encoder, so the stored value depends on
				// which object ID is assigned when the setter runs.
				int encPIN = SecurityObjectUtilities.encodePIN(value, this.ObjectID, true);
				this.PIN = encPIN;
			}
		}

		[PropertyCacheEnabled("PIN")]
		[UserSelectable(UserSelectableParams.Updatable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.LogMessage | NoAuditDetailAttributeOptions.UpdateDialog)]
		[Configurable(ConfigurableParams.ExportSchema | ConfigurableParams.ImportXML|ConfigurableParams.DisplayInSelectionGrid)]
		[ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "PersonnelImportedDecodedPINToolTipText")]
        
		/// <summary>
		/// System Variable bound property, used when importing personnel data, the XML will contain the decoded PIN which then gets encoded on import.
		/// </summary>
		public Int32 ImportedDecodedPIN
		{
			get
			{
                // On the master application server, DisplayPIN is read for this record's
                // AppServerID; elsewhere it is read without a server argument. In both cases the
                // default is false.
                if(TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    _displayPIN = CCureSystemVariables.GetSystemVariableBool("Personnel", "DisplayPIN", false, AppServerID);
                else
                    _displayPIN = CCureSystemVariables.GetSystemVariableBool("Personnel", "DisplayPIN", false);


				// When DisplayPIN is off, the getter returns -1 instead of the decoded PIN, so
				// exports do not carry the real value.
				if (!_displayPIN) return -1;

				//get the pin
				Object thePIN = this["PIN"];

				// After the DisplayPIN check, a null or zero stored PIN reads as 0, as in
				// DecodedPIN.
				if (thePIN == null) return 0;
				if ((int)thePIN == 0) return 0;

                _pinLength = CCureSystemVariables.GetSystemVariableInt("Personnel", "PINLength", 4);
				return SecurityObjectUtilities.decodePIN(0, this.PIN, _pinLength, true);
			}
			set
            {
                // The setter repeats the DisplayPIN lookup so that import follows the same rule as
                // export.
                if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    _displayPIN = CCureSystemVariables.GetSystemVariableBool("Personnel", "DisplayPIN", false, AppServerID);
                else
                    _displayPIN = CCureSystemVariables.GetSystemVariableBool("Personnel", "DisplayPIN", false);

                // With DisplayPIN off, an imported value is ignored and the stored PIN stays
                // unchanged; no error is raised.
                if (_displayPIN)
                {
                    int encPIN = SecurityObjectUtilities.encodePIN(value, this.ObjectID, true);
                    this.PIN = encPIN;
                }
			}
		}

        #region Personnel Object State Properties
        /// <summary>
        /// gets or sets the <see cref="ObjectState"/> for the state of a Personnel
        /// </summary>
        public ObjectState PersonnelObjectState
        {
            get
            {
                // Plain field-backed state with no validation or side effects on set.
                return this._personnelObjectState;
            }
            set
            {
                this._personnelObjectState = value;
            }

        }
        #endregion

        #region LastModifiedBy Operator Name Method
        /// <summary>
        /// Gets the LastModifiedBy Operator's Name.
        /// If the LastModifiedBy is personnel object, the personnel object's name is returned.
        /// If the lastmodified by does not have privilege, "No Privilege" is returned.
        /// </summary>
        /// <returns></returns>
        public string GetLastModifiedByOperatorName()
        {
            // Starts with the NoPrivilege resource text so that every path without a readable name
            // returns it.
            string operatorName = Properties.Resources.NoPrivilege;
            DataServiceCollection operatorNameCollection = null;
            // Non-negative IDs are looked up as Operator objects, and only the Name column is
            // fetched.
            if (this.LastModifiedByID >= 0)
            {
                operatorNameCollection = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.Objects.Operator), "ObjectID = ?", new object[] { this.LastModifiedByID }, new string[] { "Name" }) as DataServiceCollection;
            }
            else if (this.LastModifiedByID != int.MinValue)
            {
                operatorNameCollection = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "ObjectID = ?", new object[] { -this.LastModifiedByID }, new string[] { "Name" }) as DataServiceCollection;
            }
            if (operatorNameCollection != null)
            {
                try
                {
                    DataTable operatorNameTable = operatorNameCollection.DataTable;
                    // Only the first matching row is used; an empty result leaves the NoPrivilege
                    // text in place.
                    if (operatorNameTable.Rows != null && operatorNameTable.Rows.Count > 0)
                    {
                        DataRow operatorNameRow = operatorNameTable.Rows[0];
                        object name = operatorNameRow["Name"];
                        // A DBNull name keeps the NoPrivilege text, but the bracketing below is
                        // still applied to it for personnel IDs.
                        if(name != DBNull.Value)
                            operatorName = (string)name;
                        // Wraps personnel names in square brackets, for example "[Name]", which
                        // sets them apart from operator names in the returned string.
                        if (this.LastModifiedByID < 0)
                            operatorName = "[" + operatorName + "]";
                    }
                }
                catch
                {
                    // Any exception while reading the table falls back to NoPrivilege. Because the
                    // catch handles every exception, the Dispose call below still runs.
                    operatorName = Properties.Resources.NoPrivilege;
                }
                operatorNameCollection.Dispose();
            }
            return operatorName;
        }

        /// <summary>
        /// Gets the object if operator has the privilages to read it.
        /// </summary>
        /// <param name="theType"><see cref="Type"/> for the object</param>
        /// <param name="objectID"><see cref="System.Int32"/> for ObjectID</param>
        /// <param name="isDeleted"><see cref="bool"/> is it deleted</param>
        /// <returns>
        /// <see cref="IDataServiceObject"/> if operator has read permissions. <br></br>
        /// <see langword="null"/> if operator has no read access to the object, but has with-in common partition.<br></br>
        /// Sets the <paramref name="isDeleted"/> to treu if the object is deleted. In this case, retuned object will be <see langword="null"/>. <br></br>
        /// </returns>
        private IDataServiceObject GetObjectIfCan(Type theType, int objectID, out bool isDeleted)
        {
            IDataServiceObject retVal = null;
            int dsCount = 0;
            isDeleted = false;
            // The first query reads with ReadWithoutRights and keeps only the row count; the
            // collection is disposed before any object is loaded.
            using (IDataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(theType, "ObjectID = ?", new object[] { objectID }, null, CollectionOptions.ReadWithoutRights) as DataServiceCollection)
            {
                if (dsc != null)
                    dsCount = dsc.Count;
            }

            // Only exactly one match leads to loading the full object; zero or several matches go
            // to the deleted check and the method returns null.
            if (dsCount == 1)
            {
                ObjectKey opKey = new ObjectKey(theType, objectID);
                // The result can still be null if FindObject returns null or an object that is not
                // an IDataServiceObject.
                retVal = ClientServerConnection.Instance.FindObject(opKey, false) as IDataServiceObject;
            }
            else
            {
                // read failed find the operator read without rights to find if its deleted
                using (IDataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(theType, "ObjectID = ?", new object[] { objectID }, null, CollectionOptions.ReadWithoutRights | CollectionOptions.ReadWithMultiplePartition) as DataServiceCollection)
                {
                    isDeleted = false;
                    if (dsc != null)
                    {
                        // isDeleted is set only when this wider query returns zero rows; a null
                        // collection leaves it false.
                        if (dsc.Count == 0)
                            isDeleted = true;
                    }
                }
            }
            return retVal;
        }
        #endregion

		[PropertyCacheEnabled("ObjectID")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.LogMessage | NoAuditDetailAttributeOptions.UpdateDialog)]
		[Configurable(ConfigurableParams.ImportXML| ConfigurableParams.DisplayInSelectionGrid)]
		public Byte[] PrimaryPortraitFullImage
		{
			get
			{
				// Returns null when the person has no primary portrait.
				Byte[] ret = null;
				string filter = "ParentID = ? and ParentClassType = ? and Primary = ? and ImageType = ?";
				// Matches on the fully qualified class name string along with this ObjectID,
				// Primary = true and the Portrait image type.
				object[] values = new object[] { ObjectID, "LanneDex.NextGen.Common.SecurityObjects.Personnel", true, (int)ImageType.Portrait };
				IImages img = ClientServerConnection.Instance.FindObject(typeof(Images), filter, values, false) as IImages;
				if (img != null)
				{
					ret = img.Image;
					// Only the byte array is kept; the Images object is disposed before the getter
					// returns.
					img.Dispose();
				}
				return ret;
			}
		}

		[PropertyCacheEnabled("ObjectID")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.LogMessage | NoAuditDetailAttributeOptions.UpdateDialog)]
		[Configurable(ConfigurableParams.ImportXML | ConfigurableParams.DisplayInSelectionGrid)]
		public Byte[] PrimaryPortraitThumbnailImage
		{
			get
			{
				Byte[] ret = null;
				string filter = "ParentID = ? and ParentClassType = ? and Primary = ? and ImageType = ?";
				object[] values = new object[] { ObjectID, "LanneDex.NextGen.Common.SecurityObjects.Personnel", true, (int)ImageType.Portrait };
				string fields = "Thumbnail";
				// Splitting the single name "Thumbnail" gives a one-element field list, so only
				// that column is fetched.
				string[] fieldNames = fields.Split(new char[] { ',' });

				DataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(typeof(Images), filter, values, fieldNames) as DataServiceCollection;
				if ((dsc != null) && (dsc.Count > 0))
				{
					DataTable dt = dsc.DataTable;
					// Only the first matching row is read when more than one primary portrait
					// matches.
					DataRow r = dt.Rows[0];

					// If the row holds a thumbnail, then return it
					object img = r["Thumbnail"];
					// A row with a DBNull thumbnail returns null, the same as having no row at
					// all.
					if (img != DBNull.Value)
					{
						ret = (Byte[])img;
					}
				}
				return ret;
			}
		}

		public bool ThumbnailCallback()
		{
			// Always returns false and reads no state.
			return false;
		}

		public Byte[] GetFixedSizeImage(IImages imageObject, int height, int width)
		{
			Byte[] ret = null;
			// A null Image byte array returns null without decoding anything.
			if (imageObject.Image != null)
			{
				using (MemoryStream sourceStream = new MemoryStream(imageObject.Image))
				using (System.Drawing.Image sourceImage = System.Drawing.Image.FromStream(sourceStream))
				using (System.Drawing.Image fixedImage = LanneDex.CrossFire.Common.Shared.Utilities.FixedSize(sourceImage, height, width, AnchorStyles.None))
				using (MemoryStream targetStream = new MemoryStream())
				{
					// The output is always JPEG, whatever the format of the source bytes.
					fixedImage.Save(targetStream, ImageFormat.Jpeg);
					ret = targetStream.ToArray();
				}
			}
			return ret;
		}

		public string GetPrimaryImageName(ImageType imType)
		{
			string imageName = string.Empty;
			// Walks the child objects of the base Container and checks only those that are Images.
			foreach (object child in base.Container)
			{
				Images image = child as Images;
				// Skips images marked for deletion, so pending removals are not reported as
				// primary.
				if ((image != null) && !image.MarkForDeletion && (image.ImageType == imType) && image.Primary)
				{
					// There is no break, so if several children match, the last one's name is
					// returned; with no match the result is string.Empty.
					imageName = image.Name;
				}
			}
			return imageName;
		}
	}

}
