using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Threading;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using static LanneDex.CrossFire.Common.Shared.DataUtilities;
using static LanneDex.CrossFire.Common.Shared.DataUtilities.DataServiceLayerHelper;

namespace LanneDex.CrossFire.Common.Misc
{
  public static class Utility
  {

    #region Constants

    public const String PROP_NAME = "Name";
    public const String PROP_GUID = "GUID";

    #endregion

    #region Method


    /// <summary>
    /// This function gets the count of Cause list and returns CauseListCountItem object.
    /// </summary>
    /// <param name="objectKey">ObjectKey</param>
    /// <returns>CauseListCountItem</returns>
    public static CauseListCountItem GetCauseListCount(ObjectKey objectKey)
    {
      
      // On a central station the lookup runs inside a selected-object context for the key;
      // elsewhere the using statement holds null, which it allows, and nothing is set up or
      // disposed.
      using (IsCentralStation() ? new LanneDex.CrossFire.Common.Shared.ContextActivator<LanneDex.CrossFire.Common.Objects.ISelectedObjectContext>(new LanneDex.CrossFire.Common.Objects.SelectedObjectContext(objectKey, LanneDex.CrossFire.Common.Objects.ObjectSelectionOperation.NewOperation)) : null) {        
        var causeListCountItems = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetActiveCauseListCount", objectKey).OperationResult as ICollection<CauseListCountItem>;
        // Returns null when the request result is not a collection of CauseListCountItem or the
        // collection is empty; only the first item is used.
        return causeListCountItems != null ? causeListCountItems?.FirstOrDefault() : null;        
      }
    }

    /// <summary>
    /// Gets the name of the object
    /// </summary>
    /// <param name="o">The object to get the name for.</param>
    /// <returns>The name of the object</returns>
    public static String GetObjectName(IDataServiceObject o)
    {
      return LanneDex.CrossFire.Common.Objects.Partition.GetObjectName(o);
    }

    /// <summary>
    /// This function may be called to get the partition name ID for the specified object.
    /// </summary>
    /// <param name="partitionID">The object ID.</param>
    /// <returns>The partition name.</returns>
    public static String GetPartitionName(Int32 partitionID)
    {
      return LanneDex.CrossFire.Common.Objects.Partition.GetPartitionName(partitionID);
    }

    /// <summary>
    /// This function should be called to determine whether the system is partitioned.
    /// </summary>
    /// <returns>True if partitions have been #enabled.</returns>
    public static Boolean IsPartitionedSystem()
    {
      return LanneDex.CrossFire.Common.Objects.Partition.IsPartitionedSystem();
    }

    /// <summary>
    /// This methods may be called by code to append the partition name to the object's
    /// name (based on it's partition ID).  The "Name Display Format" for the partition
    /// view must have been set for this function to append the partition information.
    /// </summary>
    /// <param name="name">The name to append the partition name to.</param>
    /// <param name="partitionID">The partition ID to match against.</param>
    /// <returns>The string version of the name with the partition name ID appended.</returns>
    public static String GetObjectName(String name, Int32 partitionID)
    {
      return LanneDex.CrossFire.Common.Objects.Partition.GetObjectName(name, partitionID);
    }

    /// <summary>
    /// This method may be called by the client to remove or free all cached partition information.
    /// </summary>
    public static void DisposePartitionCache()
    {

    }

