using System;
using System.Reflection;
using Microsoft.VisualBasic.CompilerServices;

namespace XPressEntry
{
  public partial class cSettingsVariables
  {
    /// <summary>
    /// One cache per property, filled on the first assignment to that property on this instance and
    /// never reset in this code; null means reflection has not yet run for that setter. Because
    /// each field belongs to the instance, a fresh settings object repeats the lookup once per
    /// property.
    /// </summary>
    private string _userFieldsNotToSyncSetterName;
    private string _limitSetterName;
    private string _iPaginationSetterName;
    private string _bUseExpirationDTPSetterName;
    private string _iLogLevelDataManagerSetterName;
    private string _iLogLevelDesktopSetterName;
    private string _iLogLevelRFIDSetterName;
    private string _iLogLevelServiceSetterName;
    private string _iLogLevelHandheldSetterName;
    private string _lastXPEActivitySetterName;
    private string _syncDataManagerActivitiesSetterName;
    private string _updateUserCurrentZoneOnVerifySetterName;
    private string _exitUserAfterTimeSetterName;
    private string _autoExitWithoutBadgeActivitySetterName;
    private string _autoExitBadgeTypeIDsSetterName;
    private string _mainAppFunctionSetterName;
    private string _requireAdminToAddEditSetterName;
    private string _oDSServerSetterName;
    private string _oDSServerPortSetterName;
    private string _oDSUserSetterName;
    private string _oDSPassSetterName;
    private string _oDSHostSetterName;
    private string _requireReaderCredentialsSetterName;
    private string _iDefaultBadgeTypeSetterName;
    private string _nCDoorSetterName;
    private string _nCUserSetterName;
    private string _nCZoneSetterName;

    /// <summary>
    /// Assigning null to this string is not blocked; null travels unchanged to SetChanged as the
    /// new value and is then stored.
    /// </summary>
    public string UserFieldsNotToSync
    {
      get
      {
        return this._userFieldsNotToSync;
      }

      set
      {
        // MethodBase.GetCurrentMethod inside a property setter yields the accessor method, whose
        // Name is the compiler form set_UserFieldsNotToSync. The null test limits this reflection
        // call to the first assignment on the instance.
        if (this._userFieldsNotToSyncSetterName == null)
          this._userFieldsNotToSyncSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        // SetChanged must run before the assignment below, because its third argument reads the
        // backing field, which would otherwise already hold the new value and lose the old one.
        this.SetChanged(this._userFieldsNotToSyncSetterName, value, this._userFieldsNotToSync);
        // The value is stored whatever SetChanged does and even when it equals the old one; the
        // setter itself makes no equality check.
        this._userFieldsNotToSync = value;
      }
    }

    public int Limit
    {
      get
      {
        return this._limit;
      }

      set
      {
        if (this._limitSetterName == null)
          this._limitSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._limitSetterName, value, this._limit);
        this._limit = value;
      }
    }

