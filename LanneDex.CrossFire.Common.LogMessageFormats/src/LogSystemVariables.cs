using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Globalization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;


namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	/// <summary>
	/// Class that stores log system variables.
	/// </summary>
	public static class LogSystemVariables
	{
		private static TraceSwitch _trace = new TraceSwitch("LogSystemVariables", "LogSystemVariables Trace switch");
		private static Hashtable _logSystemVariablesMap = new Hashtable();
		private static bool _initialized = false;

		/// <summary>
		/// Gets system variable from database when it is needed.
		/// </summary>
		/// <param name="catagory">Catagory of system variable</param>
		/// <param name="variableName">Name of system variable</param>
		/// <returns>The system variable value</returns>
		public static object GetSystemVariable(string catagory, string variableName)
		{
			// Reads _initialized without the lock, so two first callers can both run
			// InitSystemVariables; each pass reloads the audit values and clears the cache.
			if (!_initialized)
			{
				InitSystemVariables();
			}

			object retVal;
			// The cache is keyed by variable name alone, so the same name in two categories shares
			// one entry, and the first category asked for wins.
			lock (_logSystemVariablesMap.SyncRoot)
			{
				if (_logSystemVariablesMap.ContainsKey(variableName))
				{
					retVal = _logSystemVariablesMap[variableName];
				}
				else
				{
					// A failed or missing load yields null, and that null is cached too, so later
					// calls return null without asking the server again until the name is removed.
					object o = LoadSystemVariableObject(catagory, variableName);
					_logSystemVariablesMap.Add(variableName, o);
					retVal = o;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Update the system variable when the value stored in the database is updated
		/// </summary>
		/// <param name="catagory">name of the catagory </param>
		/// <param name="variableName">name of the variable in the catagory</param>
		public static void UpdateSystemVariable(string catagory, string variableName)
		{
			// For journal and monitoring variables, clear the variable and load it again when it is needed
			if (string.Compare(catagory, "journal", true, CultureInfo.InvariantCulture) == 0 ||
				string.Compare(catagory, "monitoring", true, CultureInfo.InvariantCulture) == 0)
			{
				// Journal and monitoring values are only evicted here; the next GetSystemVariable
				// call reloads them.
				lock(_logSystemVariablesMap.SyncRoot)
				{
					if(_logSystemVariablesMap.ContainsKey(variableName))
					{
						_logSystemVariablesMap.Remove(variableName);
					}
				}
			}
			// For audit variables, set the variable immediately
			else if (string.Compare(catagory, "audit", true, CultureInfo.InvariantCulture) == 0)
			{
				// Audit values are pushed straight into AuditLogMessageHelp because that class
				// holds them in its own properties rather than reading them from this cache.
				if (variableName.Equals("EnableFieldAuditing"))
				{
					// The cast throws if the load returned null or a value of another type; unlike
					// InitSystemVariables there is no default here.
					AuditLogMessageHelp.EnableFieldAuditing = (bool)LoadSystemVariableObject(catagory, variableName);		
					return;
				}

				if (variableName.Equals("EnablePersonnelFieldAuditing"))
				{
					AuditLogMessageHelp.EnablePersonnelFieldAuditing = (bool)LoadSystemVariableObject(catagory, variableName);
					return;
				}
				
				if (variableName.Equals("EnableNoDetailFieldAuditing"))
				{
					AuditLogMessageHelp.EnableNoDetailAuditing = (bool)LoadSystemVariableObject(catagory, variableName);		
					return;
				}

				if (variableName.Equals("AuditVolumeSize"))
				{
					// The unboxing cast needs the stored object to be exactly a long; an int value
					// would throw InvalidCastException.
					AuditLogMessageHelp.VolumeSize = ((long)LoadSystemVariableObject(catagory, variableName));
					return;
				}

				if (variableName.Equals("MaximumAuditMessageSize"))
				{
					AuditLogMessageHelp.MaximumSize = ((long) LoadSystemVariableObject(catagory, variableName));			
					return;
				}

				if (variableName.Equals("NumberOfDaysToStoreInAudit"))
				{
					// Unboxed as int, so the value object must be an Int32, unlike the two size
					// values, which are longs.
					AuditLogMessageHelp.DaySize = ((int)LoadSystemVariableObject(catagory, variableName));
					return;
				}

				// For the Audit chunk transfer block size, just clear the variable. Then the log manager will read the database value again when it
				// needs to upload chunk of messages to server. 
				if (variableName.Equals("AuditSyncUploadBlockSize"))
				{
					// This audit variable is cached like the journal ones, so it is evicted for a
					// lazy reload instead of being set.
					lock (_logSystemVariablesMap.SyncRoot)
					{
						if (_logSystemVariablesMap.ContainsKey(variableName))
						{
							_logSystemVariablesMap.Remove(variableName);
						}
					}
				}
			}			
		}

		/// <summary>
		/// Initializes the system variables from server.
		/// </summary>
		public static void InitSystemVariables()
		{
			// Only get these values from database
			object o = LoadSystemVariableObject("Audit", "EnableFieldAuditing");
			// A missing value falls back to a fixed default: false for the flags, 10000 and 50000
			// for the sizes, and 365 days.
			if (o != null)
			{
				AuditLogMessageHelp.EnableFieldAuditing = (bool)o;
			}
			else
			{
				AuditLogMessageHelp.EnableFieldAuditing = false;
			}

			o = LoadSystemVariableObject("Audit", "EnablePersonnelFieldAuditing");
			if (o != null)
			{
				AuditLogMessageHelp.EnablePersonnelFieldAuditing = (bool)o;
			}
			else
			{
				AuditLogMessageHelp.EnablePersonnelFieldAuditing = false;
			}

			o = LoadSystemVariableObject("Audit", "EnableNoDetailFieldAuditing");
			if (o != null)
			{
				AuditLogMessageHelp.EnableNoDetailAuditing = (bool)o;
			}
			else
			{
				AuditLogMessageHelp.EnableNoDetailAuditing = false;
			}

			o = LoadSystemVariableObject("Audit", "AuditVolumeSize");
			if (o != null)
			{
				AuditLogMessageHelp.VolumeSize = (long)o;
			}
			else
			{
				AuditLogMessageHelp.VolumeSize = 10000;
			}

			o = LoadSystemVariableObject("Audit", "MaximumAuditMessageSize");
			if (o != null)
			{
				AuditLogMessageHelp.MaximumSize = (long)o;
			}
			else
			{
				AuditLogMessageHelp.MaximumSize = 50000;
			}

			o = LoadSystemVariableObject("Audit", "NumberOfDaysToStoreInAudit");
			if (o != null)
			{
				AuditLogMessageHelp.DaySize = (int)o;
			}
			else
			{
				AuditLogMessageHelp.DaySize = 365;
			}

			// Clearing after the audit loads drops anything cached before init, so the journal
			// values are fetched fresh.
			_logSystemVariablesMap.Clear();

			// Registers callback for the server to notify any changes on the system variables
			ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new[] { typeof(ISystemVariables).FullName }, ObjectChanged);
			// Set last, so a caller that sees true also sees the audit values and the callback
			// registered; each call adds another callback registration.
			_initialized = true;
		}

		/// <summary>
		/// Server notification for a changed ISystemVariables object; the sender carries its
		/// ObjectKey.
		/// </summary>
		private static void ObjectChanged(object sender, EventArgs evt)
		{
			if (sender == null)
			{
				return;
			}

			ObjectKey key = sender as ObjectKey;
			if (key != null)
			{
				// Exceptions are traced and swallowed so a failed lookup cannot break the
				// callback; the cached value then stays as it was.
				try
				{
					var variable = ClientServerConnection.Instance.FindObject(key) as ISystemVariables;
					if (variable != null)
					{
						UpdateSystemVariable(variable.Category, variable.Name);
					}
				}
				catch (DataServiceException de)
				{
					if (_trace.TraceError)
					{
						Trace.WriteLine("DataService Exception on LogSystemVariables.LoadSystemVariableObject: " + de.Message, "JournalFormatObjects");
					}
				}
				catch (System.ArgumentException arge)
				{
					if (_trace.TraceError)
					{
						Trace.WriteLine("Argument Exception on LogSystemVariables.LoadSystemVariableObject: " + arge.Message, "JournalFormatObjects");
					}
				}
			}
		}

		/// <summary>
		/// Load the System variables from server or uite database.
		/// <returns>object based on value objecttype</returns>
		/// </summary>
		internal static object LoadSystemVariableObject(string catagory, string variableName)
		{

			try
			{
				// typeDefin is never read; the lookup only has to succeed, and it may throw.
				Type typeDefin = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.SystemVariables"];
				const string filter = "Category = ? and Name = ? and VariableType = ?";
				var whereConditionValues = new object[] { catagory, variableName, "SystemVariable" };
				var criteria = new CollectionCriteria(typeof(ISystemVariables), filter, whereConditionValues);
				// ChangedEventRequested asks the server for change events on this object, which
				// ObjectChanged receives.
				criteria.CollectionOptions = (CollectionOptions.ObjectIsUsed | CollectionOptions.ChangedEventRequested | CollectionOptions.LockReadOnly);
				IDataServiceCollection systemVariablesCollection = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;

				// Only the first matching row is used; with no match the method returns null.
				if (systemVariablesCollection != null && systemVariablesCollection.Count > 0)
				{
					ISystemVariables var = systemVariablesCollection[0] as ISystemVariables;

					if (var != null)
					{
						return var.ValueObject; // value is automatically converted to object with the siggested type. 
						
					}
				}
			}
			catch (DataServiceException de)
			{
				if (_trace.TraceError)
				{
					Trace.WriteLine("DataService Exception on LogSystemVariables.LoadSystemVariableObject: " + de.Message, "JournalFormatObjects");
				}
			}
			catch (System.ArgumentException arge)
			{
				if (_trace.TraceError)
				{
					Trace.WriteLine("Argument Exception on LogSystemVariables.LoadSystemVariableObject: " + arge.Message, "JournalFormatObjects");
				}
			}
			return null;
		}
	}
}