    /// <summary>
    /// This function may be called to refresh an ObjectKey's Guid and Name values.
    /// If the object does not exist within the that objects table then the Guid is emptied.
    /// The appendPartitionName flag is used to append the partition name information to the
    /// object name.
    /// </summary>
    /// <param name="objectKey">The object key to refresh.</param>
    /// <param name="appendPartitionName">true to append the partition name to the name.</param>
    /// <returns>The object key</returns>
    public static ObjectKey RefreshObjectKey(ObjectKey objectKey, Boolean appendPartitionName)
    {
      // Works on a copy, so the caller's key is never modified; a null key gives a null result.
      ObjectKey ret = objectKey != null ? new ObjectKey(objectKey) : null;
      
      if(ret != null)
      {
        // The GUID is copied explicitly so the copy keeps it even when the object is not found
        // below.
        ret.Guid = objectKey.Guid;
      }

      if(ret != null && ret.ClassType != null)
      {
        IDataServiceObject obj = null;
        // A known GUID takes priority over the key's other identity for the lookup.
        if(objectKey.Guid != Guid.Empty)
        {
          obj = ClientServerConnection.Instance.FindObject(objectKey.ClassType, @"GUID=?", objectKey.Guid, false) as IDataServiceObject;
        }
        else if(IsObjectKeyTypeOnly(objectKey) == false)
        {
          obj = ClientServerConnection.Instance.FindObject(objectKey, false) as IDataServiceObject;
        }
        
        if(obj != null)
        {
          // A found object with no GUID property, or a non-Guid value in it, resets the copy's
          // GUID to empty.
          ret.Guid = (obj.Property.Contains(PROP_GUID)) ? obj.Property[PROP_GUID] as Guid? ?? Guid.Empty : Guid.Empty;
          ret.Tag[PROP_NAME] = appendPartitionName ? GetObjectName(obj) : obj.Property[PROP_NAME] as String;
        }
      }

      return ret;
    }

    /// <summary>
    /// This function may be called to return the current system host time zone ID.
    /// </summary>
    /// <returns>The system host time zone ID.</returns>
    public static Int32 GetHostTimeZone()
    {
      return LanneDex.CrossFire.Common.Objects.TimeZone.GetHostTimeZone();
    }

    /// <summary>
    /// This method may be used to convert a NULL time zone ID into the System Host time zone ID
    /// </summary>
    /// <param name="timezoneID">The time zone ID to convert.</param>
    /// <returns>The converted time zone ID.</returns>
    public static int ConvertNulltoHostTimeZone(Int32 timezoneID)
    {
      return LanneDex.CrossFire.Common.Objects.TimeZone.ConvertNulltoHostTimeZone(timezoneID);
    }

    /// <summary>
    /// This method may be called to convert the specified time (the time in terms of the current workstation location) to the specified time zone location.
    /// </summary>
    /// <param name="theTime">The current workstation location date/time that will be converted to a different time zone.</param>
    /// <param name="timeZoneID">The time zone ID that the local/time will be converted to.</param>
    /// <param name="timeOnly">Set to true to only convert the time part of the date for the new time zone.</param>
    /// <returns>Returns the new time zone time.</returns>
    public static DateTime ConvertLocalTimeToDifferentTimeZone(DateTime theTime, Int32 timeZoneID, Boolean timeOnly = false)
    {
      DateTime ret = theTime;

      // Zero or negative IDs leave the time unconverted, so callers can pass an unset zone ID.
      if(timeZoneID > 0)
      {
        ObjectKey timeZoneKey = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), timeZoneID);
        LanneDex.CrossFire.Common.Objects.TimeZone zone = ClientServerConnection.Instance.FindObject(timeZoneKey) as LanneDex.CrossFire.Common.Objects.TimeZone;
        ret = ConvertLocalTimeToDifferentTimezone (theTime, zone, timeOnly);
      }