    public int IPagination
    {
      get
      {
        return this._iPagination;
      }

      set
      {
        // Because the cached name comes from whichever accessor is running, each property needs
        // its own cache field; if two setters shared one, the first name resolved would be handed
        // to both.
        if (this._iPaginationSetterName == null)
          this._iPaginationSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._iPaginationSetterName, value, this._iPagination);
        this._iPagination = value;
      }
    }

    public bool BUseExpirationDTP
    {
      get
      {
        return this._bUseExpirationDTP;
      }

      set
      {
        if (this._bUseExpirationDTPSetterName == null)
          this._bUseExpirationDTPSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._bUseExpirationDTPSetterName, value, this._bUseExpirationDTP);
        this._bUseExpirationDTP = value;
      }
    }

    public int ILogLevelDataManager
    {
      get
      {
        return this._iLogLevelDataManager;
      }

      set
      {
        // The five log-level setters share this shape but each has its own cache field, so
        // resolving one of their names leaves the others unresolved.
        if (this._iLogLevelDataManagerSetterName == null)
          this._iLogLevelDataManagerSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._iLogLevelDataManagerSetterName, value, this._iLogLevelDataManager);
        this._iLogLevelDataManager = value;
      }
    }

    public int ILogLevelDesktop
    {
      get
      {
        return this._iLogLevelDesktop;
      }

      set
      {
        if (this._iLogLevelDesktopSetterName == null)
          this._iLogLevelDesktopSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._iLogLevelDesktopSetterName, value, this._iLogLevelDesktop);
        this._iLogLevelDesktop = value;
      }
    }

    public int ILogLevelRFID
    {
      get
      {
        return this._iLogLevelRFID;
      }

      set
      {
        if (this._iLogLevelRFIDSetterName == null)
          this._iLogLevelRFIDSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._iLogLevelRFIDSetterName, value, this._iLogLevelRFID);
        this._iLogLevelRFID = value;
      }
    }

    public int ILogLevelService
    {
      get
      {
        return this._iLogLevelService;
      }

      set
      {
        if (this._iLogLevelServiceSetterName == null)
          this._iLogLevelServiceSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        // No range check is applied to the level; any int, including negatives, reaches SetChanged
        // and is stored.
        this.SetChanged(this._iLogLevelServiceSetterName, value, this._iLogLevelService);
        this._iLogLevelService = value;
      }
    }

    public int ILogLevelHandheld
    {
      get
      {
        return this._iLogLevelHandheld;
      }

      set
      {
        if (this._iLogLevelHandheldSetterName == null)
          this._iLogLevelHandheldSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._iLogLevelHandheldSetterName, value, this._iLogLevelHandheld);
        this._iLogLevelHandheld = value;
      }
    }

    public string LastXPEActivity
    {
      get
      {
        return this._lastXPEActivity;
      }

      set
      {
        if (this._lastXPEActivitySetterName == null)
          this._lastXPEActivitySetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._lastXPEActivitySetterName, value, this._lastXPEActivity);
        this._lastXPEActivity = value;
      }
    }

    public bool SyncDataManagerActivities
    {
      get
      {
        return this._syncDataManagerActivities;
      }

      set
      {
        if (this._syncDataManagerActivitiesSetterName == null)
          this._syncDataManagerActivitiesSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._syncDataManagerActivitiesSetterName, value, this._syncDataManagerActivities);
        this._syncDataManagerActivities = value;
      }
    }

    public bool UpdateUserCurrentZoneOnVerify
    {
      get
      {
        return this._updateUserCurrentZoneOnVerify;
      }

      set
      {
        if (this._updateUserCurrentZoneOnVerifySetterName == null)
          this._updateUserCurrentZoneOnVerifySetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        // Even when a bool is assigned its current value, for example true over true, SetChanged
        // is still called with equal new and old values, so any filtering of no-op changes has to
        // happen inside it.
        this.SetChanged(this._updateUserCurrentZoneOnVerifySetterName, value, this._updateUserCurrentZoneOnVerify);
        this._updateUserCurrentZoneOnVerify = value;
      }
    }

    public Decimal ExitUserAfterTime
    {
      get
      {
        return this._exitUserAfterTime;
      }

      set
      {
        if (this._exitUserAfterTimeSetterName == null)
          this._exitUserAfterTimeSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        // No rounding or bounds are applied; a zero or negative decimal passes to SetChanged and
        // into the backing field unchanged.
        this.SetChanged(this._exitUserAfterTimeSetterName, value, this._exitUserAfterTime);
        this._exitUserAfterTime = value;
      }
    }

    public bool AutoExitWithoutBadgeActivity
    {
      get
      {
        return this._autoExitWithoutBadgeActivity;
      }

      set
      {
        if (this._autoExitWithoutBadgeActivitySetterName == null)
          this._autoExitWithoutBadgeActivitySetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._autoExitWithoutBadgeActivitySetterName, value, this._autoExitWithoutBadgeActivity);
        this._autoExitWithoutBadgeActivity = value;
      }
    }

    public string AutoExitBadgeTypeIDs
    {
      get
      {
        return this._autoExitBadgeTypeIDs;
      }

      set
      {
        if (this._autoExitBadgeTypeIDsSetterName == null)
          this._autoExitBadgeTypeIDsSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        // The string is stored as given; this setter neither splits nor validates its contents, so
        // any parsing of the list happens outside it.
        this.SetChanged(this._autoExitBadgeTypeIDsSetterName, value, this._autoExitBadgeTypeIDs);
        this._autoExitBadgeTypeIDs = value;
      }
    }

    public string MainAppFunction
    {
      get
      {
        return this._mainAppFunction;
      }

      set
      {
        if (this._mainAppFunctionSetterName == null)
          this._mainAppFunctionSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._mainAppFunctionSetterName, value, this._mainAppFunction);
        this._mainAppFunction = value;
      }
    }

    public bool RequireAdminToAddEdit
    {
      get
      {
        return this._requireAdminToAddEdit;
      }

      set
      {
        if (this._requireAdminToAddEditSetterName == null)
          this._requireAdminToAddEditSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._requireAdminToAddEditSetterName, value, this._requireAdminToAddEdit);
        this._requireAdminToAddEdit = value;
      }
    }

    public string ODSServer
    {
      get
      {
        return this._oDSServer;
      }

      set
      {
        if (this._oDSServerSetterName == null)
          this._oDSServerSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        // Empty and null are distinct values to this setter; both are forwarded and stored without
        // normalisation.
        this.SetChanged(this._oDSServerSetterName, value, this._oDSServer);
        this._oDSServer = value;
      }
    }

    public int ODSServerPort
    {
      get
      {
        return this._oDSServerPort;
      }

      set
      {
        if (this._oDSServerPortSetterName == null)
          this._oDSServerPortSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        // Any int is accepted without a range check and forwarded to SetChanged as it arrives.
        this.SetChanged(this._oDSServerPortSetterName, value, this._oDSServerPort);
        this._oDSServerPort = value;
      }
    }

    public string ODSUser
    {
      get
      {
        return this._oDSUser;
      }

      set
      {
        if (this._oDSUserSetterName == null)
          this._oDSUserSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._oDSUserSetterName, value, this._oDSUser);
        this._oDSUser = value;
      }
    }

    public string ODSPass
    {
      get
      {
        return this._oDSPass;
      }

      set
      {
        if (this._oDSPassSetterName == null)
          this._oDSPassSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        // The value reaches SetChanged and the backing field in the same form it arrives; nothing
        // transforms it in between.
        this.SetChanged(this._oDSPassSetterName, value, this._oDSPass);
        this._oDSPass = value;
      }
    }

    public string ODSHost
    {
      get
      {
        return this._oDSHost;
      }

      set
      {
        if (this._oDSHostSetterName == null)
          this._oDSHostSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._oDSHostSetterName, value, this._oDSHost);
        this._oDSHost = value;
      }
    }

    public bool RequireReaderCredentials
    {
      get
      {
        return this._requireReaderCredentials;
      }

      set
      {
        if (this._requireReaderCredentialsSetterName == null)
          this._requireReaderCredentialsSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._requireReaderCredentialsSetterName, value, this._requireReaderCredentials);
        this._requireReaderCredentials = value;
      }
    }

    public int IDefaultBadgeType
    {
      get
      {
        return this._iDefaultBadgeType;
      }

      set
      {
        if (this._iDefaultBadgeTypeSetterName == null)
          this._iDefaultBadgeTypeSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        // The int is stored as given; this setter does not check it against any list of valid
        // entries.
        this.SetChanged(this._iDefaultBadgeTypeSetterName, value, this._iDefaultBadgeType);
        this._iDefaultBadgeType = value;
      }
    }

    public string NCDoor
    {
      get
      {
        return this._nCDoor;
      }

      set
      {
        if (this._nCDoorSetterName == null)
          this._nCDoorSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._nCDoorSetterName, value, this._nCDoor);
        this._nCDoor = value;
      }
    }

    public string NCUser
    {
      get
      {
        return this._nCUser;
      }

      set
      {
        if (this._nCUserSetterName == null)
          this._nCUserSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._nCUserSetterName, value, this._nCUser);
        this._nCUser = value;
      }
    }

    public string NCZone
    {
      get
      {
        return this._nCZone;
      }

      set
      {
        // The cache is tested for null rather than for emptiness, so an empty name from the
        // conversion would be kept, while a null result would make reflection rerun on every
        // assignment.
        if (this._nCZoneSetterName == null)
          this._nCZoneSetterName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
        this.SetChanged(this._nCZoneSetterName, value, this._nCZone);
        this._nCZone = value;
      }
    }
  }
}
