/*
 * Defines a persisted check-in site record whose fields sit in an indexed property store, with
 * each accessor mapping a missing value to a type default. Its children are images, visit-site
 * pairs and customer strings. LoadContainer pulls the pairs and images into the shared Container
 * when Initialize is asked to load aggregates. CopyTo clones the fields and the string and pair
 * children into a new object, Delete flags those same two child kinds, and Validate enforces the
 * rules for new sites before they are saved. Default kiosk messages come from localized resources
 * keyed by the CustomMessage names, and MakeResourceID maps those names back to numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using DbType = System.Data.DbType;

namespace LanneDex.NextGen.Common.SecurityObjects
{
  /// <summary>
  /// The three child collections are linked by column pairs. Images match this object's ClassType
  /// and ObjectID against ParentClassType and ParentID. Visit-site pairs match ObjectID against
  /// CheckInSiteID. Customer strings match against the owner columns. LoadContainer repeats the
  /// first two of these filters by hand when it fills the Container.
  /// </summary>
  [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Images", "ClassType,ObjectID", "ParentClassType,ParentID", 31, ChildOrder = 1)]
  [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.CheckInSiteVisitSitePair", "ObjectID", "CheckInSiteID", 32, ChildOrder = 2)]
  [ChildCollection("LanneDex.CrossFire.Common.Objects.CustomerStrings", "ClassType,ObjectID", "OwnerClassType,OwnerObjectID", 33, ChildOrder = 3)]
  [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
  [LookUpID(typeof(Images), "ImageKey", "ImageID", "ObjectID", "Name")]
  [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Documents), "DocumentKey", "DocumentID", "ObjectID", "Name")]
  [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Remote, ExistOnMAS = false, IsGroupable = false)]
  [DefaultSelectionColumns("Logo,Name,Description")]
  [Guid("77B11141-19CE-413A-8857-25018E8D903B")]
  [PersistentClass("CheckInSite", false)]
  [ClassDescription(typeof(CheckInSite), "CheckInSiteDescription")]
  [UserSelectable(UserSelectableParams.UsedForFiltering)]
  [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
  [CLSCompliant(false)]
  public class CheckInSite : CustomerStringsOwner, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, ICheckInSite, IObject, IDataServiceObject
  {
    #region Data Members
    /// <summary>
    /// Cache for the logo image, filled on the first read of Logo that finds an image; a failed
    /// lookup leaves it null, so the next read queries again.
    /// </summary>
    private Images _imageLogo;
    /// <summary>
    /// Serialized with the object; LoadContainer reads it to decide whether the child queries still
    /// need to run.
    /// </summary>
    [DataMember]
    private bool _containerLoaded = false;
    #endregion

    #region Constructor

    public CheckInSite()
    {
    }

    #endregion

    #region Get Default Message

    /// <summary>
    /// The values are explicitly numbered from 1, so Welcome is 1, VisitNotFound 2,
    /// SelfCheckinCompleted 3 and RegistrationCompleted 4; MakeResourceID returns these same
    /// numbers.
    /// </summary>
    public enum CustomMessage
    {
      WelcomeMessageDefaultValue = 1,
      VisitNotFoundMessageDefaultValue,
      SelfCheckinCompletedMessageDefaultValue,
      RegistrationCompletedMessageDefaultValue,
    }

    /// <summary>
    /// Looks up the translated text whose resource key is the enum member's name, for example
    /// "WelcomeMessageDefaultValue". When no culture is passed, the current thread's UI culture is
    /// used. The thread culture is only read here, never changed.
    /// </summary>
    public static string GetDefaultMessage(CustomMessage resourceID, System.Globalization.CultureInfo culture = null)
    {
      var cultureBackup = System.Threading.Thread.CurrentThread.CurrentUICulture;
      culture = culture ?? cultureBackup;
      return CrossFire.Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(typeof(CheckInSite), resourceID.ToString(), culture);
    }

    #endregion

    #region Properties
    /// <summary>
    /// Gets or sets the PartitionKey.
    /// </summary>
    /// <value>The PartitionKey.</value>
    [ToolTipText(typeof(CheckInSite), "CheckInSitePartitionToolTipText")]
    [PropertyCacheEnabled("PartitionID")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndDelete | NoAuditDetailAttributeOptions.Modify)]
    [UserSelectable(UserSelectableParams.ReadOnly | UserSelectableParams.ReportFormat)]
    [Configurable(ConfigurableParams.DirectAssociation | ConfigurableParams.ConfigurationKey | ConfigurableParams.ConfigurationValue)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
    public LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey
    {
			get
			{
				// An unset PartitionID reads as int.MinValue, so both unset and non-positive IDs
				// produce a partition key with value 0.
				if (PartitionID < 1)
				{
          return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), 0);
				}
				else
				{
          return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), this.PartitionID);
				}
			}
			set
			{
        // A null key, null Values array or null first value all fall back to the application
        // server's default partition.
        if (value == null || value.Values == null || value.Values[0] == null)
				{
					// needed for reconstructing the object from insert replay
					PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else
				{
					// The first key value must be a boxed int; any other type makes the unboxing
					// cast throw.
					PartitionID = (int)value.Values[0];
				}
			}
		}

    /// <summary>
    /// Gets the Logo of the Check-In site if available.
    /// </summary>
    /// <value>The thumbnail of the logo image if available, otherwise null.</value>
    [ToolTipText(typeof(AccessRequestSite), "AccessRequestSiteLogoToolTipText")]
    [UserSelectable(UserSelectableParams.ReadOnly)]
    [PropertyCacheEnabled("ObjectID,ImageID")]
    [Configurable(ConfigurableParams.DirectAssociation)]
    [DynamicView(typeof(AccessRequestSite), DynamicViewColumnType.DynamicViewRow)]
    public byte[] Logo
    {
      get
      {
        // Logo loads the image once per cached instance. A positive ImageID is looked up directly.
        // Otherwise the first image whose parent is this object's runtime type name and ObjectID
        // is used, the same link the Images child collection declares.
        if (_imageLogo == null)
        {
          if (this.ImageID > 0)
          {
            _imageLogo = DataUtilities.Downcast<Images>(ClientServerConnection.Instance.FindObject(typeof(Images), ImageID, false));
          }
          else
          {
            _imageLogo = DataUtilities.Downcast<Images>(ClientServerConnection.Instance.FindObject(typeof(Images), "ParentClassType=? and ParentID=?", new object[] { this.GetType().FullName, this.ObjectID }, false));
          }
        }
        // Only the thumbnail is exposed, never the full image; null means no image was found by
        // either route.
        return _imageLogo == null ? null : _imageLogo.Thumbnail;
      }
    }
    #endregion Properties

    /// <summary>
    /// Fills the shared Container with this site's visit-site pairs and then its images, each found
    /// by a filter on this object's ID. Customer strings are not loaded here.
    /// </summary>
    private void LoadContainer()
    {
      // An ObjectID of 0 has no stored children to query, so nothing is loaded.
      if (this.ObjectID == 0)
        return;

      if (!_containerLoaded)
      {
        string filter = "CheckInSiteID = ?";
        object[] fParams = new object[] { this.ObjectID };

        // The returned collection is copied into the Container before the using block disposes it;
        // only the copied array outlives the block.
        using (var c = ClientServerConnection.Instance.FindCollection(typeof(CheckInSiteVisitSitePair), filter, fParams) as IDataServiceCollection)
        {
          this.Container.AddRange(c.ToArray());
        }

        filter = "ParentClassType=? and ParentID=?";
        // The parent type is the runtime type's full name, so an instance of a subclass would look
        // for images stored under the subclass name.
        fParams = new object[] { this.GetType().FullName, this.ObjectID };

        using (var c = ClientServerConnection.Instance.FindCollection(typeof(Images), filter, fParams) as IDataServiceCollection)
        {
          this.Container.AddRange(c.ToArray());
        }
      }
    }

    #region CopyTo

    /// <summary>
    /// Copies only into an object whose State is New, so an existing record never gets duplicate
    /// children. newObject must implement ICheckInSite. The kiosk settings are assigned field by
    /// field and the child objects are cloned, then base.CopyTo runs in every case.
    /// </summary>
    public override void CopyTo(IDataServiceObject newObject)
    {
      ICheckInSite c = newObject as ICheckInSite;
      if (c.State == ObjectState.New)
      {
        //because our copyto doesn't handle container objects
        c.Description = this.Description;
        c.AllowSelfCheckinAtKiosk = this.AllowSelfCheckinAtKiosk;
        c.DocumentID = this.DocumentID;
        c.ImageID = this.ImageID;
        c.KioskFriendlyName = this.KioskFriendlyName;
        c.KioskFriendlyDescription = this.KioskFriendlyDescription;
        c.TakePortrait = this.TakePortrait;
        c.AcceptUnregisteredVisitors = this.AcceptUnregisteredVisitors;
        c.WelcomeMessage = this.WelcomeMessage;
        c.SelfCheckinCompletedMessage = this.SelfCheckinCompletedMessage;
        c.VisitNotFoundMessage = this.VisitNotFoundMessage;
        c.RegistrationCompletedMessage = this.RegistrationCompletedMessage;
        c.IdentifyByEmail = this.IdentifyByEmail;
        c.IdentifyByName = this.IdentifyByName;

        // Each customer string and visit-site pair gets a fresh object from the connection,
        // receives the source child's values through its own CopyTo, and is added to the target's
        // Container, so the copy never shares child instances with the source. Images are not
        // cloned; the copy refers to the same image through ImageID.
        foreach (DataServiceObject o in Container)
        {
          if (o is CustomerStrings)
          {
            var referenceObject = o as CustomerStrings;
            var container = ClientServerConnection.Instance.CreateObject(typeof(CustomerStrings)) as CustomerStrings;
            // If the connection returns no object of the requested type, that child is skipped and
            // nothing is thrown.
            if (container != null)
            {
              referenceObject.CopyTo(container);
              c.Container.Add(container);
            }
          }

          if (o is CheckInSiteVisitSitePair)
          {
            var referenceObject = o as CheckInSiteVisitSitePair;
            var container = ClientServerConnection.Instance.CreateObject(typeof(CheckInSiteVisitSitePair)) as CheckInSiteVisitSitePair;
            if (container != null)
            {
              referenceObject.CopyTo(container);
              c.Container.Add(container);
            }
          }
        }
      }

      base.CopyTo(newObject);
    }

    #endregion CopyTo

    #region Delete

    /// <summary>
    /// Flags visit-site pairs and customer strings so they are deleted along with the site. Images
    /// in the Container are left unflagged.
    /// </summary>
    protected override void Delete()
    {
      foreach (DataServiceObject o in Container)
      {
        if (o is CheckInSiteVisitSitePair)
        {
          o.MarkForDeletion = true;
        }
        if (o is CustomerStrings)
        {
          o.MarkForDeletion = true;
        }
      }
    }
    #endregion Delete

    #region Initialize

    /// <summary>
    /// The base initialization runs first, so the Container is loaded only after it. When
    /// loadAggregateCollection is false, the children stay unloaded until something else fetches
    /// them.
    /// </summary>
    protected override void Initialize(bool loadAggregateCollection)
    {
      base.Initialize(loadAggregateCollection);

      // load the aggregate collection when requested
      // (i.e. when reconstructing the object from insert replay).
      bool containerNeedsLoading = loadAggregateCollection;
      if (containerNeedsLoading)
      {
        LoadContainer();
      }
    }
    #endregion Initialize

    #region Validate

    /// <summary>
    /// Applies only to objects in the New state; saving an existing object skips every check here.
    /// </summary>
    protected override void Validate()
    {
      if (this.State == ObjectState.New)
      {
        // A new site that already points at an image by ImageID drops every image held in its
        // Container, so only the referenced image is kept. These flags are set before the checks
        // below, so they remain set even if a check then throws.
        if (this.ImageID > 0)
        {
          Images[] images = Container.OfType<Images>().ToArray();
          foreach (Images image in images)
          {
            image.MarkForDeletion = true;
          }
        }
      }

      // Validation
      if (this.State == ObjectState.New)
      {
        if (!this.Template)
        {
          // A non-template site must have at least one visit-site pair in its Container when
          // created. Template sites may have none.
          var siteVisitSites = this.Container.OfType<CheckInSiteVisitSitePair>().ToArray();
          if (siteVisitSites != null && siteVisitSites.Count() == 0)
          {
            DataServiceException ex = new DataServiceException("MustHave1VisitSiteForNonTemplateCheckinSite", typeof(CheckInSite));
            ex.ReasonCode = DataServiceLayerExceptionCode.DataConstraintFailure;
            throw ex;
          }
        }

        // At least one way of identifying visitors must be on. A value that was never set reads as
        // false, so a new object with neither flag assigned fails this check.
        if (!this.IdentifyByName && !this.IdentifyByEmail)
        {
          DataServiceException ex = new DataServiceException("IdentifyByNameAndIdentifyByEmailCannotBothBeFalse", typeof(CheckInSite));
          ex.ReasonCode = DataServiceLayerExceptionCode.DataConstraintFailure;
          throw ex;
        }
      }
    }
    #endregion Validate

    #region ObjectAuditInfo

    protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
    {
      // The lookup substitution may replace args through the ref parameter, and the base call then
      // builds its audit data from the substituted array; swapping the two calls would audit the
      // raw values.
      AuditLogExtensions.SubstituteLookupAuditInfo(this, messageType, ref args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
      return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
    }
    #endregion ObjectAuditInfo

    #region Methods

    /// <summary>
    /// Get the string representation of this object
    /// </summary>
    /// <returns>The name of the object</returns>
    public override string ToString()
    {
      // Returns an empty string when no name has been stored, because the Name getter maps null to
      // "".
      return Name;
    }

    /// <summary>
    /// Turns a CustomMessage member name back into its number, for example
    /// "VisitNotFoundMessageDefaultValue" becomes 2.
    /// </summary>
    protected override int MakeResourceID(string resourceID)
    {
      int result = 0;

      // Enum.Parse is case-sensitive and throws on a name that isn't a member. A numeric string
      // such as "7" parses without error but matches no case, so it reaches the default branch and
      // yields 0.
      CustomMessage resourceCustomMessage = (CustomMessage)Enum.Parse(typeof(CustomMessage), resourceID);    
      switch (resourceCustomMessage)
      {
        case CustomMessage.WelcomeMessageDefaultValue:
          result = 1;
          break;
        case CustomMessage.VisitNotFoundMessageDefaultValue:
          result = 2;
          break;
        case CustomMessage.SelfCheckinCompletedMessageDefaultValue:
          result = 3;
          break;
        case CustomMessage.RegistrationCompletedMessageDefaultValue:
          result = 4;
          break;
        default:
          result = 0;
          break;
      }

      return result;
    }

    #endregion Methods

    #region Data Elements

    /// <summary>
    /// Gets or sets the object's ID. (AutoGenerate)
    /// </summary>
    /// <value>The object's ID.</value>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteObjectIDToolTipText")]
    [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
    [UserSelectable(UserSelectableParams.Mandatory)]
    [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
    public override int ObjectID
    {
      get
      {
        object value = this["ObjectID"];
        // An ID that hasn't been generated yet reads as int.MinValue, not 0, which is the value
        // LoadContainer checks for.
        return value == null ? int.MinValue : (int)value;
      }

    }

    /// <summary>
    /// Name
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteNameToolTipText")]
    [PersistentProperty("Name", DbType.String, Size = 100, IsIndex = true)]
    [UserSelectable(UserSelectableParams.UsedForFiltering)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
    public virtual string Name
    {
      get
      {
        object value = this["Name"];
        return value == null ? "" : (string)value;
      }
      set
      {
        this["Name"] = value;
      }
    }


    /// <summary>
    /// Description
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteDescriptionToolTipText")]
    [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
    [UserSelectable(UserSelectableParams.Plain | UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
    public virtual string Description
    {
      get
      {
        object value = this["Description"];
        return value == null ? "" : (string)value;
      }
      set { this["Description"] = value; }
    }

    /// <summary>
    /// A unique identifier for the object.
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteGUIDToolTipText")]
    [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
    public virtual Guid GUID
    {
      get
      {
        object value = this["GUID"];
        return value == null ? new Guid("00000000000000000000000000000000") : (Guid)value;
      }
      set { this["GUID"] = value; }
    }

    /// <summary>
    /// The iD of the partition to which this object belongs.
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSitePartitionIDToolTipText")]
    [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true)]
    [UserSelectable(UserSelectableParams.Mandatory | UserSelectableParams.ReportFormat)]
    [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
    [Configurable(ConfigurableParams.DirectAssociation)]
    public virtual int PartitionID
    {
      get
      {
        object value = this["PartitionID"];
        // An unset partition reads as int.MinValue, which PartitionKey turns into a key of 0.
        return value == null ? int.MinValue : (int)value;
      }
      set { this["PartitionID"] = value; }
    }

    /// <summary>
    /// Template
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteTemplateToolTipText")]
    [PersistentProperty("Template", DbType.Boolean, DefaultValue = false, Nullable = false, IsIndex = false)]
    [UserSelectable(UserSelectableParams.Plain | UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
    public virtual bool Template
    {
      get
      {
        object value = this["Template"];
        // The persisted default is false, and an unset value also reads as false, so unsaved
        // objects count as non-templates in Validate.
        return value == null ? false : (bool)value;
      }
      set { this["Template"] = value; }
    }

    /// <summary>
    /// Protected
    /// </summary>
    /// <remarks>true if the object is protected, otherwise false</remarks>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteProtectedToolTipText")]
    [PersistentProperty("Protected", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = 0)]
    [UserSelectable(UserSelectableParams.Mandatory)]
    public virtual bool Protected
    {
      get
      {
        object value = this["Protected"];
        return value == null ? false : (bool)value;
      }
      set { this["Protected"] = value; }
    }

    /// <summary>
    /// Operator that last updated this row
    /// </summary>
    /// <remarks>Ref. Operator table for full list of columns</remarks>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteLastModifiedByIDToolTipText")]
    [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
    [UserSelectable(UserSelectableParams.Mandatory)]
    [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
    [Configurable(ConfigurableParams.DirectAssociation)]
    public virtual int LastModifiedByID
    {
      get
      {
        object value = this["LastModifiedByID"];
        // An unset value reads as int.MinValue, not 0.
        return value == null ? int.MinValue : (int)value;
      }
      set { this["LastModifiedByID"] = value; }
    }


    /// <summary>
    /// Last time this object was modified
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteLastModifiedTimeToolTipText")]
    [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = System.DateTimeKind.Utc)]
    [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndDelete | NoAuditDetailAttributeOptions.Modify)]
    [UserSelectable(UserSelectableParams.Plain | UserSelectableParams.ReportFormat)]
    public virtual System.DateTime LastModifiedTime
    {
      get
      {
        object value = this["LastModifiedTime"];
        // An unset time reads as PlatformValues.MinDate.
        return value == null ? PlatformValues.MinDate : (DateTime)value;
      }
      set
      {
        // Every stored value is converted to UTC to match the column's declared UTC kind; a value
        // of Unspecified kind is treated as local time by ToUniversalTime.
        value = value.ToUniversalTime();
        this["LastModifiedTime"] = value;
      }
    }

    /// <summary>
    /// ID of the image used as the logo of this Check-In site
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteImageIDToolTipText")]
    [PersistentProperty("ImageID", DbType.Int32, Nullable = true, IsIndex = false)]
    [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
    [Configurable(ConfigurableParams.DirectAssociation)]
    public virtual int ImageID
    {
      get
      {
        object value = this["ImageID"];
        // An unset value reads as 0, but a value that was set to 0 or less reads back as
        // int.MinValue. Both fail the ImageID > 0 tests in Logo and Validate.
        return value == null ? 0 : (int)value;
      }
      // Any non-positive ID is stored as int.MinValue. For example, setting -5 or 0 stores
      // int.MinValue, and the getter then returns int.MinValue.
      set { this["ImageID"] = value <= 0 ? int.MinValue : value; }
    }

    /// <summary>
    /// KioskFriendlyName
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "KioskFriendlyNameToolTipText")]
    [PersistentProperty("KioskFriendlyName", DbType.String, Nullable = true, Size = 100, IsIndex = false, DefaultValue = "")]
    [UserSelectable(UserSelectableParams.Mandatory)]
    [Configurable(ConfigurableParams.Modify | ConfigurableParams.Add | ConfigurableParams.Delete | ConfigurableParams.CodeModule | ConfigurableParams.OCXModule)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    public virtual string KioskFriendlyName
    {
      get
      {
        object value = this["KioskFriendlyName"];
        return value == null ? "" : (string)value;
      }
      set { this["KioskFriendlyName"] = value; }
    }

    /// <summary>
    /// KioskFriendlyDescription
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "KioskFriendlyDescriptionToolTipText")]
    [PersistentProperty("KioskFriendlyDescription", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
    [UserSelectable(UserSelectableParams.Mandatory)]
    [Configurable(ConfigurableParams.Modify | ConfigurableParams.Add | ConfigurableParams.Delete | ConfigurableParams.CodeModule | ConfigurableParams.OCXModule)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    public virtual string KioskFriendlyDescription
    {
      get
      {
        object value = this["KioskFriendlyDescription"];
        return value == null ? "" : (string)value;
      }
      set { this["KioskFriendlyDescription"] = value; }
    }

    /// <summary>
    /// ID of the document associated with this Check-In site
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteDocumentIDToolTipText")]
    [PersistentProperty("DocumentID", DbType.Int32, Nullable = true, PrimaryKey = false, IsIndex = true)]
    [Configurable(ConfigurableParams.DirectAssociation)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    [ControlIntegerRangeValidation(1, int.MaxValue)]
    public virtual int DocumentID
    {
      get
      {
        object value = this["DocumentID"];
        // An unset document reads as int.MinValue, which is outside the range of 1 to int.MaxValue
        // that the validation attribute declares.
        return value == null ? int.MinValue : (int)value;
      }
      set { this["DocumentID"] = value; }
    }

    /// <summary>
    /// TakePortrait
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteTakePortraitToolTipText")]
    [PersistentProperty("TakePortrait", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
    [UserSelectable(UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
    public virtual bool TakePortrait
    {
      get
      {
        object value = this["TakePortrait"];
        return value == null ? false : (bool)value;
      }
      set { this["TakePortrait"] = value; }
    }

    /// <summary>
    /// AllowSelfCheckinAtKiosk
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteAllowSelfCheckinAtKioskToolTipText")]
    [PersistentProperty("AllowSelfCheckinAtKiosk", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
    [UserSelectable(UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
    public virtual bool AllowSelfCheckinAtKiosk
    {
      get
      {
        object value = this["AllowSelfCheckinAtKiosk"];
        return value == null ? false : (bool)value;
      }
      set { this["AllowSelfCheckinAtKiosk"] = value; }
    }

    /// <summary>
    /// IdentifyByName
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteIdentifyByNameToolTipText")]
    [PersistentProperty("IdentifyByName", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = true)]
    [UserSelectable(UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
    public virtual bool IdentifyByName
    {
      get
      {
        object value = this["IdentifyByName"];
        // The persisted default is true, but an unset value reads as false here. That matters for
        // the identification check in Validate.
        return value == null ? false : (bool)value;
      }
      set { this["IdentifyByName"] = value; }
    }

    /// <summary>
    /// IdentifyByEmail
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteIdentifyByEmailToolTipText")]
    [PersistentProperty("IdentifyByEmail", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
    [UserSelectable(UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
    public virtual bool IdentifyByEmail
    {
      get
      {
        object value = this["IdentifyByEmail"];
        // An unset value reads as false, so this flag alone never satisfies the identification
        // check unless it has been explicitly assigned.
        return value == null ? false : (bool)value;
      }
      set { this["IdentifyByEmail"] = value; }
    }

    /// <summary>
    /// Custom welcome message
    /// </summary>
    [ToolTipText(typeof(Visit), "CheckInSiteWelcomeMessageToolTipText")]
    [PersistentProperty("WelcomeMessage", DbType.String, Nullable = true, Size = 32767, IsIndex = true)]
    [UserSelectable(UserSelectableParams.Plain | UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    public virtual string WelcomeMessage
    {
      get
      {
        object value = this["WelcomeMessage"];
        // An unset message reads as an empty string, never as the translated text from
        // GetDefaultMessage.
        return value == null ? string.Empty : (string)value;
      }
      set { this["WelcomeMessage"] = value; }
    }

    /// <summary>
    /// Custom message sent to visitors when a Visit cannot be found.
    /// </summary>
    [ToolTipText(typeof(Visit), "CheckInSiteVisitNotFoundMessageToolTipText")]
    [PersistentProperty("VisitNotFoundMessage", DbType.String, Nullable = true, Size = 32767, IsIndex = true)]
    [UserSelectable(UserSelectableParams.Plain | UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    public virtual string VisitNotFoundMessage
    {
      get
      {
        object value = this["VisitNotFoundMessage"];
        // An unset message reads as an empty string.
        return value == null ? string.Empty : (string)value;
      }
      set { this["VisitNotFoundMessage"] = value; }
    }

    /// <summary>
    /// Custom message sent to visitors when self-checkin is completed.
    /// </summary>
    [ToolTipText(typeof(Visit), "CheckInSiteSelfCheckinCompletedMessageToolTipText")]
    [PersistentProperty("SelfCheckinCompletedMessage", DbType.String, Nullable = true, Size = 32767, IsIndex = true)]
    [UserSelectable(UserSelectableParams.Plain | UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    public virtual string SelfCheckinCompletedMessage
    {
      get
      {
        object value = this["SelfCheckinCompletedMessage"];
        // An unset message reads as an empty string.
        return value == null ? string.Empty : (string)value;
      }
      set { this["SelfCheckinCompletedMessage"] = value; }
    }

    /// <summary>
    /// Custom message sent to visitors when registration is completed.
    /// </summary>
    [ToolTipText(typeof(Visit), "CheckInSiteRegistrationCompletedMessageToolTipText")]
    [PersistentProperty("RegistrationCompletedMessage", DbType.String, Nullable = true, Size = 32767, IsIndex = true)]
    [UserSelectable(UserSelectableParams.Plain | UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    public virtual string RegistrationCompletedMessage
    {
      get
      {
        object value = this["RegistrationCompletedMessage"];
        // An unset message reads as an empty string.
        return value == null ? string.Empty : (string)value;
      }
      set { this["RegistrationCompletedMessage"] = value; }
    }

    /// <summary>
    /// AcceptUnregisteredVisitors
    /// </summary>
    [ToolTipText(typeof(CheckInSite), "CheckInSiteAcceptUnregisteredVisitorsToolTipText")]
    [PersistentProperty("AcceptUnregisteredVisitors", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
    [UserSelectable(UserSelectableParams.ReportFormat)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
    public virtual bool AcceptUnregisteredVisitors
    {
      get
      {
        object value = this["AcceptUnregisteredVisitors"];
        // An unset value reads as false, matching the persisted default.
        return value == null ? false : (bool)value;
      }
      set { this["AcceptUnregisteredVisitors"] = value; }
    }

    #endregion Elements
  }
}
