namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Interop;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared.Properties;
    using System.Net.Mail;
    using System.Diagnostics;
    using Microsoft.Win32;
    using Microsoft.Win32.SafeHandles;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Reflection;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using System.Windows.Media.Imaging;
    using System.Windows.Media;

    /// <summary>
    /// Contains utilities to perform utility methods.
    /// </summary>
    public static class Utilities
    {
        public static bool DesignMode {
            get { return (LicenseManager.UsageMode == LicenseUsageMode.Designtime); }
        }
        /// <summary>
        /// Return the executbale path of a service.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        /// <returns>The executable path of the service</returns>
        public static string GetPathOfService(string serviceName)
        {
            // Any WMI failure, including a null PathName, gives an empty string rather than an
            // exception, so callers must treat empty as "not found".
            try
            {
                // Backslashes and single quotes are escaped so the name stays inside the quoted
                // WQL literal; a null name passes through unchanged and the query then matches
                // nothing.
                string safeServiceName = serviceName == null ? serviceName : serviceName.Replace("\\", "\\\\").Replace("'", "\\'");
                WqlObjectQuery wqlObjectQuery = new WqlObjectQuery(string.Format("SELECT * FROM Win32_Service WHERE Name = '{0}'", safeServiceName));
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(wqlObjectQuery);
                ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                foreach (ManagementObject managementObject in managementObjectCollection)
                {
                    string pathName = managementObject.GetPropertyValue("PathName").ToString();
                    // PathName often wraps the executable in double quotes when the path has
                    // spaces; every quote is stripped, so an argument list after the path stays
                    // part of the returned string.
                    while (pathName.Contains("\""))
                    {
                        pathName = pathName.Remove(pathName.IndexOf("\""), 1);
                    }

                    // Only the first matching service is used; service names are unique, so at
                    // most one object is expected.
                    return pathName;
                }

                // Not match has returned so far?
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Return the full temp path of a temp file.
        /// </summary>
        /// <returns>The full temp path of a temp file.</returns>
        public static string GetTempFileName()
        {
            // prepare temp folder path
            string tempFilePath = Path.GetTempFileName();
            string fileName = Path.GetFileName(tempFilePath);
            string tempDir = Path.GetDirectoryName(tempFilePath);
            // The returned name differs from the file Path.GetTempFileName just created, so that
            // zero-byte file stays behind in the temp folder and the returned path does not exist
            // yet.
            tempFilePath = Path.Combine(tempDir, Application.ProductName + "-" + fileName);

            return tempFilePath;
        }

        /// <summary>
        /// Return the full temp path of a temp folder.
        /// </summary>
        /// <returns>The full temp path of a temp folder.</returns>
        public static string CreateTempFolder()
        {
            // Get a tempory filename and replace the file with a folder of the same name
            string pathName = Path.GetTempFileName();
            // The temp file is deleted first because a directory cannot be created over an
            // existing file of the same name; the random name reserves a unique folder path.
            File.Delete(pathName);
            Directory.CreateDirectory(pathName);
            return pathName;
        }

        /// <summary>
        /// Get the application temporary folder.
        /// </summary>
        /// <returns>The application temporary folder's absolute path.</returns>
        public static string GetApplicationTempFolder()
        {
            // Get the temp path
            string appTempPath = Path.GetTempPath();
            // The folder is named after the executable without extension, so every instance of the
            // same program shares one temp folder.
            string appName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            appTempPath = Path.Combine(appTempPath, appName);
            // CreateDirectory would also succeed on an existing folder; the check only skips a
            // redundant call.
            if (!Directory.Exists(appTempPath))
            {
                Directory.CreateDirectory(appTempPath);
            }

            return appTempPath;
        }

        /// <summary>
        /// Replaces any invalid chars in the fileName
        /// </summary>
        /// <param name="fileName">string to process</param>
        /// <returns>string with invalid characters replaced</returns>
        public static string ReplaceInvalidFileNameChars(string fileName)
        {
            // A null fileName throws here, since StringBuilder cannot be built from null in this
            // overload path only when used; an empty name returns empty.
            StringBuilder sb = new StringBuilder(fileName);

            // get a list of bad filename chars
            char[] illegalChars = Path.GetInvalidFileNameChars();

            foreach (char c in illegalChars)
            {
                // Each invalid character becomes an underscore, so the length is kept, e.g.
                // "a:b?.txt" becomes "a_b_.txt".
                sb.Replace(c, '_');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Return the new file name with old file name, date time and extension
        /// Format of the  new file name - {oldFileName}.{Date}{extension}
        /// Date format - MM-dd-yyyy.hh.mm.ss.ffff
        /// </summary>
        /// <param name="originalFile">Original file name</param>
        /// <param name="timeStampDate">Date as a TimeStamp</param>
        /// <returns>File Name appended with Date</returns>
        public static string AddTimeStamp(string originalFile, DateTime timeStampDate)
        {
            Debug.Assert(originalFile != null);
            StringBuilder newFileNameBuffer = new StringBuilder(originalFile);

            // TimeStamp pattern for XML file - MM-dd-yyyy.hh.mm.ss.ffff
            const string ImportExportXmlTimeStampParttern = "MM-dd-yyyy.hh.mm.ss.ffff";
            const string ImportExportXmlExtension = ".xml";
            string fileNameWithoutExtension = string.Empty;

            try
            {
                // ChangeExtension with "." keeps the trailing dot, e.g. "export.xml" becomes
                // "export." so the timestamp follows the dot.
                fileNameWithoutExtension = Path.ChangeExtension(newFileNameBuffer.ToString(), ".");
            }
            catch (ArgumentException)
            {
                throw;
            }

            newFileNameBuffer = new StringBuilder(fileNameWithoutExtension);

            try
            {
                // Append Date to file name
                newFileNameBuffer.Append(timeStampDate.ToString(ImportExportXmlTimeStampParttern, CultureInfo.CurrentCulture));

                // Add extension to new file name buffer
                newFileNameBuffer.Append(ImportExportXmlExtension);
            }
            catch (ArgumentOutOfRangeException)
            {
                throw;
            }

            return newFileNameBuffer.ToString();
        }

        /// <summary>
        /// Return whether the given file is a file on server.
        /// Note: It's using International Comparison.
        /// </summary>
        /// <param name="fileName">File Name along with full path.</param>
        /// <param name="defaultImportDir">The default Import folder path.</param>
        /// <returns>True if the file is sitting at Server, Otherwise return false.</returns>
        public static bool IsFileOnServer(string fileName, string defaultImportDir)
        {
            // GetFullPath resolves relative names against the current directory and throws on
            // null, empty or malformed input instead of returning null.
            string fileFullPath = Path.GetFullPath(fileName);
            if (fileFullPath == null)
            {
                return false;
            }

            // The prefix test ignores case using the current culture; a sibling folder whose name
            // starts with the import folder name also matches, since no separator is required.
            if (fileFullPath.StartsWith(defaultImportDir, true, null))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets whether the given file name is valid.
        /// </summary>
        /// <param name="fileName">File Name ///without a full path.</param>
        /// <returns>Returns true if the file is valid, Otherwise false.</returns>
        public static bool IsValidFileName(string fileName)
        {
            // check if the fileName contains any invalid characters
            fileName = Path.GetFileName(fileName);
            // The length test rejects only a name of exactly 260 characters; longer names pass
            // this check.
            if (fileName == null || fileName.Length == 0 || fileName.Length == 260)
            {
                return false;
            }

            char[] charsInFileName = Path.GetInvalidFileNameChars();

            foreach (char chr in charsInFileName)
            {
                if (fileName.IndexOf(chr) >= 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Method to validate if the given email address is valid or not.
        /// This will use inbuilt MailAddress class to validate.
        /// </summary>
        /// <param name="emailAddress">string containing email address</param>
        /// <returns>true if the email address is valid, false otherwise.</returns>
        public static bool ValidateEmailAddress(string emailAddress)
        {
            try
            {
                MailAddress validate = new MailAddress(emailAddress);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines if the given ID is the ID for an all objects group.
        /// </summary>
        /// <param name="ObjectID">the ID to check</param>
        /// <returns>true if the ID correspond to an all objects group</returns>
        public static bool IsAllObjectsGroup(int ObjectID)
        {
            // Group IDs 1663 through 1800 inclusive are treated as all-objects groups.
            return ObjectID >= 1663 && ObjectID <= 1800;
        }

        /// <summary>
        /// Trace the given format string with formatted arguments.
        /// </summary>
        /// <param name="traceSwitch">Trace switch being used.</param>
        /// <param name="level">Trace level.</param>
        /// <param name="format">The format string to be used for writing.</param>
        /// <param name="args">Strings to be formatted under guidance of the format string.</param>
        public static void XFFormattedTrace(TraceSwitch traceSwitch, System.Diagnostics.TraceLevel level, string format, params object[] args)
        {
            bool shouldTrace = false;
            // Off and any unlisted level never trace; the other levels follow the switch's own
            // threshold.
            switch (level)
            {
                case TraceLevel.Off:
                    break;
                case TraceLevel.Info:
                    shouldTrace = traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    shouldTrace = traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    shouldTrace = traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    shouldTrace = traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }

            if (shouldTrace)
            {
                // A format string without arguments is still run through string.Format, so stray
                // braces in it throw FormatException.
                string trace = string.Format(CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(trace);
            }
        }

        /// <summary>
        /// Trace the given strings.
        /// </summary>
        /// <param name="traceSwitch">Trace switch being used.</param>
        /// <param name="level">Trace level.</param>
        /// <param name="source">Strings to be appended.</param>
        public static void XFTrace(TraceSwitch traceSwitch, System.Diagnostics.TraceLevel level, params Object[] source)
        {
            bool shouldTrace = false;
            switch (level)
            {
                case TraceLevel.Off:
                    break;
                case TraceLevel.Info:
                    shouldTrace = traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    shouldTrace = traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    shouldTrace = traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    shouldTrace = traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }
            if (shouldTrace)
            {
                StringBuilder sb = new StringBuilder();
                foreach (Object o in source)
                {
                    // A null element in source throws when the trace is enabled; when tracing is
                    // off, nothing is evaluated.
                    sb.Append(o.ToString());
                }

                Trace.WriteLine(sb.ToString());
            }
        }

        /// <summary>
        /// Converts the specified value from a type to another.
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <param name="destinationType">destination type of the conversion</param>
        public static object ConvertValueType(Type destinationType, object value)
        {
            object result = value;

            // Conversion is skipped for null values and for values already assignable to the
            // destination type; those are returned as they are.
            if (((value != null) && (!value.GetType().Equals(destinationType))) &&
                (!destinationType.IsAssignableFrom(value.GetType())))
            {
                // try using the descriptor of the type of the value
                TypeConverter converter = TypeDescriptor.GetConverter(value);
                // The value's own converter is tried first, then the destination type's converter.
                if (converter.CanConvertTo(destinationType))
                {
                    result = converter.ConvertTo(value, destinationType);
                }
                else
                {
                    // try using the property type descriptor
                    converter = TypeDescriptor.GetConverter(destinationType);
                    if (converter.CanConvertFrom(value.GetType()))
                    {
                        result = converter.ConvertFrom(value);
                    }
                    else
                    {
                        // if everything fails try to convert to string and then to the destinationType
                        result = converter.ConvertFrom(value.ToString());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a datetime set to the local date without the time.
        /// </summary>
        /// <param name="date">the datetime value to convert</param>
        /// <returns>A datetime set at 00:00:00 for the local date without timezone info</returns>
        public static DateTime ConvertToDateOnly(DateTime date)
        {
            return CoreUdfFieldDef.LocalDateOnly(date);
        }

        /// <summary>
        /// Returns a datetime set to the local time without the date.
        /// </summary>
        /// <param name="time">the datetime value to convert</param>
        /// <returns>A datetime set at 01/01/1900 for the local time without timezone info</returns>
        public static DateTime ConvertToTimeOnly(DateTime time)
        {
            return CoreUdfFieldDef.LocalTimeOnly(time);
        }


        /// <summary>
        /// Get the format string for sompe type of DynamicViewColumn.
        /// </summary>
        /// <param name="columnType">DynamicViewColumn type.</param>
        /// <returns>Return the format string for sompe type of DynamicViewColumn.</returns>
        public static string CurrentCultureDateFormat(DynamicViewColumnType columnType)
        {
            string dateFormat;
            switch (columnType)
            {
                case DynamicViewColumnType.Date:
                    dateFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    break;
                case DynamicViewColumnType.Time:
                    dateFormat = Application.CurrentCulture.DateTimeFormat.ShortTimePattern;
                    break;
                default:
                    // Every column type except Date and Time gets both patterns, e.g. "M/d/yyyy
                    // h:mm tt" under en-US.
                    dateFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + Application.CurrentCulture.DateTimeFormat.ShortTimePattern;
                    break;
            }

            return dateFormat;
        }

        /// <summary>
        /// Convert a DateTime to a local string
        /// </summary>
        /// <param name="dateTime">datetime object to convert to local</param>
        /// <param name="includeTime">Should time be included</param>
        /// <returns>a short date and optionally time string</returns>
        /// <remarks>This method is used in the place of the dataSetGrid.LocalTime method.</remarks>
        public static string DateToLocalString(DateTime? dateTime, bool includeTime = false)
        {
            string dateValue = "";
            if (dateTime.HasValue)
            {
                // An invariant-culture string is set first so that a formatting failure below
                // still leaves a readable value.
                dateValue = dateTime.Value.ToString(CultureInfo.InvariantCulture);
                try
                {
                    dateValue = dateTime.Value.ToShortDateString();
                    if (includeTime)
                    {
                        dateValue = dateValue + " " + dateTime.Value.ToShortTimeString();
                    }
                }
                catch (Exception)
                {
                }
            }

            return dateValue;
        }

        /// <summary>
        /// Return a TimeSpan localized string
        /// </summary>
        /// <param name="timeSpan">TimeSpan value</param>
        /// <returns>a localized string value</returns>
        public static string TimeSpanLocalStirng(TimeSpan timeSpan)
        {
            string localized = timeSpan.ToString();
            // Zero and negative spans keep the default TimeSpan.ToString form.
            if (timeSpan.TotalMinutes > 0)
            {
                // TotalHours is positive whenever TotalMinutes is, so this branch is never reached
                // for positive spans.
                if (timeSpan.TotalHours <= 0)
                {
                    localized = string.Format(Resources.FormatTimeSpanMM, timeSpan.TotalMinutes);
                }
                else if (timeSpan.TotalHours <= 24)
                {
                    // TotalHours is fractional, so 90 minutes passes 1.5 with Minutes = 30; the
                    // resource format decides how that renders.
                    localized = string.Format(timeSpan.Minutes <= 0 ? Resources.FormatTimeSpanHH : Resources.FormatTimeSpanHHMM, timeSpan.TotalHours, timeSpan.Minutes);
                }
                else
                {
                    // Days is rounded up past a full day, e.g. 25 hours has Days = 1 and shows 2
                    // days; exactly 48 hours shows 3.
                    localized = string.Format(Resources.FormatTimeSpanDD, timeSpan.Days + 1);
                }
            }

            return localized;
        }

        /// <summary>
        /// Returns the translated value of an object.
        /// </summary>
        /// <remarks>
        /// if the object is an Enum, this function returns the translated
        /// text for the enumeration value, otherwise the value of the
        /// ToString method.
        /// </remarks>
        /// <param name="value">the value to translate</param>
        /// <returns>the translated string</returns>
        public static string GetTranslatedValue(object value)
        {
            // For null, typeof(Type) is passed only to satisfy the overload; the null check there
            // returns an empty string before it is used.
            return GetTranslatedValue(value, value != null ? value.GetType() : typeof(Type));
        }

        /// <summary>
        /// Make first character of a string as upper case
        /// </summary>
        /// <param name="value">input string</param>
        /// <returns>input string with first character in upper case</returns>
        public static string FirstCharToUpper(string value)
        {
            if (!String.IsNullOrEmpty(value))
            {
                if (value.Length > 1)
                {
                    value = char.ToUpper(value[0]) + value.Substring(1);
                }
                else
                {
                    value = value.ToUpper();
                }
            }

            return value;
        }

        /// <summary>
        /// Returns the translated value of an object.
        /// </summary>
        /// <remarks>
        /// if the object is an Enum, this function returns the translated
        /// text for the enumeration value, otherwise the value of the
        /// ToString method.
        /// </remarks>
        /// <param name="value">the value to translate</param>
        /// <param name="resourceOwner">The class that contains the translated resources</param>
        /// <returns>the translated string</returns>
        public static string GetTranslatedValue(object value, Type resourceOwner)
        {
            string translatedValue = "";

            // if Db type is string and value is null set it to empty string.
            if (value != null)
            {
                if (IsEnum(value.GetType()))
                {
                    // IsEnum also accepts RuntimeEnum types, so anything that is not a CLR enum
                    // here is cast to RuntimeEnum.
                    if (value.GetType().IsEnum)
                    {
                        translatedValue = GetEnumTranslatedValue((Enum)value, resourceOwner);
                    }
                    else  // Must be a RuntimeEnum, which is an Enum intialized at runtime.
                    {
                        translatedValue = ((RuntimeEnum)value).GetTranslatedName(CultureInfo.CurrentUICulture);
                    }
                }
                else
                {
                    translatedValue = value.ToString();
                }
            }

            return translatedValue;
        }

        /// <summary>
        /// Returns true if the given type is an Enum
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Boolean IsEnum(Type type)
        {
            return type.IsEnum || RuntimeEnum.IsRuntimeEnum(type);
        }

        /// <summary>
        /// Returns the resource ID for the display name of the given enum value.
        /// </summary>
        /// <param name="value">the enum value</param>
        /// <returns>the string used to index the translated text for the display name of the value
        /// in the resource table of the class owning the enumeration</returns>
        public static string GetEnumResourceID(Enum value)
        {
            // The resource key is the enum type name plus the value name, e.g. Color.Red gives
            // "Color_Red"; a combined flags value gives "Color_Red, Blue".
            return value.GetType().Name + "_" + value.ToString();
        }

        /// <summary>
        /// Returns the translated display name for the given enum value.
        /// </summary>
        /// <param name="value">the enum value</param>
        /// <returns>the translated display name</returns>
        public static string GetEnumTranslatedValue(Enum value)
        {
            return GetEnumTranslatedValue(value, value.GetType());
        }

        /// <summary>
        /// Returns the translated display name for the given enum value.
        /// </summary>
        /// <param name="value">the enum value</param>
        /// <param name="resourceOwner">the class that contains the translated resources</param>
        /// <returns>the translated display name</returns>
        public static string GetEnumTranslatedValue(Enum value, Type resourceOwner)
        {
            return CoreUtilities.GetTranslatedStringFromResourceId(resourceOwner, GetEnumResourceID(value));
        }

        /// <summary>
        /// Returns the list of values for the given Enum type, optionally filtered by its filter attributes.
        /// </summary>
        /// <param name="field">The Enum type to list the values of</param>
        /// <param name="owner">The owner of this attribute</param>
        /// <param name="target">The filter target to use in the search</param>
        /// <returns>List of EnumValues that associated with the supplied attribute</returns>
        public static List<EnumValues> GetEnumValues(Type field, Type owner, ObjectFiltersAttribute.FilterTarget? target = null)
        {
            List<EnumValues> values = new List<EnumValues>();
            if (field.IsEnum)
            {
                foreach (Enum name in Enum.GetValues(field))
                {
                    values.Add(new EnumValues(name, owner));
                }

                if (target != null)
                {
                    // Only filter attributes whose target overlaps the requested one and which
                    // list the owner type's name apply.
                    IEnumerable<ObjectFiltersAttribute> filters = field.GetCustomAttributes(typeof(ObjectFiltersAttribute)).OfType<ObjectFiltersAttribute>().Where(filter => (filter.Target & target) != 0 &&
                                                                                                                   filter.TypeNames.Contains(owner.Name)).ToList();
                    // With no applicable filter every value is kept; with one or more, a value is
                    // kept if any filter lists its name.
                    if (filters.Count() > 0)
                    {
                        values = values.Where(value => (filters.FirstOrDefault(filter => filter.EnumValues.Contains(value.rawValue.ToString())) != null)).ToList();
                    }
                }
            }
            else if (field.IsSubclassOf(typeof(RuntimeEnum)))
            {
                // An empty constant is created only as an instance to call GetValues on.
                RuntimeEnum runtimeEnum = RuntimeEnum.CreateConstant(field, "");
                int index = 0;
                foreach (RuntimeEnum name in runtimeEnum.GetValues())
                {
                    // Runtime enum entries get their list position as the integer value, not a
                    // declared value.
                    values.Add(new EnumValues(name, index++));
                }
            }

            return values;
        }

        /// <summary>
        /// Get tool tip resource id from a string containing the property name
        /// </summary>
        /// <param name="propertyName">string containing property name</param>
        /// <returns>string containing resource id</returns>
        public static string GetToolTipResourceId(string propertyName)
        {
            if (propertyName == null)
            {
                return "";
            }

            return propertyName + "ToolTipText";
        }

        /// <summary>
        /// Function to return a image of fixed size from the original size.
        /// </summary>
        /// <param name="imgPhoto">Original Image</param>
        /// <param name="Width">Fixed Width</param>
        /// <param name="Height">Fixed Height</param>
        /// <returns>Fixed Size Image</returns>
        public static Image FixedSize(Image imgPhoto, int Width, int Height, AnchorStyles anchor)
        {
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            // The larger of the two scale factors is used, so the image covers the whole target
            // and the overflow is cropped by the anchor.
            nPercentW = (Width / (float)sourceWidth);
            nPercentH = (Height / (float)sourceHeight);
            // e.g. a 400x200 source into 100x100: W scale 0.25, H scale 0.5, so scale 0.5 gives
            // 200x100 and destX defaults to (100-200)/2 = -50, centring the crop.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentW;
                switch (anchor)
                {
                    case AnchorStyles.Top:
                        destY = 0;
                        break;
                    case AnchorStyles.Bottom:
                        // destY is zero or negative here, pushing the excess above the top edge so
                        // the bottom stays in view.
                        destY = (int)(Height - (sourceHeight * nPercent));
                        break;
                    default:
                        destY = (int)((Height - (sourceHeight * nPercent)) / 2);
                        break;
                }
            }
            else
            {
                nPercent = nPercentH;
                switch (anchor)
                {
                    case AnchorStyles.Left:
                        destX = 0;
                        break;
                    case AnchorStyles.Right:
                        // destX is zero or negative, so the right side of the image stays in view.
                        destX = (int)(Width - (sourceWidth * nPercent));
                        break;

                    default:
                        destX = (int)((Width - (sourceWidth * nPercent)) / 2);
                        break;
                }
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The 24-bit format drops any alpha channel; transparent areas come out as black.
            Bitmap bmPhoto = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            // Copying the source DPI keeps DrawImage from rescaling by a resolution difference.
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);
            grPhoto.Dispose();
            return bmPhoto;
        }

        /// <summary>
        /// Applies right to left formatting to the foreground and background form
        /// </summary>
        /// <param name="container">the form to setup.</param>
        public static void HandleRightToLeftLayout(Control container)
        {
            HandleRightToLeftLayout(container, false);
        }

        /// <summary>
        /// Applies right to left formatting to the foreground and background form
        /// </summary>
        /// <param name="container">the form to setup.</param>
        /// <param name="topMost">Flag to set to control with the highest level of the container control.</param>
        public static void HandleRightToLeftLayout(Control container, bool topMost)
        {
            CultureInfo culture = System.Globalization.CultureInfo.CurrentUICulture;
            bool useRtL = culture.TextInfo.IsRightToLeft;
            // Nothing changes in a left-to-right UI culture; the useRtL variable above is not
            // used.
            if (culture.TextInfo.IsRightToLeft)
            {
                if (container is Form)
                {
                    Form frm = container as Form;
                    // Both properties are needed for a Form to mirror its layout; RightToLeft
                    // alone only reverses text.
                    frm.RightToLeftLayout = true;
                    frm.RightToLeft = RightToLeft.Yes;
                }

                HandleRightToLeft(container, topMost);
            }
        }

        /// <summary>
        /// Method to change the right to left property on the controls
        /// </summary>
        /// <param name="container">The container control for the child controls</param>
        /// <param name="topMost">Flag to set to control with the highest level of the container control.</param>
        private static void HandleRightToLeft(Control container, bool topMost)
        {
            foreach (Control c in container.Controls)
            {
                // RightToLeftLayout is set by reflection on any control type that has it, since
                // there is no shared base property.
                PropertyInfo prop = c.GetType().GetProperty("RightToLeftLayout");
                if (prop != null)
                {
                    prop.SetValue(c, true, null);
                }

                if (topMost)
                {
                    // At the top level each child's left edge is mirrored inside the container
                    // width, e.g. a 50-wide control at Left 10 in a 300-wide container moves to
                    // 240.
                    c.Left = container.Width - (c.Left + c.Width);
                }
                else if (c is GroupBox || c is TabPage || c is TabControl || c is Panel)
                {
                    // Below the top level only children of these container types are mirrored,
                    // each within its own parent's width.
                    foreach (Control groupBoxControl in c.Controls)
                    {
                        groupBoxControl.Left = c.Width - (groupBoxControl.Left + groupBoxControl.Width);
                    }
                }

                if (c.Controls.Count > 0)
                {
                    // Recursion always passes false, so the top-level mirroring is applied only to
                    // direct children.
                    HandleRightToLeft(c, false);
                }
            }
        }

        /// <summary>
        /// Setup the help provider for a control
        /// </summary>
        /// <param name="c">the control to set up the helpprovider for.</param>
        /// <param name="keyword">the keyword to use for openning the HTML page in the help file, usually the resource ID for the control.</param>
        /// <param name="help">the helpprovider to use.</param>
        public static void SetupHelpProvider(Control c, string keyword, ref HelpProvider help)
        {
            // The same keyword is applied to the control and every descendant, so all of them open
            // the same help topic.
            help.SetHelpKeyword(c, keyword);
            help.SetHelpNavigator(c, HelpNavigator.Topic);
            help.SetShowHelp(c, true);
            foreach (Control ctrl in c.Controls)
            {
                Utilities.SetupHelpProvider(ctrl, keyword, ref help);
            }
        }

        /// <summary>
        /// Determine if the control should be visible based on the enum's filter target parameters and if the control's parent module is visible.
        /// </summary>
        /// <param name="type">enum type.</param>
        /// <param name="objectName">Module object name.</param>
        /// <param name="value">Value being checked.</param>
        /// <param name="target">Filter target parameter.</param>
        /// <returns>True if the control if visible; false otherwise.</returns>
        public static bool ShowThisEnumValue(Type type, string objectName, string value, ObjectFiltersAttribute.FilterTarget target = ObjectFiltersAttribute.FilterTarget.TargetTriggers)
        {
            bool visible = true;

            // This should never be visible
            if (string.Compare("Unknown", value, true) == 0)
            {
                return false;
            }

            try
            {
                // Determine if this control has a filter object on it.
                object[] attributes = type.GetCustomAttributes(false);
                foreach (Attribute attribute in attributes)
                {
                    if (attribute is ObjectFiltersAttribute)
                    {
                        ObjectFiltersAttribute filterObject = attribute as ObjectFiltersAttribute;

                        // Check if we have the right control
                        if ((filterObject.Target & target) != 0)
                        {
                            bool modFound = false;
                            foreach (string objectNameEl in filterObject.TypeNames)
                            {
                                // Module names are matched ignoring case; the loop does not stop
                                // at the first hit.
                                if (string.Compare(objectName, objectNameEl, true) == 0)
                                {
                                    modFound = true;
                                }
                            }

                            // only adjust if this module is registered
                            if (modFound)
                            {
                                foreach (String possibleValue in filterObject.EnumValues)
                                {
                                    if (string.Compare(possibleValue, value, true) == 0)
                                    {
                                        // A listed value is shown as soon as one applicable filter
                                        // lists it, even if an earlier filter hid it.
                                        return true;
                                    }
                                }

                                // A registered module whose filter does not list the value hides
                                // it unless a later filter lists it.
                                visible = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return visible;
        }

        /// <summary>
        /// Determine if the system is the embedded OS.
        /// </summary>
        /// <returns>True if the OS is embedded; false otherwise</returns>
        public static bool IsEmbeddedOS()
        {
            string regPath = "SOFTWARE\\Renvenor\\SiteServer2";
            string regPath64 = "SOFTWARE\\wow6432node\\Renvenor\\SiteServer2";
            try
            {
                // Open the main key for reading
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(Environment.Is64BitProcess ? regPath64 : regPath);

                // Check the flag value under the main key
                if (registryKey != null)
                {
                    // A missing or non-integer IsSiteServer value throws here and is reported as
                    // not embedded.
                    return (int)registryKey.GetValue("IsSiteServer") == 1;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Class to hold useful information about an enum type value.
        /// </summary>
        public struct EnumValues
        {
            /// <summary>
            /// Enum value's name
            /// </summary>
            public readonly string enumName;

            /// <summary>
            /// Enum value's name resource id; primarily used for the translation lookup.
            /// </summary>
            public readonly string enumNameResourceID;

            /// <summary>
            /// Translated enum value's name
            /// </summary>
            public readonly string translatedEnumName;

            /// <summary>
            /// Integer value of the enum value
            /// </summary>
            public readonly int enumValue;

            /// <summary>
            /// The enum value being stored in the list.
            /// </summary>
            public readonly object rawValue;

            /// <summary>
            /// Initializes a new instance of the EnumValues class.
            /// </summary>
            /// <param name="value">the enum value</param>
            /// <param name="resourceOwner">the class that contains the translated resources</param>
            public EnumValues(Enum value, Type resourceOwner)
            {
                enumName = Enum.GetName(value.GetType(), value);
                enumNameResourceID = GetEnumResourceID(value);
                // Convert.ToInt32 throws for enum values outside the Int32 range, such as large
                // ulong values.
                enumValue = Convert.ToInt32(value, CultureInfo.CurrentCulture);
                translatedEnumName = GetEnumTranslatedValue(value, resourceOwner);
                rawValue = value;
            }

            /// <summary>
            /// Initializes a new instance of the EnumValues class.
            /// </summary>
            /// <param name="value">the runtime enum value</param>
            /// <param name="index">the index of the value</param>
            public EnumValues(RuntimeEnum value, int index)
            {
                enumName = value.Name;
                enumNameResourceID = "";
                enumValue = index;
                translatedEnumName = value.TranslatedName;
                rawValue = value;
            }
        } //// struct EnumValues

        [System.Runtime.Serialization.DataContract(Namespace = "LanneDex.CrossFire.Common.Shared")]
        public enum AdjustFrameRateEnum
        {
            [System.Runtime.Serialization.EnumMember]
            Unknown = -1,
            [System.Runtime.Serialization.EnumMember]
            Value0,
            [System.Runtime.Serialization.EnumMember]
            Value1,
            [System.Runtime.Serialization.EnumMember]
            Value2,
            [System.Runtime.Serialization.EnumMember]
            Value3,
            [System.Runtime.Serialization.EnumMember]
            Value4,
            [System.Runtime.Serialization.EnumMember]
            Value5,
            [System.Runtime.Serialization.EnumMember]
            Value6
        }

        /// <summary>
        /// Class used for holding the resource ID of the associated display name for the value.
        /// </summary>
        /// <typeparam name="TEnum">the enumeration type</typeparam>
        [Serializable]
        public class TranslatedEnumValue<TEnum>
        {
            /// <summary>
            /// the actual enumeration value
            /// </summary>
            public readonly TEnum value;

            /// <summary>
            /// Initializes a new instance of the TranslatedEnumValue class.
            /// </summary>
            /// <param name="value">the enum value</param>
            public TranslatedEnumValue(TEnum value)
            {
                this.value = value;
            }

            /// <summary>
            /// Returns the translated display name as the string value of this object.
            /// </summary>
            /// <returns>the translated display name</returns>
            public override string ToString()
            {
                // TEnum is not constrained to Enum, so a non-enum type argument throws
                // InvalidCastException here.
                return GetEnumTranslatedValue((Enum)(object)this.value);
            }
        } //// TranslatedEnumValue<TEnum>

        #region Import from scs_client

        /// <summary>
        /// Wrapper class for SafeHandle dealing with IntPtr values that must be released.
        /// </summary>
        public class SafeHBitmapHandle : SafeHandleZeroOrMinusOneIsInvalid
        {
            /// <summary>
            /// DeleteObject from Win32
            /// </summary>
            /// <param name="hObject">Hobject to delete</param>
            /// <returns>true if the object was deleted</returns>
            [DllImport("gdi32.dll")]
            public static extern bool DeleteObject(IntPtr hObject);

            /// <summary>
            /// Initializes a new instance of the SafeHBitmapHandle class.
            /// </summary>
            /// <param name="preexistingHandle">preexistingHandle</param>
            /// <param name="ownsHandle">ownsHandle</param>
            [System.Security.SecurityCritical]
            public SafeHBitmapHandle(IntPtr preexistingHandle, bool ownsHandle) :
                base(ownsHandle)
            {
                // The handle is stored here so that disposing the wrapper calls DeleteObject on
                // it.
                base.SetHandle(preexistingHandle);
            }

            /// <summary>
            /// Release unmanaged handles
            /// </summary>
            /// <returns>Release status</returns>
            protected override bool ReleaseHandle()
            {
                // GetHbitmap allocates a GDI bitmap the GC does not track; without this release
                // each conversion leaks a GDI handle.
                return DeleteObject(base.handle);
            }
        }

        /// <summary>
        /// Method to convert from Windows image object to WPF image object
        /// </summary>
        /// <param name="origImage">Windows Image Object</param>
        /// <param name="wpfImage">WPF Image Object</param>
        /// <returns>true if conversion was successful false otherwise</returns>
        public static bool ConvertImageToWpfImage(System.Drawing.Image origImage, out System.Windows.Controls.Image wpfImage)
        {
            bool success = true;
            wpfImage = null;

            try
            {
                System.Windows.Controls.Image newImage = new System.Windows.Controls.Image();

                // A null image still returns true but leaves wpfImage null.
                if (origImage != null)
                {
                    // A fresh Bitmap copy is made so GetHbitmap works for any Image subtype.
                    System.Drawing.Bitmap trueBitmap = new System.Drawing.Bitmap(origImage);
                    IntPtr hBitmap = trueBitmap.GetHbitmap();

                    using (Utilities.SafeHBitmapHandle handle = new SafeHBitmapHandle(hBitmap, true))
                    {
                        // The bitmap source copies the pixels, so the GDI handle can be released
                        // when the using block ends.
                        ImageSource imageSource = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, System.IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                        newImage.Source = imageSource;

                        wpfImage = newImage;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Utilities: ConvertImageToWpfImage: Error occurred={0}", ex.Message));
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Get the valid CultureName from CultureInfo
        /// </summary>
        /// <returns>the list of valid CultureInfo</returns>
        [DebuggerNonUserCode()]
        public static IEnumerable<CultureInfo> GetDefaultCultures()
        {
            List<CultureInfo> cultures = new List<CultureInfo>();
            // English is always first in the list, whether or not a folder for it exists.
            cultures.Add(CultureInfo.GetCultureInfo("en"));

            foreach (string directory in Directory.GetDirectories(Path.GetDirectoryName(Application.ExecutablePath)))
            {
                try
                {
                    string cultureName = Path.GetFileName(directory);
                    string neutralName = String.Empty;

                    // This first checks the force the directory name to be a valid culture name, as any other
                    // random directories will also be added if we don't.
                    if (cultureName.Length == 2 || (cultureName.Length == 5 && cultureName[2] == '-'))
                    {
                        CultureInfo cultureInfo = CultureInfo.GetCultureInfo(cultureName);

                        // Make sure that this is a valid culture.
                        if (null != cultureInfo)
                        {
                            // This checks to see if this is a specific culture, such as en-US.
                            if (cultureName.Length == 5 && cultureName[2] == '-')
                            {
                                // Only add the specific culture if its neutral culture is not in the list yet.
                                neutralName = cultureName.Substring(0, 2);
                                // A specific culture is skipped when its two-letter neutral
                                // culture is already listed; order of the folder listing therefore
                                // matters.
                                if (!cultures.Contains(CultureInfo.GetCultureInfo(neutralName)))
                                {
                                    cultures.Add(cultureInfo);
                                }
                            }
                            else if (cultureName.Length == 2)
                            {
                                // This neutral culture replaces any cultures already in the list that start with its name.
                                foreach (CultureInfo cci in cultures.Where(
                                        cci => cci.Name.StartsWith(cultureName)).ToArray<CultureInfo>())
                                {
                                    // Removal works on a copy of the matches because the list
                                    // cannot change while it is being enumerated.
                                    cultures.Remove(cci);
                                }

                                cultures.Add(cultureInfo);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // Ensure that the default Culture and User Interface Culture are accounted for. If the two aren't the same,
            // they may not be getting included in our list. The current Culture may be different than the User Interface
            // Culture and so we need to check if this is already in the list of cultures.
            if (!cultures.Contains(CultureInfo.CurrentCulture) && !cultures.Contains(CultureInfo.CurrentCulture.Parent))
            {
                cultures.Add(CultureInfo.CurrentCulture);
            }

            if (!cultures.Contains(CultureInfo.CurrentUICulture) && !cultures.Contains(CultureInfo.CurrentUICulture.Parent))
            {
                cultures.Add(CultureInfo.CurrentUICulture);
            }

            return cultures;
        }

        #endregion

    }  // End Class

} // End Namespace
