/*
 * Rewrites audit records so that object references read as names, and keeps hardware driver status
 * records current. ResetAuditInfo parses the XML text held in the record's ninth element and finds
 * the element named by each task. It turns numeric IDs into object names through
 * GetNameFromObjectID, using ConvertIdString to read the IDs, and writes the XML back.
 * UpdateHardwareDrivers looks a driver up first in a shared HardwareDriver collection built on
 * first use, then by a server query, and changes its status under a static lock.
 */
using System;
using System.Xml;
using System.Globalization;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Misc
{
	/// <summary>
	/// 	Internal use only.
	/// </summary>
	public class AuditUtility
	{
		/// <summary>
		/// Serializes UpdateHardwareDrivers, which guards both the lazy build of _cache and the
		/// temporary change of its Sort order.
		/// </summary>
		private static object _lockDrivers = new object();
		/// <summary>
		/// Shared HardwareDriver collection fetched with no filter by UpdateCache; stays null until
		/// the first UpdateHardwareDrivers call.
		/// </summary>
		private static IDataServiceCollection _cache = null;

		/// <summary>
		/// Internal use only.
		/// </summary>
		public AuditUtility()
		{
		}

        #region public static functions
        /// <summary>
		/// Internal use only.
		/// </summary>
		/// <param name="auditInfo"></param>
		/// <param name="messageType"></param>
		/// <param name="tasks"></param>
		public static void ResetAuditInfo(object[] auditInfo, string messageType, ObjectReferencePropertyAuditConvert[] tasks)
		{
			// Deleted records are left untouched. Only ObjectChanged and ObjectCreated messages
			// rewrite values; any other message type goes through the loop unchanged but is still
			// written back as reserialized XML.
			if (messageType.Equals("ObjectDeleted"))
			{
				return;
			}
			try
			{
				// convert the contextChange from string to xmlDocument
				XmlDocument doc = new XmlDocument();
				// A null or empty audit string leaves the record as it is.
				if (auditInfo[8] == null)
				{
					return;
				}
				string audit = (string)(auditInfo[8]);
				if (audit.Length == 0)
				{
					return;
				}
				// Malformed XML throws XmlException, which is caught below, so the record keeps
				// its original text.
				doc.LoadXml(audit);
				XmlNode docNode = doc.DocumentElement;
				string newText, oldText;
				int newID, oldID;

				string newValue;
				string oldValue;
				foreach (ObjectReferencePropertyAuditConvert task in tasks)
				{
					if (task.property.Length == 0)
					{
						continue;
					}
					// Only the first element with the task's tag anywhere in the document is
					// rewritten.
					XmlNodeList nodes = doc.GetElementsByTagName(task.property);
					if (nodes.Count > 0)
					{
						XmlNode node = nodes.Item(0);
						if (messageType.Equals("ObjectChanged"))
						{
							XmlNodeList valueNodes = node.ChildNodes;
							// The first two child nodes are taken as the old and new pair in
							// either order; whichever is not named OldValue first is treated as
							// the new value.
							if (valueNodes[0].Name.Equals("OldValue"))
							{
								oldText = valueNodes[0].InnerText;
								newText = valueNodes[1].InnerText;
							}
							else
							{
								oldText = valueNodes[1].InnerText;
								newText = valueNodes[0].InnerText;
							}
							// A fixed name in the task wins, then a fixed ID, then the ID parsed
							// from the text. Example: NewValue text "42" with newName empty and
							// newId 0 gives ID 42, so the value becomes object 42's Name, or "42"
							// if it cannot be found. Text "abc" parses to 0 and is kept as is.
							if (task.newName.Length == 0)
							{
								if (task.newId == 0)
								{
									newID = ConvertIdString(newText);
								}
								else
								{
									newID = task.newId;
								}
								if (newID != 0)
								{
									newValue = GetNameFromObjectID(newID, task.classType, true);
								}
								else
								{
									newValue = newText;
								}
							}
							else
							{
								newValue = task.newName;
							}
							// The old value follows the same precedence as the new value.
							if (task.oldName.Length == 0)
							{
								if (task.oldId == 0)
								{
									oldID = ConvertIdString(oldText);
								}
								else
								{
									oldID = task.oldId;
								}
								if (oldID != 0)
								{
									oldValue = GetNameFromObjectID(oldID, task.classType, true);
								}
								else
								{
									oldValue = oldText;
								}
							}
							else
							{
								oldValue = task.oldName;
							}
							// Values are escaped, so a name holding markup characters stays text.
							node.InnerXml = String.Format("<OldValue>{0}</OldValue><NewValue>{1}</NewValue>", System.Security.SecurityElement.Escape(oldValue), System.Security.SecurityElement.Escape(newValue));
						}
						else if (messageType.Equals("ObjectCreated"))
						{
							// A created record holds a single value as the element's text. It is
							// replaced only when a name or a non-zero ID is available, so text
							// that does not parse to an ID stays.
							if (task.newName.Length == 0)
							{
								if (task.newId == 0)
								{
									newID = ConvertIdString(node.InnerText);
								}
								else
								{
									newID = task.newId;
								}
								if (newID != 0)
								{
									newValue = GetNameFromObjectID(newID, task.classType, true);
									node.InnerText = newValue;
								}
							}
							else
							{
								node.InnerText = task.newName;
							}
						}
					}
				}
				// convert doc content to string
				auditInfo[8] = doc.OuterXml;
			}
			catch (XmlException)
			{
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="classType"></param>
		/// <param name="returnId"></param>
		/// <returns></returns>
		public static string GetNameFromObjectID(int id, Type classType, bool returnId)
		{
			// With returnId set, the decimal ID is the fallback when the object is missing, the
			// lookup fails or it has no Name property; without it the fallback is an empty string.
			string name = "";
			if (returnId)
			{
				name = id.ToString(CultureInfo.InvariantCulture);
			}
			try
			{
				// A result that is not an IDataServiceObject is handled like a missing object.
				IDataServiceObject o = (ClientServerConnection.Instance.FindObject(classType, id, false) as IDataServiceObject);
				if (o == null)
				{
					return name;
				}
				try
				{
					// A missing Name property raises ArgumentException, which keeps the fallback
					// value.
					name = (string)o.Property["Name"];
				}
				catch (ArgumentException)
				{
				}
			}
			catch (DataServiceException)
			{
			}
            catch (ArgumentException)
            {
            }
			return name;
		}

        public static void UpdateHardwareDrivers(String driverName, DriverStatus driverStatus, bool isGlobal)
        {
            try
            {
                lock (_lockDrivers)
                {
                    HardwareDriver drv = null;
                    // The cache is built only on the first call that finds it null; later calls
                    // reuse it.
                    if (_cache == null)
                    {
                        UpdateCache();
                    }
                    if (_cache != null)
                    {
                        // Sort is switched to DriverType so that DataView.Find searches by driver
                        // type, then restored so the shared collection keeps its previous order.
                        String saveSort = _cache.Sort;
                        _cache.Sort = "DriverType";
                        int driverIndex = _cache.DataView.Find(driverName);
                        if (driverIndex != -1)
                        {
                            drv = (HardwareDriver)_cache[driverIndex];
                        }
                        _cache.Sort = saveSort;
                    }
                    // Falls back to a server query when there is no cache or the cache does not
                    // hold the driver.
                    if (drv == null)
                    {
                        String filter = "DriverType = ?";
                        Object[] values = { driverName };
                        drv = ClientServerConnection.Instance.FindObject(typeof(HardwareDriver), filter, values, false) as HardwareDriver;
                    }
                    if (drv == null)
                    {
                        return;
                    }
                    // Status is written only while the stored status is Unknown and differs from
                    // the new one, so once a driver has a known status later calls leave it
                    // unchanged.
                    if ((drv.DriverStatus == DriverStatus.Unknown) && (drv.DriverStatus != driverStatus))
                    {
                        String[] propertyNames = { "DriverStatus" };
                        Object[] propertyValues = { driverStatus };
                        ClientServerConnection.Instance.UpdateObject(drv.ObjectKey, propertyNames, propertyValues);
                    }
                }
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Returns false in every case.
        /// </summary>
        public static bool NeedHardwareAudit()
        {
            return false;
        }

        static void UpdateCache()
        {
            _cache = ClientServerConnection.Instance.FindCollection(typeof(HardwareDriver), null, null) as IDataServiceCollection;
            _cache.LiveData = true;
        }
        #endregion
        #region private static functions
        /// <summary>
        /// Returns 0 for text that is not a decimal Int32: "12x" (FormatException) and
        /// "99999999999" (OverflowException) both give 0, so callers treat 0 as no ID.
        /// </summary>
        private static int ConvertIdString(string idString)
        {          
            int id = 0;
            try 
            {
                id = Convert.ToInt32(idString, CultureInfo.InvariantCulture);
            }
            catch (FormatException) 
            { 
            }
            catch (ArgumentException) 
            { 
            }
            catch (OverflowException) 
            { 
            }    
            return id;
        }
        #endregion
    }
}
