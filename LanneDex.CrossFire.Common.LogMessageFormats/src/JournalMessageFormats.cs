/*
 * Turns a journal message type, a format id and either an XML payload or an object array into
 * localized display text, using format definitions cached in a static hashtable. GetFormatInfo
 * resolves a definition, asking JournalFormatObjects to load it on a miss, while
 * AddFormatInformation stores it. Each Format and GetMessages overload then maps a negative id to
 * a real one through JournalFormatObjects.FormatId and may switch to an alternative definition,
 * picked by configured options or by which values are present. They translate the template through
 * ResourceHolder, extract and translate the values, and fill the template with string.Format. A
 * missing definition shows up as a returned formatId that differs from the requested one, and most
 * paths then fall back to the message type text. The culture, the hashtable and the alternative
 * ids written back into cached definitions are static state shared by every caller.
 */
using System;
using System.Text;
using System.Globalization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats.Properties;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	/// <summary>
	/// Class of MessageFormats Tool
	/// </summary>
	public static class JournalMessageFormats
	{
		#region Constructor
		// user may set the specific culture to be used at Journal
		// if not the CurrentCulture will be using on the processing
		private static CultureInfo _culture;
		/// <summary>
		/// The level comes from the configured switch named "JournalMessageFormats". Only
		/// TraceError is checked here, so the catch blocks write their messages only when that
		/// switch is set to Error or higher.
		/// </summary>
		static private System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("JournalMessageFormats", "JournalMessageFormats Trace switch");

		/// <summary>
		/// Get or Set the current culture to be used on the formatting
		/// </summary>
		public static CultureInfo Culture
		{
			// While nothing has been set, this reads CultureInfo.CurrentCulture on every call, so
			// the fallback follows the calling thread's culture at that moment rather than a
			// captured value.
			get
			{
				if (_culture == null)
					return CultureInfo.CurrentCulture;
				else
					return _culture;
			}
			set
			{
				// Assigning null brings back the CurrentCulture fallback above.
				_culture = value;
			}
		}
		#endregion

		#region Private data members
		/// <summary>
		/// Values are LogMessageFormatInformation objects shared by all callers. Format and
		/// GetMessages write resolved alternative ids back into their confOptions, so those changes
		/// persist for later calls. Entries are added only through AddFormatInformation, under the
		/// SyncRoot lock, and are read without it here.
		/// </summary>
		private static System.Collections.Hashtable _formatObjectIdMap = new System.Collections.Hashtable();
		#endregion

		#region Function members

		/// <summary>
		/// A miss yields a new object with formatId 0 rather than null. Callers therefore test for
		/// "not found" by comparing the returned formatId with the id they asked for.
		/// </summary>
		internal static LogMessageFormatInformation GetFormatInfo(string messageType, int formatId)
		{
			object obj = null;
			string key = "";
			// Ids at or above 200000000 ignore messageType. For example, 200000005 gives the key
			// "SystemError_200000005", while id 42 of type "Alarm" gives "Alarm_42".
			if (formatId >= 200000000)
			{
				key = string.Format("SystemError_{0}", formatId);
			}
			else
			{
				key = string.Format("{0}_{1}", messageType, formatId);
			}
			
			// Zero and negative ids skip the lookup altogether and end in the empty result below.
			if (formatId > 0)
			{
				if (!_formatObjectIdMap.ContainsKey(key))
				{
					// The loader is asked for the definition on a miss. If the key is still absent
					// afterwards, the Hashtable indexer below returns null, which ends in the
					// empty result instead of an exception.
					JournalFormatObjects.LoadFormatObject(messageType, 0, formatId); 
				}
				obj = _formatObjectIdMap[key];
			}

			if (obj != null)
				return (LogMessageFormatInformation)obj;
			else
				return new LogMessageFormatInformation() { formatId = 0 };
		}

		/// <summary>
		/// Formats the given message xml using the given localization information.
		/// It supports the usage of a specific format id instead of just the id of the base format given in the log
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="formatId"></param>
		/// <param name="messageXml"></param>
		/// <param name="options"></param>
		/// <param name="localInfo"></param>
		/// <returns></returns>
		public static string Format(string messageType, int formatId, string messageXml, string options, LocalizationInfo localInfo)
		{
			// Without localization info, the current thread culture and the local time zone are
			// used, so value translation still has a culture to work with.
			if (localInfo == null)
			{
				localInfo = new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone);
			}

			CultureInfo culture = localInfo.Culture;

			string returnedString;
			string translatedStr = "";
			// The options form a list of semicolon-terminated names, built from the system
			// variable and extended with the caller's text. Options are later matched by
			// substring, so a caller can enable one by passing e.g. "DisplayCardInJournal;".
			string formatOptions = GetFormatOptions();
			if (options != null && options.Length > 0)
			{
				formatOptions += options;
			}

			// Holds the id of whichever alternative format the option loop settles on. It starts
			// as the caller's id.
			int formatIdLocal = formatId;
			try
			{
				int currentFormatId = formatIdLocal;

				// A negative id is resolved per message type. The XML is passed along as well, so
				// the resolved id may depend on the payload. Casting to short leaves values from
				// -32768 to -1 unchanged, e.g. -5 stays -5.
				if (formatIdLocal < 0)
				{
					if ((messageType != null) && (messageType.Length > 0))
					{
						if (currentFormatId < 0)
						{
							short osFormatId = (short)(formatId);
							currentFormatId = JournalFormatObjects.FormatId(messageType, osFormatId, messageXml);
						}
					}
				}

				// An id that is zero or still negative after resolution cannot be formatted, so
				// the message type itself becomes the text.
				if (currentFormatId <= 0)
				{
					if (messageType != null)
						returnedString = messageType;
					else
						returnedString = "";
				}
				else
				{
					// Fetches, loading on demand, the base definition. A mismatch in its formatId
					// means the definition does not exist.
					LogMessageFormatInformation formatInfo = GetFormatInfo(messageType, currentFormatId);

					if (formatInfo.formatId != currentFormatId)
					{
						// format is not found :: return what it is
						if (messageType != null)
							return messageType;
						else
							return "";
					}


					// Alternative selection: an option applies only when its name is in the active
					// option list and its tag element exists in the XML. The first option whose
					// target format resolves replaces the base definition, and the loop stops
					// there.
					if (formatInfo.confOptions != null && formatOptions.Length > 0)
					{
						for (int i = 0; i < formatInfo.confOptions.GetLength(0); i++)
						{
							// MeetOption parses the XML again for each option it checks. Malformed
							// XML throws XmlException here, which is caught at the end of the
							// method.
							if (formatOptions.Contains(formatInfo.confOptions[i].option) &&
								MeetOption(formatInfo.confOptions[i].tag, messageXml))
							{
								formatIdLocal = formatInfo.confOptions[i].formatId;
								// Ids below 1 or in the system-error range count as not yet
								// resolved, so the real id is obtained from the loader using the
								// definition's own message type, or the caller's when that is
								// empty.
								if (formatIdLocal < 1 || formatIdLocal >= 200000000)
								{
									string typeString = formatInfo.messageType;
									if (string.IsNullOrEmpty(typeString))
									{
										typeString = messageType;
									}
									formatIdLocal = JournalFormatObjects.ReloadFormatObject(typeString, formatInfo.confOptions[i].optionId, formatIdLocal);
									// Writing the resolved id back into the shared cached
									// definition lets later calls skip this reload.
									formatInfo.confOptions[i].formatId = formatIdLocal;
									// A reload that yields 0 falls back to the base id.
									// GetFormatInfo then returns the base definition, which
									// matches and ends the loop unchanged.
									if (formatIdLocal == 0)
									{
										formatIdLocal = formatInfo.formatId;
									}
								}
								LogMessageFormatInformation info = GetFormatInfo(messageType, formatIdLocal);
								// If the alternative id has no definition, the loop tries the next
								// option. If none fits, the base definition stays in use.
								if (info.formatId == formatIdLocal)
								{
									formatInfo = info;
									break;
								}
							}
						}
					}

					// A LocalizationInfo passed in with a null Culture falls back to the Culture
					// property.
					CultureInfo formatCulture = culture;
					if (culture == null)
						formatCulture = Culture;
					// The definition's formatString is used as the resource key within its
					// assembly and message type. An empty result falls back to replaceFormatString
					// just below.
					translatedStr = ResourceHolder.TranslateMessage(
						formatCulture,
						formatInfo.formatString,
						formatInfo.assemblyName, messageType, formatInfo.formatId,
						LogFormatTranslationOptions.Name);
					if (translatedStr == null || translatedStr.Length == 0)
					{
						translatedStr = formatInfo.replaceFormatString;
					}

					if (translatedStr != null && translatedStr.Length > 0)
					{
						if (formatInfo.tags != null)
						{
							// There is one slot per tag, in tag order, so placeholder {n} in the
							// template receives the value of the nth tag.
							object[] msgItems = new object[formatInfo.tags.GetLength(0)];

							// This parses the XML and fills each slot with the translated text of
							// the matching element. It can throw XmlException, which is caught
							// below.
							ProcessMessageXml(messageXml, msgItems, formatInfo, localInfo);

							// in case of missing object in the xml then take care not default them
							for (int i = 0; i < msgItems.Length; i++)
							{
								if (msgItems[i] == null)
									msgItems[i] = "";
							}

							// Throws FormatException when the template refers to an index at or
							// beyond the tag count or has unbalanced braces. That is caught below
							// and turned into the unfilled template.
							returnedString = string.Format(
								formatCulture,
								translatedStr,
								msgItems);
						}
						else
						{
							returnedString = translatedStr;
						}
					}
					else
					{
						// With neither a translation nor a replacement string, the raw key is
						// returned without placeholder substitution.
						returnedString = formatInfo.formatString;
					}
				}
			}
			catch (System.Xml.XmlException ex)
			{
				if (_trace.TraceError)
					System.Diagnostics.Trace.WriteLine("Xml Exception on JournalMessageFormats.Format: " + ex.Message, "JournalMessageFormats");

				// ProcessError prefers the translated template, left with its placeholders
				// unfilled, and otherwise uses the message type.
				returnedString = ProcessError(translatedStr, messageType);
			}
			catch (FormatException ex)
			{
				if (_trace.TraceError)
					System.Diagnostics.Trace.WriteLine("Format Exception on JournalMessageFormats.Format: " + ex.Message, "JournalMessageFormats");

				returnedString = ProcessError(translatedStr, messageType);
			}
			catch (ArgumentNullException ex)
			{
				if (_trace.TraceError)
					System.Diagnostics.Trace.WriteLine("Argument Null Exception on JournalMessageFormats.Format: " + ex.Message, "JournalMessageFormats");

				returnedString = ProcessError(translatedStr, messageType);
			}

			return returnedString;
		}		

		/// <summary>
		/// Gets the format information from the current message.
		/// It is an overloading of the above function with 5 arguments.
		/// It supports the usage of a specific format id instead of just the id of the base format given in the log.
		/// Formats the given message.
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="formatId"></param>
		/// <param name="messageXml"></param>
		/// <param name="options"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public static string Format(string messageType, int formatId, string messageXml, string options, CultureInfo culture)
		{
			// Unlike the Culture property, a null culture here maps to CultureInfo.CurrentCulture,
			// so a culture set through Culture is not applied by this overload.
			LocalizationInfo localInfo = new LocalizationInfo();

			if (culture == null)
				localInfo.Culture = CultureInfo.CurrentCulture;
			else
				localInfo.Culture = culture;

			localInfo.TimeZone = TimeZone.CurrentTimeZone;

			return (Format(messageType, formatId, messageXml, options, localInfo));
		}

		/// <summary>
		/// Formats the given message in the specified culture
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="formatId"></param>
		/// <param name="messages"></param>
		/// <param name="localInfo"></param>
		/// <returns></returns>
		public static string Format(string messageType, int formatId, object[] messages, LocalizationInfo localInfo)
		{
			string returnedString;
			string translatedStr = "";

			// The culture is taken from localInfo first and from the Culture property second, so a
			// null localInfo is accepted here.
			CultureInfo culture = null;
			if (localInfo != null)
				culture = localInfo.Culture;
			if (culture == null)
				culture = Culture;

			try
			{
				int currentFormatId = formatId;

				// Unlike the XML overload, the id is resolved from the message type and short id
				// alone.
				if (formatId < 0)
				{
					if ((messageType != null) && (messageType.Length > 0))
					{
						short osFormatId = (short)(formatId);
						currentFormatId = JournalFormatObjects.FormatId(messageType, osFormatId);
					}
				}

				// Only a still-negative id takes this path, and it lists the raw values. For
				// example, messages ["Door 1", 5] give "'Door 1'  '5'  ", each value quoted and
				// followed by two spaces.
				if (currentFormatId < 0)
				{
					StringBuilder returnedBuilder = new StringBuilder();
					for (int i = 0; i < messages.Length; i++)
					{
						returnedBuilder.Append("'").Append(messages[i]).Append("'  ");
					}
					returnedString = returnedBuilder.ToString();
				}
				else
				{
					object[] msgItems = messages;

					LogMessageFormatInformation formatInfo = GetFormatInfo(messageType, currentFormatId);

					if (formatInfo.formatId != currentFormatId)
					{
						// format is not found :: return what it is
						StringBuilder returnedBuilder = new StringBuilder();
						for (int i = 0; i < messages.Length; i++)
						{
							returnedBuilder.Append("'").Append(messages[i]).Append("'  ");
						}
						returnedString = returnedBuilder.ToString();

						return returnedString;
					}

					// The definition is fetched again through GetMessageFormat, which may swap in
					// an alternative chosen by which message values are non-empty.
					formatInfo = GetMessageFormat(messageType, currentFormatId, messages);

					if (formatInfo.tags != null)
					{
						// missing final items in the messages list
						// fill the array with missing items
						if (messages.Length < formatInfo.tags.Length)
						{
							// Fewer values than tags: the list is padded with empty strings. For
							// example, 2 messages and 4 tags give [m0, m1, "", ""].
							msgItems = new object[formatInfo.tags.Length];
							for (int i = 0; i < messages.Length; i++)
								msgItems[i] = messages[i];
							for (int i = messages.Length; i < msgItems.Length; i++)
								msgItems[i] = "";
						}
						//	further items in the messages list
						// copy corresponding items to the appropriate array
						else if (messages.Length > formatInfo.tags.Length)
						{
							// More values than tags: the extra trailing values are dropped. For
							// example, 5 messages and 3 tags keep m0 to m2.
							msgItems = new object[formatInfo.tags.Length];
							for (int i = 0; i < msgItems.Length; i++)
								msgItems[i] = messages[i];
						}
					}

					// Here the template is looked up under the definition's own messageType,
					// whereas the XML overload passes the caller's messageType.
					translatedStr = ResourceHolder.TranslateMessage(
							culture,
							formatInfo.formatString,
							formatInfo.assemblyName, formatInfo.messageType, formatInfo.formatId,
							LogFormatTranslationOptions.Name);
					if (translatedStr == null || translatedStr.Length == 0)
					{
						translatedStr = formatInfo.replaceFormatString;
					}

					if (translatedStr != null && translatedStr.Length > 0)
					{
						// This translates each value, flattens nested name/value arrays into
						// single strings and applies case changes and decorations, as set out in
						// the tag settings.
						msgItems = ProcessMessageArray(msgItems, formatInfo, localInfo);

						// in case of missing object in the xml then take care not default them
						for (int i = 0; i < msgItems.Length; i++)
						{
							if (msgItems[i] == null)
								msgItems[i] = "";
						}

						// A definition without tags is returned as translated text with no
						// substitution, even if values were supplied.
						if (formatInfo.tags != null)
						{
							returnedString = string.Format(
									culture,
									translatedStr,
									msgItems);
						}
						else
						{
							returnedString = translatedStr;
						}
					}
					else
					{
						returnedString = formatInfo.formatString;
					}
				}
			}
			catch (ArgumentOutOfRangeException ex)
			{
				if (_trace.TraceError)
					System.Diagnostics.Trace.WriteLine("Argument Out of Range Exception on JournalMessageFormats.Format: " + ex.Message, "JournalMessageFormats");

				returnedString = ProcessError(translatedStr, messageType);
			}
			catch (FormatException ex)
			{
				if (_trace.TraceError)
					System.Diagnostics.Trace.WriteLine("Format Exception on JournalMessageFormats.Format: " + ex.Message, "JournalMessageFormats");

				returnedString = ProcessError(translatedStr, messageType);
			}
			catch (ArgumentNullException ex)
			{
				if (_trace.TraceError)
					System.Diagnostics.Trace.WriteLine("Argument Null Exception on JournalMessageFormats.Format: " + ex.Message, "JournalMessageFormats");

				returnedString = ProcessError(translatedStr, messageType);
			}

			return returnedString;
		}

		/// <summary>
		/// Formats the given message in the specified culture
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="formatId"></param>
		/// <param name="messages"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public static string Format(string messageType, int formatId, object[] messages, CultureInfo culture)
		{
			LocalizationInfo localInfo = new LocalizationInfo();

			if (culture == null)
				localInfo.Culture = CultureInfo.CurrentCulture;
			else
				localInfo.Culture = culture;

			localInfo.TimeZone = TimeZone.CurrentTimeZone;

			return (Format(messageType, formatId, messages, localInfo));
		}

		/// <summary>
		/// Formats the given message in the culture information configured on online
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="formatId"></param>
		/// <param name="messages"></param>
		/// <returns></returns>
		public static string Format(string messageType, int formatId, object[] messages)
		{
			// Uses the configured Culture property, so a culture set on this class applies here,
			// unlike the CultureInfo overloads given null.
			return (Format(messageType, formatId, messages, Culture));
		}

		/// <summary>
		/// Fetches message associated with the given tag
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="formatId"></param>
		/// <param name="messages"></param>
		/// <param name="tag"></param>
		/// <returns></returns>
		public static string FetchMessageByTag(string messageType, int formatId, object[] messages, string tag)
		{
			// Returns the string form of the value sitting at the position of the first tag with
			// the given name. The result is "" when no tag matches, when the array is too short,
			// or when any exception occurs, because the catch below swallows everything.
			string foundMessage = "";
			try
			{
				LogMessageFormatInformation formatInfo = GetMessageFormat(messageType, formatId, messages);
				// The position of a tag in the definition is the index of its value in messages,
				// which is the same convention Format uses.
				for (int i = 0; i < formatInfo.tags.Length; i++)
				{
					if (formatInfo.tags[i].tag == tag)
					{
						if (messages.Length > i)
						{
							foundMessage = messages[i].ToString();
							break;
						}
					}
				}
			}
			catch
			{ }

			return foundMessage;
		}

		#region utility functions and procedures
		/// <summary>
		/// Gets the formatted message according to a given tag which was configured in the format configuration
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="formatId"></param>
		/// <param name="messages"></param>
		/// <returns></returns>
		private static LogMessageFormatInformation GetMessageFormat(string messageType, int formatId, object[] messages)
		{
			// Chooses between the base definition and an alternative by looking at which message
			// values are present, for callers that have values but no XML.
			LogMessageFormatInformation formatInfo = GetFormatInfo(messageType, formatId);

			// Alternatives are considered only when the number of values differs from the tag
			// count. For example, 3 tags with 4 values triggers the check, while 3 with 3 keeps
			// the base definition.
			if (formatInfo.confOptions != null && formatInfo.tags.Length != messages.Length)
			{
				int formatIdLocal = formatId;
				for (int i = 0; i < formatInfo.confOptions.GetLength(0); i++)
				{
					string msg = "";

					// Each option names the index (tagId) of the message value that enables it.
					// Null values and values whose string form is empty do not enable it.
					if ((messages[formatInfo.confOptions[i].tagId] != null))
						msg = Convert.ToString(messages[formatInfo.confOptions[i].tagId]);

					if (msg.Length > 0)
					{
						formatIdLocal = formatInfo.confOptions[i].formatId;
						// Same reload rule as in Format: unresolved ids are fetched, cached back
						// into the option and fall back to the base id when the result is 0.
						if (formatIdLocal < 1 || formatIdLocal >= 200000000)
						{
							string typeString = formatInfo.messageType;
							if (string.IsNullOrEmpty(typeString))
							{
								typeString = messageType;
							}
							formatIdLocal = JournalFormatObjects.ReloadFormatObject(typeString, formatInfo.confOptions[i].optionId, formatIdLocal);
							formatInfo.confOptions[i].formatId = formatIdLocal;
							if (formatIdLocal == 0)
							{
								formatIdLocal = formatInfo.formatId;
							}
						}

						LogMessageFormatInformation info = GetFormatInfo(messageType, formatIdLocal);
						if (info.formatId == formatIdLocal)
						{
							formatInfo = info;
							break;
						}
					}
				}
			}

			return formatInfo;
		}

        /// <summary>
        /// Format the given message in the culture information configured on online
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="formatId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static string Format(string messageType, int formatId, object message, CultureInfo cul)
        {
            // A null culture falls back to the Culture property.
            if (cul == null) cul = Culture;
            string returnedString = "";
			LogMessageFormatInformation formatInfo = GetFormatInfo(messageType, formatId);
			
			// The result is "" when the definition is not found or when message is not a string.
			// Only string messages are translated.
			if (formatInfo.formatId == formatId)
			{
				if (message.GetType() == typeof(string))
				{
					// The message text itself serves as the resource key within the format's
					// assembly.
					returnedString = ResourceHolder.TranslateMessage(
							cul,
							(string)message,
							formatInfo.assemblyName, formatInfo.messageType, formatInfo.formatId,
							LogFormatTranslationOptions.Name);
					// When no translation exists, the untranslated message is returned rather than
					// an empty string.
					if (returnedString == null || returnedString.Length == 0)
					{
						returnedString = (string)message;
					}
				}

			}
            return returnedString;
        }


        /// <summary>
        /// Format the given message in the culture information configured on online
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="formatId"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static string Format(System.Type messageType, int formatId, object[] messages)
        {
            // The Type is converted to its registered message type name first. The rest follows
            // the object-array overload with the configured Culture.
            return (Format(JournalFormatObjects.LogTypeBases.GetNameFromType(messageType), formatId, messages, Culture));
        }

        #region Message extraction
        /// <summary>
        /// Fetch array of objects with the same format as the Format has returning string array - with all the object for a messageType/formatId 
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="formatId"></param>
        /// <param name="xmlMessage"></param>
        /// <returns></returns>
        public static object[] GetMessages(string messageType, int formatId, string xmlMessage)
        {
            // Returns the raw, untranslated value of each tag from the XML, in tag order.
            // Single-element arrays carry the message type as a fallback when the id cannot be
            // resolved, the format is missing or the XML is malformed.
            string formatOptions = GetFormatOptions();

            bool? primaryMaintenanceMode = null;
            bool? secondaryMaintenanceMode = null;

            if (formatId < 0)
            {
                if ((messageType != null) && (messageType.Length > 0))
                {
                    short osFormatId = (short)formatId;
                    formatId = JournalFormatObjects.FormatId(messageType, osFormatId);
                }
            }

            object[] objReturn;

            // An id that is still negative yields a single-element array holding messageType,
            // which may be null here, unlike the "not found" case below.
            if (formatId < 0)
            {
                objReturn = new object[1];
                objReturn[0] = messageType;
            }
            else
            {
                LogMessageFormatInformation formatInfo = GetFormatInfo(messageType, formatId);

                if (formatInfo.formatId != formatId)
                {
                    // format is not found :: return what it is
                    objReturn = new object[1];
                    if (messageType != null)
                        objReturn[0] = messageType;
                    else
                        objReturn[0] = "";

                    return objReturn;
                }

                // In this overload an option needs only its name in the active list. Its tag is
                // not checked against the XML and its id is not reloaded, so an unresolved id
                // simply fails to match.
                if (formatInfo.confOptions != null && formatOptions.Length > 0)
                {
                    for (int i = 0; i < formatInfo.confOptions.GetLength(0); i++)
                    {
                        if (formatOptions.Contains(formatInfo.confOptions[i].option))
                        {
                            int formatIdLocal = formatInfo.confOptions[i].formatId;
                            LogMessageFormatInformation info = GetFormatInfo(messageType, formatIdLocal);
                            if (info.formatId == formatIdLocal)
                            {
                                formatInfo = info;
                                break;
                            }
                        }
                    }
                }

                // no objects to fetch
                if (formatInfo.tags == null)
                    return (new object[0]);

                // The array is sized to the tag count of the chosen definition, so its indexes
                // line up with the placeholders used by Format.
                objReturn = new object[formatInfo.tags.Length];

                try
                {
                    System.Xml.XmlDocument msgDoc = new System.Xml.XmlDocument();
                    msgDoc.LoadXml(xmlMessage);

                    System.Xml.XmlNodeList nodes;
                    string nodeXml;

                    // The maintenance-mode flags reported by the helper are not used by this
                    // overload.
                    formatInfo = XmlNodesToMessages(objReturn, 0, formatInfo, msgDoc, out nodes, out nodeXml, out primaryMaintenanceMode, out secondaryMaintenanceMode);
                }
                catch (System.Xml.XmlException ex)
                {
                    if (_trace.TraceError)
                        System.Diagnostics.Trace.WriteLine("XML Exception on JournalMessageFormats.GetMessages: " + ex.Message, "JournalMessageFormats");

                    // Parse failure replaces the partly filled array with the single fallback
                    // value.
                    objReturn = new object[1];
                    if (messageType != null)
                        objReturn[0] = messageType;
                    else
                        objReturn[0] = "";
                }
            }

            return objReturn;
        }

        /// <summary>
        /// Fetch array of objects with the same format as the Format has returning string array from the given startIndex of strArr
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="messageType"></param>
        /// <param name="formatId"></param>
        /// <param name="xmlMessage"></param>
        /// <param name="startIndex"></param>
        public static void GetMessages(object[] messages, string messageType, int formatId, string xmlMessage, int startIndex)
        {
            // Fills a caller-supplied array in place and returns nothing. Every failure, whether
            // unresolved id, missing format, no tags or bad XML, leaves the array as it was, or
            // partly filled if parsing fails midway.
            string formatOptions = GetFormatOptions();

            bool? primaryMaintenanceMode = null;
            bool? secondaryMaintenanceMode = null;

            if (formatId < 0)
            {
                if ((messageType != null) && (messageType.Length > 0))
                {
                    short osFormatId = (short)formatId;
                    formatId = JournalFormatObjects.FormatId(messageType, osFormatId);
                }
            }

            if (formatId < 0)
            {
                return;
            }

            // Fetch the format information
            LogMessageFormatInformation formatInfo = GetFormatInfo(messageType, formatId);

            if (formatInfo.formatId != formatId)
            {
                // format is not found :: nothing to fetch
                return;
            }

            if (formatInfo.confOptions != null && formatOptions.Length > 0)
            {
                for (int i = 0; i < formatInfo.confOptions.GetLength(0); i++)
                {
                    if (formatOptions.Contains(formatInfo.confOptions[i].option))
                    {
                        int formatIdLocal = formatInfo.confOptions[i].formatId;
                        // Same reload rule as in Format: unresolved option ids are fetched, cached
                        // back into the shared definition and fall back to the base id when 0.
                        if (formatIdLocal < 1 || formatIdLocal >= 200000000)
                        {
                            string typeString = formatInfo.messageType;
                            if (string.IsNullOrEmpty(typeString))
                            {
                                typeString = messageType;
                            }
                            formatIdLocal = JournalFormatObjects.ReloadFormatObject(typeString, formatInfo.confOptions[i].optionId, formatIdLocal);
                            formatInfo.confOptions[i].formatId = formatIdLocal;
                            if (formatIdLocal == 0)
                            {
                                formatIdLocal = formatInfo.formatId;
                            }
                        }
                        LogMessageFormatInformation info = GetFormatInfo(messageType, formatIdLocal);
                        if (info.formatId == formatIdLocal)
                        {
                            formatInfo = info;
                            break;
                        }
                    }
                }
            }

            // no objects to fetch
            if (formatInfo.tags == null)
                return;

            try
            {
                System.Xml.XmlDocument msgDoc = new System.Xml.XmlDocument();
                msgDoc.LoadXml(xmlMessage);

                System.Xml.XmlNodeList nodes;
                string nodeXml;

                // startIndex is both the first tag processed and the first array slot written, so
                // slots before it stay untouched. The array needs at least as many slots as there
                // are tags.
                formatInfo = XmlNodesToMessages(messages, startIndex, formatInfo, msgDoc, out nodes, out nodeXml, out primaryMaintenanceMode, out secondaryMaintenanceMode);
            }
            catch (System.Xml.XmlException ex)
            {
                if (_trace.TraceError)
                    System.Diagnostics.Trace.WriteLine("Xml Exception on JournalMessageFormats.GetMessages: " + ex.Message, "JournalMessageFormats");
            }
        }

        /// <summary>
        /// Writes into messages[tagId] for each tag from startIndex on. The slot gets the element's
        /// text, an array describing its child elements, or "" when the element is missing. It also
        /// reports maintenance-mode flags found in the document, and the definition passes through
        /// unchanged.
        /// </summary>
        private static LogMessageFormatInformation XmlNodesToMessages(object[] messages, int startIndex, LogMessageFormatInformation formatInfo, System.Xml.XmlDocument msgDoc, out System.Xml.XmlNodeList nodes, out string nodeXml, out bool? primaryMaintenanceMode, out bool? secondaryMaintenanceMode, bool skipSelf = false)
        {
            nodes = null;
            nodeXml = null;
            primaryMaintenanceMode = null;
            secondaryMaintenanceMode = null;

            for (int tagId = startIndex; tagId < formatInfo.tags.Length; tagId++)
            {
                // With skipSelf, the slots that hold object names are left for the caller to fill
                // from its own parameters.
                if (skipSelf)
                {
                    if ((formatInfo.primaryObjectIndex == tagId) ||
                        (formatInfo.secondaryObjectIndex == tagId) ||
                        (formatInfo.thirdObjectIndex == tagId) ||
						(formatInfo.fourthObjectIndex == tagId))
                        continue;
                }

                // The search covers the whole document, so the first element with that name at any
                // depth is used.
                nodes = msgDoc.GetElementsByTagName(formatInfo.tags[tagId].tag);
                if (nodes.Count > 0)
                {
                    nodeXml = nodes[0].InnerXml;

                    // if none, then store
                    if (!nodeXml.Contains("SecondaryObjectMaintenanceMode"))
                    {
                        // This check runs only when the tag's own content does not contain the
                        // marker element. The flag becomes true when the first such element's
                        // Value equals "On" and false otherwise, and a later tag can overwrite it.
                        System.Xml.XmlNodeList maintenanceNode = msgDoc.GetElementsByTagName("SecondaryObjectMaintenanceMode");
                        if (maintenanceNode != null && maintenanceNode.Count > 0)
                        {
                            // Process maintenance mode
                            if (maintenanceNode[0].Value == "On")
                            {
                                secondaryMaintenanceMode = true;
                            }
                            else
                            {
                                secondaryMaintenanceMode = false;
                            }
                        }
                    }

                    // if none, then store
                    if (!nodeXml.Contains("PrimaryObjectMaintenanceMode"))
                    {
                        // Same rule as the secondary marker above, applied to the primary object's
                        // maintenance marker.
                        System.Xml.XmlNodeList maintenanceNode = msgDoc.GetElementsByTagName("PrimaryObjectMaintenanceMode");
                        if (maintenanceNode != null && maintenanceNode.Count > 0)
                        {
                            // Process maintenance mode
                            if (maintenanceNode[0].Value == "On")
                            {
                                primaryMaintenanceMode = true;
                            }
                            else
                            {
                                primaryMaintenanceMode = false;
                            }
                        }
                    }
               
                    nodeXml = nodes[0].InnerXml;

                    // Content starting with "<" is treated as child elements rather than text.
                    if (nodeXml.StartsWith("<"))
                    {
                        // if multiple nodes, then store multiple nodes
                        System.Xml.XmlNodeList subnodes = nodes[0].ChildNodes;
                        // Each child becomes either a two-item string array {name, text} or, when
                        // its text is empty, just its name.
                        object[] cipherArr = new object[nodes[0].ChildNodes.Count];
                        for (int j = 0; j < subnodes.Count; j++)
                        {
                            if (subnodes[j].InnerText != null && subnodes[j].InnerText.Length > 0)
                            {
                                string[] cipher = new string[2];
                                cipher[0] = subnodes[j].Name;
                                cipher[1] = subnodes[j].InnerText;
                                cipherArr[j] = cipher;
                            }
                            else
                            {
                                cipherArr[j] = subnodes[j].Name;
                            }
                        }
                        // For example, <Card><Number>12</Number><Blocked/></Card> stores
                        // [["Number", "12"], "Blocked"]. ProcessMessageArray later joins such
                        // arrays into "Number: 12 [Blocked]".
                        messages[tagId] = cipherArr;
                    }
                    else
                    {
                        // node exist - store the innertext
                        messages[tagId] = nodes[0].InnerText;
                    }
                }
                else
                {
                    // node not found!
                    messages[tagId] = "";
                }
            }
            return formatInfo;
        }

        /// <summary>
        /// Fetch array of objects with the same format as the Format has returning string array - with all the object for a messageType/formatId - With Defaults
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="formatId"></param>
        /// <param name="xmlMessage"></param>
        /// <param name="primaryObjectName"></param>
        /// <param name="primaryObjectType"></param>
        /// <param name="primaryPartitionName"></param>
        /// <param name="secondaryObjectName"></param>
        /// <param name="secondaryObjectType"></param>
        /// <param name="secondaryPartitionName"></param>
        /// <returns></returns>
        public static object[] GetMessages(string messageType, int formatId, string xmlMessage,
                    string primaryObjectName, string primaryObjectType, string primaryPartitionName,
                    string secondaryObjectName, string secondaryObjectType, string secondaryPartitionName,
                    string thirdObjectName = null, string thirdObjectType = null, string thirdPartitionName = null,
					string fourthObjectName = null, string fourthObjectType = null, string fourthPartitionName = null)
        {
            // Like the plain GetMessages overload, but the object name and type slots come from
            // the parameters instead of the XML. Those name slots may carry a partition suffix
            // and, for the primary object, a maintenance-mode wrapper.
            string formatOptions = GetFormatOptions();

            if (formatId < 0)
            {
                if ((messageType != null) && (messageType.Length > 0))
                {
                    short osFormatId = (short)formatId;
                    formatId = JournalFormatObjects.FormatId(messageType, osFormatId);
                }
            }

            object[] objReturn = null;

			if (formatId < 0)
			{
				objReturn = new object[1];
				objReturn[0] = messageType;
			}
			else
			{
				// Fetch the format information
				LogMessageFormatInformation formatInfo = GetFormatInfo(messageType, formatId);

				if (formatInfo.formatId != formatId)
				{
					// format is not found :: return what it is
					objReturn = new object[1];
					if (messageType != null)
						objReturn[0] = messageType;
					else
						objReturn[0] = "";
					return objReturn;
				}

				// Same option selection as Format without the MeetOption check: the option name
				// must be active, and unresolved ids are reloaded and cached back.
				if (formatInfo.confOptions != null && formatOptions.Length > 0)
				{
					for (int i = 0; i < formatInfo.confOptions.GetLength(0); i++)
					{
						if (formatOptions.Contains(formatInfo.confOptions[i].option))
						{
							int formatIdLocal = formatInfo.confOptions[i].formatId;
							if (formatIdLocal < 1 || formatIdLocal >= 200000000)
							{
								string typeString = formatInfo.messageType;
								if (string.IsNullOrEmpty(typeString))
								{
									typeString = messageType;
								}
								formatIdLocal = JournalFormatObjects.ReloadFormatObject(typeString, formatInfo.confOptions[i].optionId, formatIdLocal);
								formatInfo.confOptions[i].formatId = formatIdLocal;
								if (formatIdLocal == 0)
								{
									formatIdLocal = formatInfo.formatId;
								}
							}
							LogMessageFormatInformation info = GetFormatInfo(messageType, formatIdLocal);
							if (info.formatId == formatIdLocal)
							{
								formatInfo = info;
								break;
							}
						}
					}
				}

				// A null result is returned when a failure happens before this point. After it, a
				// parse error still returns this array, with whatever was filled so far.
				objReturn = new object[formatInfo.tags.Length];

				try
				{
					System.Xml.XmlDocument msgDoc = new System.Xml.XmlDocument();
					msgDoc.LoadXml(xmlMessage);

					System.Xml.XmlNodeList nodes;
					string nodeXml;
					bool? primaryMaintenanceMode = null;
					bool? secondaryMaintenanceMode = null;

					// skipSelf is true, so the XML does not fill the object name slots. The blocks
					// below set them.
					formatInfo = XmlNodesToMessages(objReturn, 0, formatInfo, msgDoc, out nodes, out nodeXml, out primaryMaintenanceMode, out secondaryMaintenanceMode, true);

					// Each object index is applied only when it falls inside the array. A negative
					// index means the definition has no such slot.
					if (formatInfo.primaryObjectIndex > -1 && formatInfo.primaryObjectIndex < objReturn.Length)
					{
						objReturn[formatInfo.primaryObjectIndex] = "";
						// The partition is appended only when more than one partition exists. For
						// example, "Door 1" with partition "North" becomes "Door 1 [North]", and
						// with a single partition it stays "Door 1".
						if (primaryPartitionName.Length > 0 &&
							CorePartitionCache.CurrentPartitionCount > 1)
						{
							objReturn[formatInfo.primaryObjectIndex] = string.Format("{0} [{1}]", primaryObjectName, primaryPartitionName);
						}
						else
						{
							objReturn[formatInfo.primaryObjectIndex] = primaryObjectName;
						}

						// When the XML carried a primary maintenance marker, the name is wrapped
						// in a resource format. The code picks MaintenanceModeFormat when the flag
						// is false and MaintenanceModeUnknownFormat when it is true.
						if (primaryMaintenanceMode != null)
						{
							string formatName;
							if (!(bool)primaryMaintenanceMode)
							{
								formatName = Resources.MaintenanceModeFormat;
							}
							else
							{
								formatName = Resources.MaintenanceModeUnknownFormat;
							}

							objReturn[formatInfo.primaryObjectIndex] = string.Format(formatName, objReturn[formatInfo.primaryObjectIndex]);
						}
					}

					if (formatInfo.secondaryObjectIndex > -1 && formatInfo.secondaryObjectIndex < objReturn.Length)
					{
						objReturn[formatInfo.secondaryObjectIndex] = "";
						if (secondaryPartitionName.Length > 0 &&
							CorePartitionCache.CurrentPartitionCount > 1)
						{
							objReturn[formatInfo.secondaryObjectIndex] = string.Format("{0} [{1}]", secondaryObjectName, secondaryPartitionName);
						}
						else
						{
							objReturn[formatInfo.secondaryObjectIndex] = secondaryObjectName;
						}
					}

					if (formatInfo.thirdObjectIndex > -1 && formatInfo.thirdObjectIndex < objReturn.Length)
					{
						objReturn[formatInfo.thirdObjectIndex] = "";
						// The third and fourth partitions use IsNullOrEmpty, so their optional
						// null defaults are accepted.
						if (!string.IsNullOrEmpty(thirdPartitionName) &&
							CorePartitionCache.CurrentPartitionCount > 1)
						{
							objReturn[formatInfo.thirdObjectIndex] = string.Format("{0} [{1}]", thirdObjectName, thirdPartitionName);
						}
						else
						{
							objReturn[formatInfo.thirdObjectIndex] = thirdObjectName;
						}
					}

					if (formatInfo.fourthObjectIndex > -1 && formatInfo.fourthObjectIndex < objReturn.Length)
					{
						objReturn[formatInfo.fourthObjectIndex] = "";
						if (!string.IsNullOrEmpty(fourthPartitionName) &&
							CorePartitionCache.CurrentPartitionCount > 1)
						{
							objReturn[formatInfo.fourthObjectIndex] = string.Format("{0} [{1}]", fourthObjectName, fourthPartitionName);
						}
						else
						{
							objReturn[formatInfo.fourthObjectIndex] = fourthObjectName;
						}
					}

					// Type slots receive the caller's type strings as given, possibly null for the
					// optional third and fourth objects.
					if (formatInfo.primaryObjectTypeIndex > -1 && formatInfo.primaryObjectTypeIndex < objReturn.Length)
						objReturn[formatInfo.primaryObjectTypeIndex] = primaryObjectType;

					if (formatInfo.secondaryObjectTypeIndex > -1 && formatInfo.secondaryObjectTypeIndex < objReturn.Length)
						objReturn[formatInfo.secondaryObjectTypeIndex] = secondaryObjectType;

					if (formatInfo.thirdObjectTypeIndex > -1 && formatInfo.thirdObjectTypeIndex < objReturn.Length)
						objReturn[formatInfo.thirdObjectTypeIndex] = thirdObjectType;

					if (formatInfo.fourthObjectTypeIndex > -1 && formatInfo.fourthObjectTypeIndex < objReturn.Length)
						objReturn[formatInfo.fourthObjectTypeIndex] = fourthObjectType;
				}
				catch (System.Xml.XmlException ex)
				{
					if (_trace.TraceError)
						System.Diagnostics.Trace.WriteLine("Xml Exception on JournalMessageFormats.GetMessages: " + ex.Message, "JournalMessageFormats");
				}
			}

			return objReturn;
		}

        /// <summary>
        /// Fetch message number of message type format info
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="formatId"></param>
        /// <returns></returns>
        public static int GetMessageNumber(string messageType, int formatId)
        {
            // Gives the tag count of the definition, which is the number of values its template
            // takes. It is 0 when the format is missing or has no tags.
            int number = 0;
            LogMessageFormatInformation formatInfo = GetFormatInfo(messageType, formatId);

            if (formatInfo.formatId != 0 && formatInfo.tags != null)
            {
                number = formatInfo.tags.Length; 
            }
            return number;
        }
        #endregion

        #region Tag lookup
        /// <summary>
        /// Returns the zero-based position of the first tag with the given name. 100 means the
        /// format is missing, has no tags or lacks that tag, so callers must treat 100 as "not
        /// found".
        /// </summary>
        public static int TagIndex(string messageType, int formatId, string tag)
        {
            int index = 0;

            LogMessageFormatInformation formatInfo = GetFormatInfo(messageType, formatId);

            if (formatInfo.formatId == 0 || formatInfo.tags == null)
                return 100;

            foreach(LogMessageFormatTag formatTag in formatInfo.tags)
            {
                if (formatTag.tag.Equals(tag))
                    return index;

                index++;
            }

            return 100;
        }

        public static bool HasTag(string messageType, int formatId, string tag)
        {
            // Uses the same lookup as TagIndex but answers with a bool, which avoids the 100
            // sentinel.
            LogMessageFormatInformation formatInfo = GetFormatInfo(messageType, formatId);

            if (formatInfo.formatId == 0 || formatInfo.tags == null)
                return false;

            foreach (LogMessageFormatTag formatTag in formatInfo.tags)
            {
                if (formatTag.tag.Equals(tag))
                    return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Format property changed messages without entity
        /// </summary>
        /// <param name="classType"></param>
        /// <param name="messageType"></param>
        /// <param name="formatId"></param>
        /// <param name="propertyName"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <param name="cul"></param>
        /// <param name="translate"></param>
        /// <returns></returns>
        public static string FormatPropertyChanged(Type classType, string messageType, int formatId, 
				string propertyName, string oldValue, string newValue, CultureInfo cul, bool translate)
		{
			// Passes LogFormatTranslationOptions.Name as the translation method for the old and
			// new values.
			return FormatPropertyChanged(classType, messageType, formatId, propertyName, oldValue, newValue, cul, translate,
				LogFormatTranslationOptions.Name);
		}

		/// <summary>
		/// Without a class type the value is returned untranslated. With one, it is looked up
		/// against that type's resources, and an empty result keeps the original value.
		/// </summary>
		private static string TranslateMessage(System.Globalization.CultureInfo c, string value, Type classType, LogFormatTranslationOptions method)
		{
			string translatedValue = value;
			if (classType != null)
			{
				translatedValue = ResourceHolder.TranslateMessage(
						c, value, classType, LogFormatTranslationOptions.Name);
				if (string.IsNullOrEmpty(translatedValue))
				{
					translatedValue = value;
				}
			}

			return translatedValue;
		}

		/// <summary>
		/// Format property changed messages without entity
		/// </summary>
		/// <param name="oldValue"></param>
		/// <param name="newValue"></param>
		/// <param name="cul"></param>
		public static string FormatPropertyChanged(Type classType, string messageType, int formatId,
				string propertyName, string oldValue, string newValue, CultureInfo cul, bool translate, LogFormatTranslationOptions method)
		{
			string formattedString = "";

			CultureInfo c = cul;
			// A null culture falls back to the Culture property.
			if (c == null) c = Culture;

			// some logs like resolve alarm might not format due to no format string
			string formatString = ResourceHolder.TranslateMessage(c,
				"PropertyChangedFormatString_2", ResourceHolder.KeyString("", ""), messageType, formatId,
				LogFormatTranslationOptions.Name);  

			// The template is looked up under the key "PropertyChangedFormatString_2" for this
			// message type and format id. An empty template produces an empty result instead of an
			// exception.
			if (formatString.Length > 0)
			{
				try
				{
					// The property name is always translated against the class type, while old and
					// new values are translated only when requested.
					string propName = TranslateMessage(c, propertyName, classType, LogFormatTranslationOptions.Resource);
					string translatedOldValue = oldValue;
					string translatedNewValue = newValue;
					if (translate)
					{
						translatedOldValue = TranslateMessage(c, oldValue, classType, method);
						translatedNewValue = TranslateMessage(c, newValue, classType, method);
					}

					// The template takes {0} property name, {1} old value and {2} new value.
					// Formatting errors leave the result empty.
					formattedString = string.Format(formatString, propName, translatedOldValue, translatedNewValue);
				}
				catch (FormatException)
				{
				}
				catch (ArgumentException)
				{
				}
			}
			return formattedString;
		}

		/// <summary>
		/// Format property loaded/deleted messages without entity
		/// </summary>
		/// <param name="value"></param>
		/// <param name="cul"></param>
		public static string FormatPropertyChanged
			(Type classType, string messageType, int formatId, string propertyName, string value, CultureInfo cul, bool translate)
		{
			// Passes LogFormatTranslationOptions.Name as the translation method for the value.
			return FormatPropertyChanged(classType, messageType, formatId, propertyName, value, cul, translate, 
				LogFormatTranslationOptions.Name);
		}

		/// <summary>
		/// Format property loaded/deleted messages without entity
		/// </summary>
		/// <param name="value"></param>
		/// <param name="cul"></param>
		public static string FormatPropertyChanged(Type classType, string messageType, int formatId, string propertyName, string value, CultureInfo cul, 
				bool translate, LogFormatTranslationOptions method)
		{
			string formattedString = "";

			CultureInfo c = cul;
			if (c == null) c = Culture;

			string formatString = "";  // some logs like resolve alarm might not format due to no format string

			// A non-empty value selects template "_1", which takes property name and value. An
			// empty or null value selects "_3", which takes only the property name. Both are
			// looked up without message type or format id.
			if (value != null && value.Length > 0)
			{
				formatString = ResourceHolder.TranslateMessage(
						c,
						"PropertyChangedFormatString_1",
						ResourceHolder.KeyString("", ""), "", 0,
						LogFormatTranslationOptions.Name);  
			}
			else
			{
				formatString = ResourceHolder.TranslateMessage(
						c,
						"PropertyChangedFormatString_3",
						ResourceHolder.KeyString("", ""), "", 0,
						LogFormatTranslationOptions.Name); 
			}

			if (formatString.Length > 0)
			{
				try
				{
					// Here the property name is translated with LogFormatTranslationOptions.Name,
					// whereas the old/new overload passes Resource.
					string propName = TranslateMessage(c, propertyName, classType, LogFormatTranslationOptions.Name);

					if (value != null && value.Length > 0)
					{
						string translatedValue = value;
						if (translate)
						{
							translatedValue = TranslateMessage(c, value, classType, method);
						}

						// This is the same value test as above, so the argument count matches the
						// chosen template: two arguments for "_1" and one for "_3".
						formattedString = string.Format(formatString, propName, translatedValue);
					}
					else
					{
						formattedString = string.Format(formatString, propName);
					}

				}
				catch (FormatException)
				{
					// do not allow formatexception to pass
				}
				catch (ArgumentException)
				{
				}
			}
			return formattedString;
		} 

		/// <summary>
		/// Adds a format to the hash table used to hold formats
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="formatId"></param>
		/// <param name="info"></param>
		internal static void AddFormatInformation(string messageType, int formatId, LogMessageFormatInformation info)
		{
			// This is the same key shape GetFormatInfo builds for ids below 200000000.
			string key = string.Format("{0}_{1}", messageType, formatId);
			lock (_formatObjectIdMap.SyncRoot)
			{
				// The first definition stored under a key wins. Later adds with the same key are
				// ignored, so a cached definition, along with any ids written back into it, stays
				// in place.
				if (!_formatObjectIdMap.ContainsKey(key))
				{
					_formatObjectIdMap.Add(key, info);
				}
			}
		}

		/// <summary>
		/// Builds the active option list from the "Monitoring"/"DisplayCardInJournal" system
		/// variable. It yields "DisplayCardInJournal;" when the variable is true and "" when it is
		/// false or absent.
		/// </summary>
		private static string GetFormatOptions()
		{
			StringBuilder formatOptions = new StringBuilder();
			object LogDisplayCardValue = LogSystemVariables.GetSystemVariable("Monitoring", "DisplayCardInJournal");
			// The variable is cast directly to bool, so it must hold a boolean whenever it is
			// present.
			if (LogDisplayCardValue != null && (bool)LogDisplayCardValue)
			{
				formatOptions.Append("DisplayCardInJournal;");
			}
			return formatOptions.ToString();
		}

		/// <summary>
		/// If the messages contains array of strings, combine it into single string
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="formatInfo"></param>
		private static object[] ProcessMessageArray(object[] messages, LogMessageFormatInformation formatInfo, LocalizationInfo localInfo)
		{
			// Without tags there is nothing to translate, so the values are returned as given.
			if (formatInfo.tags == null)
				return messages;

			// valid values only iterate the values of the formatInfo.tags.Length
			int checkValueLength = formatInfo.tags.Length;
			// Only positions that have both a tag and a value are processed. For example, 4 tags
			// with 3 values gives 3.
			if (messages.Length < checkValueLength)
			{
				checkValueLength = messages.Length;
			}

			object[] msgItems = new object[checkValueLength];

			// missing items in format info :: leave it as other values
			for (int i = checkValueLength; i < messages.Length; i++)
			{
				msgItems[i] = messages[i];
			}

			for (int i = 0; i < checkValueLength; i++)
			{
				string translatedValue = "";

				// if the single message holds multiple string inside :: extract and translate name-value pair
				if (messages[i] != null && messages[i].GetType() == typeof(object[]))
				{
					// A nested array comes from XmlNodesToMessages child elements and is flattened
					// into one string.
					object[] cipherArr = (object[])messages[i];

					System.Text.StringBuilder cipher;
					cipher = new System.Text.StringBuilder();
					for (int j = 0; j < cipherArr.Length; j++)
					{
						string propName;
						string propValue;
						if (cipherArr[j].GetType() == typeof(string[]) || cipherArr[j].GetType() == typeof(string[]))
						{
							object[] names = (object[])cipherArr[j];
							propName = (string)names[0];
							propValue = (string)names[1];
						}
						else
						{
							propName = (string)cipherArr[j];
							propValue = "";
						}

						// The child name is always offered for translation with the tag's option,
						// and a missing or empty translation keeps the raw name.
						string tempName;
						// translate name
						tempName = ResourceHolder.TranslateMessage(
							localInfo.Culture,
							propName,
							formatInfo.assemblyName,
							formatInfo.messageType,
							formatInfo.formatId,
							formatInfo.tags[i].needTranslate);
						if (tempName != null && tempName.Length > 0)
						{
							propName = tempName;
						}

						// translate value
						if (propValue.Length > 0 && formatInfo.tags[i].needTranslate != LogFormatTranslationOptions.None)
						{
							// Child values are translated only when non-empty and when the tag
							// asks for translation.
							tempName = ResourceHolder.TranslateMessage(
									localInfo,
									propValue,
									formatInfo.assemblyName,
									formatInfo.messageType,
									formatInfo.formatId,
									formatInfo.tags[i].needTranslate);
							if (tempName != null && tempName.Length > 0)
							{
								propValue = tempName;
							}
						}

						// append to build string
						if (j > 0)
							cipher.Append(" ");

						// A child with a value prints as "Name: Value" and a flag child prints as
						// "[Name]", joined by single spaces, e.g. "Number: 12 [Blocked]".
						if (propValue.Length > 0)
							cipher.Append(propName).Append(": ").Append(propValue);
						else
							cipher.Append("[").Append(propName).Append("]");
					}

					// add as combined string
					msgItems[i] = cipher.ToString();
				}
				else
				{
					// single item :: translate it
					if (formatInfo.tags[i].needTranslate != LogFormatTranslationOptions.None)
					{
						// Slots holding object type names are translated through the resolved
						// Type, not as plain text, unless the tag's option is EntryFound. When the
						// type name cannot be resolved, translatedValue stays "" and the raw value
						// is kept below.
						if (formatInfo.tags[i].needTranslate != LogFormatTranslationOptions.EntryFound &&
							(formatInfo.primaryObjectTypeIndex == i || formatInfo.secondaryObjectTypeIndex == i || formatInfo.thirdObjectTypeIndex == i || formatInfo.fourthObjectTypeIndex == i))
						{
							string typeName = messages[i] as string;
							if (!string.IsNullOrEmpty(typeName))
							{
								// Get the translation
								Type type = LanneDex.CrossFire.Common.Core.TypeManager.Instance[typeName];
								// TypeManager maps the stored type name to a Type, whose own name
								// and resources drive the translation.
								if (type != null)
								{
									translatedValue = ResourceHolder.TranslateMessage(localInfo, type.Name, type, formatInfo.tags[i].needTranslate);
								}
							}
						}
						else
						{
							translatedValue = ResourceHolder.TranslateMessage(
									localInfo,
									messages[i],
									formatInfo.assemblyName,
									formatInfo.messageType,
									formatInfo.formatId,
									formatInfo.tags[i].needTranslate);
						}
						// An empty translation keeps the original value instead of blanking the
						// slot.
						if (translatedValue == null || translatedValue.Length == 0)
						{
							msgItems[i] = messages[i];
						}
						else
						{
							// case change
							if (formatInfo.tags[i].caseChange != 0)
							{
								// The invariant upper and lower case conversions do not depend on
								// the display culture. FirstUpperCase changes only the first
								// character, e.g. "door open" becomes "Door open".
								if (formatInfo.tags[i].caseChange == LogFormatTranslationCases.AllLowerCase)
								{
									msgItems[i] = translatedValue.ToLowerInvariant();
								}
								else if (formatInfo.tags[i].caseChange == LogFormatTranslationCases.FirstUpperCase)
								{
									StringBuilder casedValue = new StringBuilder();
									string first = new string(translatedValue[0], 1);
									first = first.ToUpperInvariant();
									casedValue.Append(first).Append(translatedValue.Substring(1));
									msgItems[i] = casedValue.ToString();
								}

								if (formatInfo.tags[i].caseChange == LogFormatTranslationCases.AllUpperCase)
								{
									msgItems[i] = translatedValue.ToUpperInvariant();
								}
							}
							else
							{
								msgItems[i] = translatedValue;
							}
						}
					}
					else
					{
						 //case no translate, just copy
						msgItems[i] = messages[i];
					}

				}
			}

			#region add any decoration for the text
			// Decoration wraps a non-empty string value in a translated resource format, when the
			// tag names one, as its {0} argument.
			for (int i = 0; i < messages.Length; i++)
			{
				if (!string.IsNullOrEmpty(msgItems[i] as string) &&
					!string.IsNullOrEmpty(formatInfo.tags[i].decorationResourceId))
				{
					// The decoration resource id is looked up like a template key in the format's
					// assembly. When no translation is found the value is left undecorated.
					string format = ResourceHolder.TranslateMessage(localInfo, formatInfo.tags[i].decorationResourceId, 
						formatInfo.assemblyName, formatInfo.messageType, formatInfo.formatId, LogFormatTranslationOptions.Name);
					if (!string.IsNullOrEmpty(format))
					{
						msgItems[i] = string.Format(format, msgItems[i]);
					}
				}
			}
			#endregion

			return msgItems;
		}

		/// <summary>
		/// Fallback text for formatting errors: the translated but unfilled template if there is
		/// one, otherwise the message type, otherwise "".
		/// </summary>
		private static string ProcessError(string msgFormat, string messageType)
		{
			string returnedString;
			// Callers pass "" until the template is translated, so an error before translation
			// falls through to the message type.
			if (msgFormat.Length > 0)
				returnedString = msgFormat;
			else if (messageType != null)
				returnedString = messageType;
			else
				returnedString = "";

			return returnedString;
		}

		/// <summary>
		/// Fills msgItems[i] with the display text of the element named by tag i. Elements with
		/// child elements are flattened into "Name: value [Flag]" text, plain text is translated
		/// and case-changed by the tag's settings, and missing elements become "". Malformed XML
		/// throws XmlException to the caller.
		/// </summary>
		private static void ProcessMessageXml(string messageXml, object[] msgItems, LogMessageFormatInformation formatInfo, LocalizationInfo localInfo)
		{
			CultureInfo culture = localInfo.Culture;

			string translatedValue;
			System.Xml.XmlDocument msgDoc = new System.Xml.XmlDocument();
			msgDoc.LoadXml(messageXml);

			for (int i = 0; i < formatInfo.tags.GetLength(0); i++)
			{
				System.Xml.XmlNodeList nodes = msgDoc.GetElementsByTagName(formatInfo.tags[i].tag);
				if (nodes.Count > 0)
				{
					// Child content is read one child at a time: empty children are shown as
					// bracketed flags and the others as name/value pairs.
					if (nodes[0].InnerXml.StartsWith("<"))
					{
						System.Text.StringBuilder value = new System.Text.StringBuilder();
						string subtext;

						System.Xml.XmlNodeList subnodes = nodes[0].ChildNodes;
						for (int j = 0; j < subnodes.Count; j++)
						{
							subtext = subnodes[j].InnerText;
							// The name of an empty child is translated with the culture alone, and
							// both null and empty translations fall back to the raw name.
							if (subtext == null || subtext.Length == 0)
							{
								// empty value? - don't translate values.
								translatedValue = ResourceHolder.TranslateMessage(culture, subnodes[j].Name, formatInfo.assemblyName, formatInfo.messageType,
									formatInfo.formatId, LogFormatTranslationOptions.Name);
								if (translatedValue == null || translatedValue.Length == 0)
								{
									translatedValue = subnodes[j].Name;
								}
								if (j > 0)
									value.Append(" ");
								value.Append("[").Append(translatedValue).Append("]");
							}
							else
							{
								// translation is required?
								translatedValue = ResourceHolder.TranslateMessage(localInfo, subnodes[j].Name,
										formatInfo.assemblyName, formatInfo.messageType, formatInfo.formatId,
										LogFormatTranslationOptions.Name);
								// Only a null translation falls back here, so an empty translation
								// of a child name is kept as empty text.
								if (translatedValue == null)
								{
									translatedValue = subnodes[j].Name;
								}
								if (j > 0)
									value.Append(" ");
								value.Append(translatedValue).Append(": ");

								// Child values are translated only when the tag asks for it. A
								// null result keeps the raw text.
								if (formatInfo.tags[i].needTranslate != LogFormatTranslationOptions.None)
								{
									translatedValue = ResourceHolder.TranslateMessage(localInfo, subtext,
											formatInfo.assemblyName, formatInfo.messageType, formatInfo.formatId,
											formatInfo.tags[i].needTranslate);
									if (translatedValue == null)
									{
										translatedValue = subtext;
									}
								}
								else
								{
									translatedValue = subtext;
								}
								value.Append(translatedValue);
							}
						}
						translatedValue = value.ToString();
					}
					else if (formatInfo.tags[i].needTranslate != LogFormatTranslationOptions.None)
					{
						// Empty text is not sent for translation and stays "". Non-empty text that
						// gets no translation keeps its raw form without any case change.
						if (nodes[0].InnerText.Length > 0)
						{
							translatedValue = ResourceHolder.TranslateMessage(localInfo, nodes[0].InnerText,
									formatInfo.assemblyName, formatInfo.messageType, formatInfo.formatId, formatInfo.tags[i].needTranslate);
							if (translatedValue == null || translatedValue.Length == 0)
							{
								translatedValue = nodes[0].InnerText;
							}
							else
							{
								// case change
								if (formatInfo.tags[i].caseChange != 0)
								{
									if (formatInfo.tags[i].caseChange == LogFormatTranslationCases.AllLowerCase)
									{
										translatedValue = translatedValue.ToLowerInvariant();
									}
									else if (formatInfo.tags[i].caseChange == LogFormatTranslationCases.FirstUpperCase)
									{
										StringBuilder casedValue = new StringBuilder();
										string first = new string(translatedValue[0], 1);
										first = first.ToUpperInvariant();
										casedValue.Append(first).Append(translatedValue.Substring(1));
										translatedValue = casedValue.ToString();
									}

									if (formatInfo.tags[i].caseChange == LogFormatTranslationCases.AllUpperCase)
									{
										translatedValue = translatedValue.ToUpperInvariant();
									}
								}
							}
						}
						else
						{
							translatedValue = "";
						}
					}
					else
					{
						translatedValue = nodes[0].InnerText;
					}
					// Slots that get no value here stay null, and Format replaces those nulls with
					// "" before calling string.Format.
					msgItems[i] = translatedValue;
				}
				else
				{
					msgItems[i] = "";
				}
			}
		}

		/// <summary>
		/// Adapts a bare culture to the LocalizationInfo overload, which is the form that does the
		/// parsing.
		/// </summary>
		private static void ProcessMessageXml(string messageXml, object[] msgItems, LogMessageFormatInformation formatInfo, CultureInfo cul)
		{
			LocalizationInfo localInfo = new LocalizationInfo();
			localInfo.Culture = cul;
			localInfo.TimeZone = null;  // does not affect the text handling here

			ProcessMessageXml(messageXml, msgItems, formatInfo, localInfo);
		}

		/// <summary>
		/// Reports whether at least one element with this name exists anywhere in the XML. The
		/// document is parsed on each call, and malformed XML throws XmlException to the caller.
		/// </summary>
		private static bool MeetOption(string tag, string xmlMessage)
		{
			System.Xml.XmlDocument msgDoc = new System.Xml.XmlDocument();
			msgDoc.LoadXml(xmlMessage);

			if (msgDoc.GetElementsByTagName(tag).Count > 0)
				return true;
			else
				return false;
		}

		#endregion
	}

	#endregion
}