      return ret;
    }

    /// <summary>
    /// This method may be called to convert the specified time (the time in terms of the current workstation location) to the specified time zone location.
    /// </summary>
    /// <param name="theTime">The current workstation location date/time that will be converted to a different time zone.</param>
    /// <param name="zone">The time zone  that the local/time will be converted to.</param>
    /// <param name="timeOnly">Set to true to only convert the time part of the date for the new time zone.</param>
    /// <returns>Returns the new time zone time.</returns>
    public static DateTime ConvertLocalTimeToDifferentTimezone(DateTime theTime, LanneDex.CrossFire.Common.Objects.TimeZone zone, Boolean timeOnly = false)
    {
      DateTime ret = theTime;

      if(zone != null)
      {
        // The input is read as workstation local time; a DateTime already marked as UTC passes
        // through ToUniversalTime unchanged.
        DateTime workTime = theTime.ToUniversalTime();
        // The zone's StandardName must match a Windows time zone ID, or FindSystemTimeZoneById
        // throws.
        TimeZoneInfo info = TimeZoneInfo.FindSystemTimeZoneById(zone.StandardName);
        DateTime toTime = TimeZoneInfo.ConvertTimeFromUtc(workTime, info);

        if(timeOnly)
        {
          // Only the clock part is taken from the converted time; the date stays the caller's. For
          // example, 23:30 on the 5th, converted to a zone three hours ahead, gives 02:30 on the
          // 5th, not the 6th.
          ret = new DateTime(theTime.Year, theTime.Month, theTime.Day, toTime.Hour, toTime.Minute, toTime.Second, toTime.Millisecond);
        }
        else
        {
          ret = toTime;
        }
      }

      return ret;
    }

    /// <summary>
    /// This method may be called to acquire the time zone name of the specified time zone ID.
    /// </summary>
    /// <param name="TimeZoneID">The time zone ID to get the name for.</param>
    /// <returns>The time zone name.</returns>
    public static String GetTimeZoneName(int TimeZoneID)
    {
      return LanneDex.CrossFire.Common.Objects.TimeZone.GetTimeZoneName(TimeZoneID);
    }

    /// <summary>
    /// This method may be called to set a time zone aware object's time zone ID to the Aggregate's time zone ID.
    /// If the object (obj) to set doesn't have an Aggregate it will stay the same.
    /// </summary>
    /// <param name="obj">The object to set the time zone id.</param>
    public static void SetTimeZoneToAggregateTimeZone(ITimeZoneAware obj)
    {
      // The aggregate's value is copied only when the aggregate is itself time zone aware and has
      // the property; otherwise obj keeps its own ID. The cast assumes the stored value is a boxed
      // Int32.
      if(obj.Aggregate != null && obj.Aggregate is ITimeZoneAware && obj.Aggregate.Property.Contains("TimeZoneID"))
      {
        obj.TimeZoneID = (int)obj.Aggregate.Property["TimeZoneID"];
      }
    }

    /// <summary>
    /// This method may be called to set an object's partition ID to the Aggregate's partition ID.
    /// If the object (obj) to set doesn't have an Aggregate it will stay the same.
    /// </summary>
    /// <param name="obj">The object to set the partition id.</param>
    public static void SetPartitionToAggregatePartition(DataServiceObject obj)
    {
      // The cast requires the stored PartitionID to be a boxed Int32; any other type throws.
      if(obj.Aggregate != null && obj.Aggregate.Property.Contains("PartitionID"))
      {
        obj.Property["PartitionID"] = (Int32)obj.Aggregate.Property["PartitionID"];
      }
    }

    /// <summary>
    /// This method may be called by the client to determine if the database type is ORACLE.
    /// </summary>
    /// <returns>True if the database type is ORACLE.</returns>
    public static bool IsOracle()
    {
      // The single BackupSystemTool record, ID 1, holds the database provider name; when it is
      // missing the database is reported as not Oracle.
      var bst = ClientServerConnection.Instance.FindObject(typeof(BackupSystemTool), 1, false) as IDataServiceObject;
      if(bst != null) {
        // The match is a case-insensitive substring test, so any provider name that contains
        // "Oracle" counts.
        return ((bst as BackupSystemTool).ProviderName.IndexOf("Oracle", StringComparison.InvariantCultureIgnoreCase) >= 0);
      }
      return false;
    }

    /// <summary>
    /// Gets a value indicating whether this is Central Station.
    /// </summary>
    /// <returns>True if Central Station</returns>
    public static bool IsCentralStation()
    {
      // Both conditions are required: the multi-server licence alone does not make this server the
      // central station.
      return ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer;
    }

		/// <summary>
		/// True when this application server is responsible for the notifier's partition, or that
		/// partition is one of the global partitions.
		/// </summary>
		public static bool HasPartitionResponsibilityOrIsGlobal(INotifier notifier)
		{
			var partition = notifier.ExtractPartitionId();
			var isGlobal = false;
			// Negative IDs are never checked against the global set.
			if(partition >= 0)
			{
				isGlobal = CoreAppServerPartitions.GlobalPartitions.Contains(partition);
			}

			// The non-short-circuit | means HasPartitionResponsibility is always called, even for
			// global partitions.
			return ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(notifier) | isGlobal;
		}

		/// <summary>
		/// Same rule as the INotifier overload, applied to an object key.
		/// </summary>
		public static bool HasPartitionResponsibilityOrIsGlobal(ObjectKey objKey)
		{
			var partition = objKey.ExtractPartitionId();
			var isGlobal = false;
			if(partition >= 0)
			{
				isGlobal = CoreAppServerPartitions.GlobalPartitions.Contains(partition);
			}

			return ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(objKey) | isGlobal;
		}

    /// <summary>
    /// Gets the full path of the localized version of the specified help file.
    /// The culture specific folder is tried first, then the neutral language folder;
    /// if neither exists the file name is returned unchanged.
    /// </summary>
    public static String GetHelpNameSpace(String fileName)
    {
      String result = fileName;
      
      String newFileName = fileName;

      // The neutral folder uses the two-letter language code, such as "de"; the specific folder
      // uses the full culture name, such as "de-DE".
      String rGen = @"\" + Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
      String rSpec = @"\" + Thread.CurrentThread.CurrentUICulture.Name;
      int index = newFileName.LastIndexOf('\\');
      // The culture folder goes in front of the last path segment. For example, "\Help\App.chm"
      // becomes "\Help\de-DE\App.chm". With no backslash past position 0 the name is left
      // unchanged.
      if(index > 0)
        newFileName = newFileName.Insert(index, rSpec);

      String workingDir = AppDomain.CurrentDomain.BaseDirectory;
      FileInfo specificInfo = null;
      try
      {
        // Malformed or too long paths throw from the FileInfo constructor; in that case the
        // caller's name is returned unchanged.
        specificInfo = new FileInfo(workingDir + newFileName);
      }
      catch
      {
        return result;
      }
      if(specificInfo != null && specificInfo.Exists)
        result = specificInfo.FullName;
      else if(index > 0)
      { // ok, couldn't find the specific version, so try to find the generic version first
        // Replace swaps every occurrence of the specific folder, which assumes it appears only
        // where it was inserted.
        newFileName = newFileName.Replace(rSpec, rGen);
        FileInfo neutralInfo = null;
        try
        {
          neutralInfo = new FileInfo(workingDir + newFileName);
        }
        catch
        {
          return result;
        }
        if(neutralInfo != null && neutralInfo.Exists)
          result = neutralInfo.FullName;
      }
      
      return result;
    }

    public static DateTime GetNextRecurringScheduleDate(Int32 reviewScheduleId, DateTime startDate = default(DateTime))
    {
      // MinDate is returned when the schedule is not found, the request fails, or no activation
      // falls in the window.
      DateTime result = PlatformValues.MinDate;
      RecurringSchedule reviewSchedule = null;
      String dataSource = String.Empty;
      String requestId = String.Empty;

      // Get the review schedule
      if(FindObject(reviewScheduleId, false, ref dataSource, ref requestId, out reviewSchedule))
      {
        List<DeviceScheduleInfo> deviceScheduleInfos = null;
        // The output values from the schedule lookup are cleared so they are not carried into the
        // next service request.
        dataSource = String.Empty;
        requestId = String.Empty;

        // If startDate is default, set it to now
        if(startDate == default(DateTime))
        {
          // Only a default start value is replaced; any explicit date, even one in the past, is
          // used as given.
          startDate = DateTime.Now;
        }

		const string typeName = @"LanneDex.CrossFire.Common.Objects.IComputeScheduleActivationTimes";
		const string methodName = @"ComputeRecurringScheduleActivationTimes";

        // Activation times are computed from the start date up to two years after now, so nothing
        // later than that is ever returned.
        if(PerformServiceRequest(typeName, methodName, new object[] { startDate, DateTime.Now.AddYears(2), new List<DeviceSchedule>() { new DeviceScheduleHostServer(reviewSchedule) } }, ref dataSource, ref requestId, out deviceScheduleInfos))
        {
          if(deviceScheduleInfos != null && deviceScheduleInfos.Count > 0)
          {
            result = deviceScheduleInfos[0].NextActiveSchedule;
          }
        }
      }

      return result;
    }

    #endregion

  }
}
