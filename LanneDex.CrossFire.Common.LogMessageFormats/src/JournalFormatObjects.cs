/*
 * Resolves and caches how journal messages are formatted, keyed by message type and option id.
 * GetFormatInfo checks a shared Hashtable under the key "type_optionId". On a miss it calls
 * LoadFormatObject, which serves a fixed list of message types from data-service objects and hands
 * every other type to LoadFormatData, which reads the message-type registry. Both loaders parse
 * the format text, tags, configuration options and message options, store the result in the map
 * and register it with JournalMessageFormats. The FormatId overloads return the base id, or an
 * alternate id picked by which element names a message contains. When a format cannot be resolved,
 * the code falls back to SystemError entries whose ids sit at or above LogMessageInformationIdMin,
 * or to a negative marker built as int.MinValue | typeId.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	/// <summary>Format ids for journal messages.</summary>
	public static class JournalFormatObjects
	{
		#region Internal Methods

		/// <summary>
		/// Looks up the cached entry for "messageType_typeId" and loads it on a miss. The result of
		/// LoadFormatObject decides the next step: a positive id means the entry is read back from
		/// the map, and 0 means the SystemError_20000 entry is used instead.
		/// </summary>
		internal static LogMessageFormatInformation GetFormatInfo(string messageType, int typeId)
		{
			string key = string.Format("{0}_{1}", messageType, typeId);
			object obj = null;
			if (!_formatObjectTypeMap.ContainsKey(key))
			{
				int objId = LoadFormatObject(messageType, typeId, 0);
				if (objId > 0)
				{
					// The Hashtable indexer yields null for a missing key. If the loader stored
					// its entry under a different key (a load by object id builds the key from the
					// loaded object's own type and option), obj stays null here and the marker at
					// the end is returned.
					obj = _formatObjectTypeMap[key];
				}
				else if (objId == 0)
				{
					// Loading "SystemError" with option 20000 goes through the system-error branch
					// of LoadFormatObject, which creates both SystemError entries, so the read
					// that follows finds the key.
					string errorTypeKey = string.Format("SystemError_{0}", FormatObjectNotDefinedId);
					if (!_formatObjectTypeMap.ContainsKey(errorTypeKey))
					{
						objId = LoadFormatObject("SystemError", FormatObjectNotDefinedId, 0);
					}
					obj = _formatObjectTypeMap[errorTypeKey];
				}
			}
			else
			{
				obj = _formatObjectTypeMap[key];
			}
			if (obj != null)
			{
				return (LogMessageFormatInformation)obj;
			}
			// Setting the sign bit makes the id negative while keeping typeId in the low bits. For
			// example, typeId 5 gives -2147483643. Callers test formatId < 0 to detect this case.
			return new LogMessageFormatInformation { formatId = int.MinValue | typeId, formatString = "", messageType = messageType };
		}

		#endregion Internal Methods

		#region Public Properties

		/// <summary>
		/// Gets the message types supported by CrossFire as defined by the dictionary of 
		/// message type definitions.
		/// </summary>
		/// <value>The bases.</value>
		public static DataServiceLayer.MessageTypeBase LogTypeBases
		{
			// This is the same registry that LoadFormatData and LoadConfigurationData use to
			// resolve message types by name.
			get { return _messageTypes; }
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Scans msgOptions in order and returns the id of the first option that matches. An option
		/// with haveItems set matches when all of its tags appear in nodeNames. An option marked
		/// NotExist matches when none of its tags appear. If no option matches, the base formatId
		/// is returned.
		/// </summary>
		private static int FormatId(LogMessageFormatInformation formatInfo, string messageType, string[] nodeNames)
		{
			int fId = 0;
			if (formatInfo.msgOptions != null)
			{
				for (int i = 0; i < formatInfo.msgOptions.GetLength(0); i++)
				{
					if (formatInfo.msgOptions[i].haveItems)
					{
						if (MeetOption(formatInfo.msgOptions[i].tags, nodeNames))
						{
							fId = formatInfo.msgOptions[i].fromatId;
							// A stored id below 1 (not yet resolved) or at or above
							// LogMessageInformationIdMin (a SystemError id) is looked up again by
							// option id. The result is written back into the options array, which
							// is the same array the cached entry holds, so the next call skips the
							// reload.
							if (fId < 1 || fId >= LogMessageInformationIdMin)
							{
								// The option id belongs to the format's own message type, so the
								// caller's type is used only when the entry carries none.
								string usedMessageType = formatInfo.messageType;
								if (string.IsNullOrEmpty(usedMessageType))
								{
									usedMessageType = messageType;
								}
								fId = ReloadFormatObject(usedMessageType, formatInfo.msgOptions[i].optionId, fId);
								formatInfo.msgOptions[i].fromatId = fId;
							}
							return fId;
						}
					}
					else if (MeetNotOption(formatInfo.msgOptions[i].tags, nodeNames))
					{
						// This branch serves options marked NotExist="true": the format applies
						// when the message lacks every listed tag.
						fId = formatInfo.msgOptions[i].fromatId;
						if (fId < 1 || fId >= LogMessageInformationIdMin)
						{
							string usedMessageType = formatInfo.messageType;
							if (string.IsNullOrEmpty(usedMessageType))
							{
								usedMessageType = messageType;
							}
							fId = ReloadFormatObject(usedMessageType, formatInfo.msgOptions[i].optionId, fId);
							formatInfo.msgOptions[i].fromatId = fId;
						}
						return fId;
					}
				}
			}
			return formatInfo.formatId;
		}

		/// <summary>
		/// Get format ID for the journal message.
		/// </summary>
		/// <param name="messageType">journal message type</param>
		/// <param name="typeId">format type ID</param>
		/// <param name="nodeNames">node name array which be used for locating the right format ID </param>
		/// <returns></returns>
		public static int FormatId(string messageType, int typeId, string[] nodeNames)
		{
			// Negative ids are returned unchanged, so the unresolved marker and option matching
			// never mix. Malformed XML raised while loading is turned into the same int.MinValue |
			// typeId marker.
			int value = 0;
			try
			{
				object obj = GetFormatInfo(messageType, typeId);
				if (obj != null)
				{
					LogMessageFormatInformation formatInfo = (LogMessageFormatInformation)obj;
					if (formatInfo.formatId < 0)
					{
						return formatInfo.formatId;
					}
					// nodeNames is passed as given; the caller decides which element names count
					// as present.
					return FormatId(formatInfo, messageType, nodeNames);
				}
			}
			catch (System.Xml.XmlException x)
			{
				if (_trace.TraceError)
				{
					System.Diagnostics.Trace.WriteLine(
						"Xml Exception on JournalFormatObjects.FormatId: " + x.Message,
						"JournalFormatObjects.FormatId");
				}
				value = int.MinValue | typeId;
			}
			return value;
		}

		/// <summary>
		/// Get format ID of the journal message by analysis its xml message.
		/// </summary>
		/// <param name="messageType">journal message type</param>
		/// <param name="typeId">format type ID</param>
		/// <param name="messageXml">journal message XML string </param>
		/// <returns>format ID</returns>
		public static int FormatId(string messageType, int typeId, string messageXml)
		{
			// Collects the names of the root element's direct children and matches them against
			// the message options. For example, "<M><A/><B/></M>" yields ["A","B"]. Badly formed
			// messageXml raises XmlException, which is caught and returned as the negative marker.
			int value = 0;
			try
			{
				object obj = GetFormatInfo(messageType, typeId);
				if (obj != null)
				{
					LogMessageFormatInformation formatInfo = (LogMessageFormatInformation)obj;
					if (formatInfo.formatId < 0)
					{
						return formatInfo.formatId;
					}
					if (formatInfo.msgOptions != null && !string.IsNullOrWhiteSpace(messageXml))
					{
						System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
						doc.LoadXml(messageXml);
						System.Xml.XmlNodeList listNode = doc.DocumentElement.ChildNodes;
						// ChildNodes includes non-element nodes too, so text or comment children
						// add names such as "#text" to the list.
						string[] nodeNames = new string[listNode.Count];
						int count = 0;
						foreach (System.Xml.XmlNode nd in listNode)
						{
							nodeNames[count++] = nd.Name;
						}
						return FormatId(formatInfo, messageType, nodeNames);
					}
					else
					{
						// With no options defined, or an empty or whitespace message, the base
						// format id is the answer.
						value = formatInfo.formatId;
					}
				}
			}
			catch (System.Xml.XmlException x)
			{
				if (_trace.TraceError)
				{
					System.Diagnostics.Trace.WriteLine(
						"Xml Exception on JournalFormatObjects.FormatId: " + x.Message,
						"JournalFormatObjects.FormatId");
				}
				value = int.MinValue | typeId;
			}
			return value;
		}

		/// <summary>
		/// Get id value from MessageType and ObjectId value.
		/// </summary>
		/// <param name="messageType">ILogMessageType value.</param>
		/// <param name="typeId">ILogMessageType value.</param>
		/// <returns>id value</returns>
		public static int FormatId(string messageType, int typeId)
		{
			// Returns the base format id without considering message options. Unlike the other
			// overloads, an XmlException here yields 0 rather than the negative marker.
			int value = 0;

			try
			{
				value = GetFormatInfo(messageType, typeId).formatId;
			}
			catch (System.Xml.XmlException x)
			{
				if (_trace.TraceError)
				{
					System.Diagnostics.Trace.WriteLine(
						"Xml Exception on JournalFormatObjects.FormatId: " + x.Message,
						"JournalFormatObjects");
				}
			}
			return value;
		}

		/// <summary>
		/// Gets the translation data for format.
		/// </summary>
		/// <param name="messageType">Type of the message.</param>
		/// <param name="typeId">The type id.</param>
		/// <returns></returns>
		public static DataServiceLayer.JournalIntegrationTranslation GetTranslationDataForFormat(
			string messageType,
			int typeId)
		{
			// Reads from the JournalMessageFormats registry, which the loaders in this class fill
			// through AddFormatInformation. Each tag's array position becomes its item index in
			// the translation data, and the format string becomes the resource key.
			LogMessageFormatInformation info = JournalMessageFormats.GetFormatInfo(messageType, typeId);

			DataServiceLayer.JournalIntegrationTranslation transData = new DataServiceLayer.JournalIntegrationTranslation();
			transData.ResourceKey = info.formatString;
			transData.MessageType = info.messageType;
			for (int i = 0; i < info.tags.Length; i++)
			{
				LogMessageFormatTag tag = info.tags[i];
				transData.AddItem(tag.tag, tag.needTranslate, tag.decorationResourceId, i, (DataServiceLayer.JournalCasingChangeEnum)tag.caseChange);
			}
			return transData;
		}

		#endregion Public Methods

		#region Internal Methods

		#region Load Format Object

		/// <summary>
		/// Returns the loaded object id, 0 when no format object exists, or a SystemError id
		/// (200000000 + option) for system-error cases. A nonzero objectId is fetched directly.
		/// Otherwise the object is looked up by message type and option id at version 0. Message
		/// types that SwitchToLoadFromDatabase rejects go to LoadFormatData instead.
		/// </summary>
		internal static int LoadFormatObject(string messageType, int optionID, int objectId)
		{
			int id = 0;
			if (SwitchToLoadFromDatabase(messageType, optionID, objectId))
			{
				string msgType = messageType;
				int opId = optionID;
				try
				{
					// The format object type is resolved by name through the type manager and is
					// used as the query target for both lookups.
					System.Type msgTypeT =
						Core.TypeManager.Instance["LanneDex.CrossFire.Common.Objects.LogMessageFormat"];
					ObjectDefinitions.ILogMessageFormat format;
					LogMessageFormatInformation logs = new LogMessageFormatInformation();
					// -1 marks "tag not present". The scan below only replaces a value that is
					// still negative, so the first matching tag wins.
					logs.primaryObjectIndex = -1;
					logs.secondaryObjectIndex = -1;
					logs.thirdObjectIndex = -1;
					logs.fourthObjectIndex = -1;
					logs.primaryObjectTypeIndex = -1;
					logs.secondaryObjectTypeIndex = -1;
					logs.thirdObjectTypeIndex = -1;
					logs.fourthObjectTypeIndex = -1;
					logs.messageType = messageType;

					// Object ids at or above 200000000, and option ids in [20000, 1000000), are
					// SystemError ids. They never reach the data service and are mapped straight
					// to the SystemError entries.
					if (objectId >= LogMessageInformationIdMin ||
						(opId >= SystemErrorIdMin && opId < SystemErrorIdLimit))
					{
						id = LoadCriticalErrorFormatObject(objectId, opId);
						return id;
					}
					else
					{
						string fType;
						int pos;
						System.Xml.XmlDocument doc;
						System.Xml.XmlNodeList nodesList;
						string fmtTypeKey;
						if (objectId != 0)
						{
							format = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(msgTypeT, new object[] { objectId }, false) as ObjectDefinitions.ILogMessageFormat;
							if (format == null)
							{
								if (_trace.TraceError)
								{
									System.Diagnostics.Trace.WriteLine(
										string.Format(
										"DataService return null on load format object - ObjectID:{0}",
										objectId),
										"JournalFormatObjects");
								}
								id = 0;
							}
							else
							{
								// When loading by object id, msgType and opId take the stored
								// object's values, so the cache key built later reflects that
								// object rather than the caller's arguments.
								msgType = format.MessageType;
								opId = format.OptionID;
								id = format.ObjectID;
							}
						}
						else
						{
							string fmtCriteria = "MessageType=? AND OptionID=? AND VersionNumber=0";
							format =
								ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(
									msgTypeT,
									fmtCriteria,
									new object[]
                                    {
                                        msgType,
                                        opId
                                    }, false) as ObjectDefinitions.ILogMessageFormat;
							if (format == null)
							{
								if (_trace.TraceError)
								{
									System.Diagnostics.Trace.WriteLine(
										string.Format(
										"DataService return null on load format object - MsgType:{0} OptionId:{1}",
										msgType ?? string.Empty,
										opId),
										"JournalFormatObjects");
								}
								id = 0;
							}
							else
							{
								id = format.ObjectID;
							}
						}

						// Returning 0 (after making sure the SystemError entries exist) steers
						// GetFormatInfo to its objId == 0 branch.
						if (id == 0 && format == null)
						{
							id = LoadCriticalErrorFormatObject(id, FormatObjectNotDefinedId);
							return 0;
						}

						logs.formatId = format.ObjectID;
						logs.messageType = format.MessageType;
						id = format.ObjectID;
						// The trimmed format text is split at its first space. For example,
						// "MsgKey Default text" gives formatString "MsgKey" and
						// replaceFormatString "Default text". Text with no space is kept whole,
						// with an empty replace string.
						fType = format.FormatString;
						fType = fType.Trim();
						pos = fType.IndexOf(' ');
						if (pos > 0)
						{
							logs.formatString = fType.Substring(0, pos);
							if (pos < fType.Length)
							{
								logs.replaceFormatString = fType.Substring(pos + 1, (fType.Length - pos - 1));
							}
							else
							{
								logs.replaceFormatString = "";
							}
						}
						else
						{
							logs.formatString = fType;
							logs.replaceFormatString = "";
						}

						logs.assemblyName = ResourceHolder.KeyString(format.ResourceAssembly, format.ResourceName);

						doc = new System.Xml.XmlDocument();
						// Each child of the tag XML becomes one tag, in document order, with its
						// inner text as the name. Only the primary and secondary name and type
						// indices are recognised here, compared case-insensitively, so the third
						// and fourth indices stay -1.
						doc.LoadXml(format.XmlTags);
						nodesList = doc.DocumentElement.ChildNodes;
						if (nodesList.Count > 0)
						{
							logs.tags = new LogMessageFormatTag[nodesList.Count];
							int tag = -1;
							foreach (System.Xml.XmlNode node in nodesList)
							{
								tag++;
								logs.tags[tag].tag = node.InnerText;
								if (logs.primaryObjectIndex < 0 && string.Compare(logs.tags[tag].tag, "PrimaryObjectName", true) == 0)
								{
									logs.primaryObjectIndex = (short)tag;
								}
								else if (logs.secondaryObjectIndex < 0 && string.Compare(logs.tags[tag].tag, "SecondaryObjectName", true) == 0)
								{
									logs.secondaryObjectIndex = (short)tag;
								}
								else if (logs.primaryObjectTypeIndex < 0 && string.Compare(logs.tags[tag].tag, "PrimaryObjectType", true) == 0)
								{
									logs.primaryObjectTypeIndex = (short)tag;
								}
								else if (logs.secondaryObjectTypeIndex < 0 && string.Compare(logs.tags[tag].tag, "SecondaryObjectType", true) == 0)
								{
									logs.secondaryObjectTypeIndex = (short)tag;
								}
								// Defaults are set first because a tag with no attributes, or with
								// no "Tran" attribute, must still read as untranslated with no
								// decoration.
								logs.tags[tag].needTranslate = DataServiceLayer.LogFormatTranslationOptions.None;
								logs.tags[tag].decorationResourceId = null;
								System.Xml.XmlAttributeCollection attrs = node.Attributes;
								if (attrs != null && attrs.Count > 0)
								{
									System.Xml.XmlNode attr = attrs.GetNamedItem("Tran");
									if (attr != null)
									{
										TranslationOptions(attr.InnerText, ref logs.tags[tag]);
									}
									else
									{
										logs.tags[tag].needTranslate = DataServiceLayer.LogFormatTranslationOptions.None;
									}
									attr = attrs.GetNamedItem("Decoration");
									if (attr != null)
									{
										logs.tags[tag].decorationResourceId = (attr.Value == null) ? null : attr.Value.Trim();
									}
								}
							}
							if (logs.primaryObjectIndex >= nodesList.Count)
							{
								logs.primaryObjectIndex = -1;
							}
							if (logs.secondaryObjectIndex >= nodesList.Count)
							{
								logs.secondaryObjectIndex = -1;
							}
							if (logs.primaryObjectTypeIndex >= nodesList.Count)
							{
								logs.primaryObjectTypeIndex = -1;
							}
							if (logs.secondaryObjectTypeIndex >= nodesList.Count)
							{
								logs.secondaryObjectTypeIndex = -1;
							}
						}
						else
						{
							logs.tags = new LogMessageFormatTag[0];
						}

						// Configuration XML is resolved against format objects of the same type,
						// so msgTypeT is passed along for those lookups.
						LoadConfigurationOptions(
							format.ConfigureOptions,
							ref logs,
							format.MessageType,
							msgTypeT);

						// Each child of the message-options XML is one option. Its children are
						// expected to be a single FormatID element plus Tag elements, which is why
						// the tags array holds one fewer slot than the child count.
						if (format.MessageOptions.Length > 0)
						{
							doc.LoadXml(format.MessageOptions);
							nodesList = doc.DocumentElement.ChildNodes;
							if (nodesList.Count > 0)
							{
								logs.msgOptions = new LogMessageFormatMessageOption[nodesList.Count];
								int posi = 0;
								foreach (System.Xml.XmlNode node in nodesList)
								{
									System.Xml.XmlNodeList option = node.ChildNodes;
									logs.msgOptions[posi].tags = new string[option.Count - 1];
									logs.msgOptions[posi].haveItems = true;
									System.Xml.XmlAttributeCollection attributes = node.Attributes;
									if (attributes != null && attributes.Count > 0)
									{
										System.Xml.XmlNode attr = attributes.GetNamedItem("NotExist");
										// A NotExist attribute equal to "true", compared
										// case-insensitively, turns the option into an absence
										// test evaluated by MeetNotOption.
										if (attr != null && string.Compare(
											attr.InnerText,
											"true",
											true,
											System.Globalization.CultureInfo.InvariantCulture) == 0)
										{
											logs.msgOptions[posi].haveItems = false;
										}
									}
									pos = 0;
									foreach (System.Xml.XmlNode opt in option)
									{
										if (opt.Name.Equals("FormatID"))
										{
											System.Text.StringBuilder fmtId = new System.Text.StringBuilder(msgType);
											// Convert.ToInt32 uses the current culture. A
											// FormatException for non-numeric text is not among
											// the exceptions caught below, so it propagates to the
											// caller.
											int oID = System.Convert.ToInt32(opt.InnerText, System.Globalization.CultureInfo.CurrentCulture);
											fmtId.Append(oID);
											logs.msgOptions[posi].optionId = oID;
											if (!_formatObjectTypeMap.ContainsKey(fmtId.ToString()))
											{
												// The referenced option is loaded recursively, and
												// its id becomes the alternate format id that
												// FormatId returns when this option matches.
												logs.msgOptions[posi].fromatId = LoadFormatObject(msgType, oID, 0);
											}
											else
											{
												logs.msgOptions[posi].fromatId =
													((LogMessageFormatInformation)
													_formatObjectTypeMap[fmtId.ToString()]).
													formatId;
											}
										}
										else if (opt.Name.Equals("Tag"))
										{
											logs.msgOptions[posi].tags[pos++] = opt.InnerText;
										}
									}
									posi++;
								}
							}
						}

						// The check is repeated under the lock so that, when two threads load the
						// same key, only the first adds and registers its entry. The later thread
						// still returns its own id.
						fmtTypeKey = string.Format("{0}_{1}", msgType, opId);
						lock (_formatObjectTypeMap.SyncRoot)
						{
							if (!_formatObjectTypeMap.ContainsKey(fmtTypeKey))
							{
								_formatObjectTypeMap.Add(fmtTypeKey, logs);
								JournalMessageFormats.AddFormatInformation(logs.messageType, logs.formatId, logs);
							}
						}
					}
				}
				catch (System.Xml.XmlException x)
				{
					if (_trace.TraceError)
					{
						System.Diagnostics.Trace.WriteLine(
							"Xml Exception on JournalFormatObjects.LoadFormatObject: " + x.Message,
							"JournalFormatObjects");
					}
					id = 0;
				}
				catch (DataServiceLayer.DataServiceException x)
				{
					if (_trace.TraceError)
					{
						System.Diagnostics.Trace.WriteLine(
							"DataService Exception on JournalFormatObjects.LoadFormatObject: " + x.Message,
							"JournalFormatObjects");
					}
					id = 0;
				}
				// After a caught XML or data-service error, this returns the SystemError id
				// 200020000 rather than the 0 returned on the not-found path above.
				if (id == 0)
				{
					id = LoadCriticalErrorFormatObject(id, FormatObjectNotDefinedId);
				}
			}
			else
			{
				id = LoadFormatData(messageType, optionID, objectId);
			}
			return id;
		}

		/// <summary>
		/// Lazily creates two shared entries: SystemError_20000 with formatId 200020000 and no
		/// tags, and SystemError_20001 with formatId 200020001 and one ErrorCode tag. It returns
		/// 200000000 + opId when opId is positive and passes objId through otherwise. For example,
		/// (0, 20000) gives 200020000, and (200000005, 0) gives 200000005.
		/// </summary>
		private static int LoadCriticalErrorFormatObject(int objId, int opId)
		{
			int opsErrId = FormatObjectNotDefinedId;
			int opsId = LogMessageInformationIdMin + opsErrId;

			string opsType = string.Format("SystemError_{0}", opsErrId);
			// The unlocked check skips building the entry in the common case. The check inside the
			// lock keeps concurrent callers from adding the key twice.
			if (!_formatObjectTypeMap.ContainsKey(opsType))
			{
				LogMessageFormatInformation log = new LogMessageFormatInformation();
				log.formatId = opsId;
				log.messageType = @"SystemError";
				System.Text.StringBuilder opsMs = new System.Text.StringBuilder("SystemErrorFormatString_");
				opsMs.Append(opsErrId);
				log.formatString = opsMs.ToString();
				log.replaceFormatString = "Critical System Error.";
				log.tags = new LogMessageFormatTag[0];
				// With no resource assembly or name, the resource key is built from nulls.
				log.assemblyName = ResourceHolder.KeyString(null, null);
				log.primaryObjectIndex = -1;
				log.secondaryObjectIndex = -1;
				lock (_formatObjectTypeMap.SyncRoot)
				{
					if (!_formatObjectTypeMap.ContainsKey(opsType))
					{
						_formatObjectTypeMap.Add(opsType, log);
						JournalMessageFormats.AddFormatInformation(log.messageType, log.formatId, log);
					}
				}
			}

			opsErrId = FormatIdNotFoundId;
			opsId = LogMessageInformationIdMin + opsErrId;
			string ebjectType = string.Format("SystemError_{0}", opsErrId);
			if (!_formatObjectTypeMap.ContainsKey(ebjectType))
			{
				LogMessageFormatInformation log = new LogMessageFormatInformation();
				log.formatId = opsId;
				log.messageType = @"SystemError";
				System.Text.StringBuilder opsMs = new System.Text.StringBuilder("SystemErrorFormatString_");
				opsMs.Append(opsErrId);
				log.formatString = opsMs.ToString();
				log.replaceFormatString = "Critical System Error.";
				log.assemblyName = ResourceHolder.KeyString(null, null);
				log.tags = new LogMessageFormatTag[1];
				log.tags[0].tag = @"ErrorCode";
				log.tags[0].needTranslate = DataServiceLayer.LogFormatTranslationOptions.BasicTranslation;
				log.tags[0].caseChange = LogFormatTranslationCases.None;
				log.tags[0].decorationResourceId = null;
				log.primaryObjectIndex = -1;
				log.secondaryObjectIndex = -1;
				log.thirdObjectIndex = -1;
				log.fourthObjectIndex = -1;
				log.primaryObjectTypeIndex = -1;
				log.secondaryObjectTypeIndex = -1;
				log.thirdObjectTypeIndex = -1;
				log.fourthObjectTypeIndex = -1;
				lock (_formatObjectTypeMap.SyncRoot)
				{
					if (!_formatObjectTypeMap.ContainsKey(ebjectType))
					{
						_formatObjectTypeMap.Add(ebjectType, log);
						JournalMessageFormats.AddFormatInformation(log.messageType, log.formatId, log);
					}
				}
			}

			if (opId > 0)
			{
				opsId = LogMessageInformationIdMin + opId;
			}
			else
			{
				opsId = objId;
			}

			return opsId;
		}

		/// <summary>
		/// Matches the attribute text exactly and case-sensitively against enum names. The three
		/// Case* names map to BasicTranslation plus a casing rule. Unknown text leaves
		/// needTranslate as the caller set it, and caseChange is None.
		/// </summary>
		private static void TranslationOptions(string attr, ref LogMessageFormatTag info)
		{
			info.caseChange = LogFormatTranslationCases.None;
			if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.BasicTranslation.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.BasicTranslation;
			}
			else if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.CaseFirstUpper.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.BasicTranslation;
				info.caseChange = LogFormatTranslationCases.FirstUpperCase;
			}
			else if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.CaseLowerAll.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.BasicTranslation;
				info.caseChange = LogFormatTranslationCases.AllLowerCase;
			}
			else if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.CaseUpperAll.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.BasicTranslation;
				info.caseChange = LogFormatTranslationCases.AllUpperCase;
			}
			else if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.ArchivedNoTran.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.ArchivedNoTran;
			}
			else if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.Count.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.Count;
			}
			else if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.EventNoTran.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.EventNoTran;
			}
			else if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.IgnorePerson.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.IgnorePerson;
			}
			else if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.Normal.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.Normal;
			}
			else if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.Person.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.Person;
			}
			else if (attr.Equals(DataServiceLayer.LogFormatTranslationOptions.PersonForArchived.ToString()))
			{
				info.needTranslate = DataServiceLayer.LogFormatTranslationOptions.PersonForArchived;
			}
		}

		/// <summary>
		/// Each child of the configuration XML yields one entry. Configuration text becomes the
		/// option, Tag becomes the tag, and FormatID becomes the option id used to query the format
		/// object. An empty config leaves confOptions unset.
		/// </summary>
		private static void LoadConfigurationOptions(
			string config,
			ref LogMessageFormatInformation formatInfo,
			string messageType,
			System.Type msgType)
		{
			if (config.Length > 0)
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(config);
				System.Xml.XmlNodeList nodesList = doc.DocumentElement.ChildNodes;
				if (nodesList.Count > 0)
				{
					formatInfo.confOptions = new LogMessageFormatConfigurationOption[nodesList.Count];
					int pos = 0;
					foreach (System.Xml.XmlNode node in nodesList)
					{
						System.Xml.XmlNodeList option = node.ChildNodes;
						string fmtCriteria = "MessageType=? AND OptionID=? AND  VersionNumber=0";
						object[] param =
							new object[2]
                            {
                                messageType,
                                null
                            };
						foreach (System.Xml.XmlNode opt in option)
						{
							if (opt.Name.Equals("Configuration"))
							{
								formatInfo.confOptions[pos].option = opt.InnerText;
							}
							else if (opt.Name.Equals("FormatID"))
							{
								param[1] = opt.InnerText;
							}
							else if (opt.Name.Equals("Tag"))
							{
								formatInfo.confOptions[pos].tag = opt.InnerText;
							}
						}
						if (msgType != null)
						{
							ObjectDefinitions.ILogMessageFormat format =
								ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(msgType, fmtCriteria.ToString(), param, false)
								as ObjectDefinitions.ILogMessageFormat;
							// When no format object matches, formatId is 0 and the option id is
							// parsed from the text. A parse failure is swallowed, leaving optionId
							// at its default.
							if (format == null)
							{
								formatInfo.confOptions[pos].formatId = 0;
								try
								{
									formatInfo.confOptions[pos].optionId = System.Convert.ToInt32((string)param[1], System.Globalization.CultureInfo.CurrentCulture);
								}
								catch (System.Exception)
								{
								}
							}
							else
							{
								formatInfo.confOptions[pos].formatId = format.ObjectID;
								formatInfo.confOptions[pos].optionId = format.OptionID;
								// tagId is the position of this entry's tag within the referenced
								// format's tags, taken from the registry. When no tag matches,
								// tagId keeps its default.
								LogMessageFormatInformation info = JournalMessageFormats.GetFormatInfo(messageType, format.ObjectID);
								for (int i = 0; i < info.tags.Length; i++)
								{
									if (info.tags[i].tag.Equals(formatInfo.confOptions[pos].tag))
									{
										formatInfo.confOptions[pos].tagId = i;
										break;
									}
								}
							}
						}
						pos++;
					}
				}
			}
		}

		/// <summary>
		/// Returns oldObjectId unless a lookup by type and option yields a positive formatId. The
		/// negative marker from GetFormatInfo, an empty type and a negative optionId all keep the
		/// old id.
		/// </summary>
		internal static int ReloadFormatObject(string messageType, int optionId, int oldObjectId)
		{
			int objId = oldObjectId;
			if (!string.IsNullOrEmpty(messageType) && optionId >= 0)
			{
				LogMessageFormatInformation format = GetFormatInfo(messageType, optionId);
				if (format.formatId > 0)
				{
					objId = format.formatId;
				}
			}
			return objId;
		}

		/// <summary>
		/// Mirrors LoadFormatObject, but reads format data from the message-type registry. The
		/// format key is used as given, without a space split. The resource assembly comes from the
		/// format object's own type. Tags carry their display option and decoration directly, and
		/// all four name and type indices are recognised. Nested options load through this method.
		/// </summary>
		internal static int LoadFormatData(string messageType, int optionID, int objectId)
		{
			string msgType = messageType;
			int opId = optionID;
			int id = 0;
			try
			{

				DataServiceLayer.IActivityMessageFormat format = null;
				// Null when the name is not registered. Both lookups are then skipped, format
				// stays null, and the not-defined path is taken.
				Shared.IActivityMessageType logType =
					_messageTypes.GetInstanceFromName(messageType) as Shared.IActivityMessageType;

				LogMessageFormatInformation logs = new LogMessageFormatInformation();
				logs.primaryObjectIndex = -1;
				logs.secondaryObjectIndex = -1;
				logs.thirdObjectIndex = -1;
				logs.fourthObjectIndex = -1;
				logs.primaryObjectTypeIndex = -1;
				logs.secondaryObjectTypeIndex = -1;
				logs.thirdObjectTypeIndex = -1;
				logs.fourthObjectTypeIndex = -1;
				logs.messageType = messageType;

				if (objectId >= LogMessageInformationIdMin ||
					(opId >= SystemErrorIdMin && opId < SystemErrorIdLimit))
				{
					id = LoadCriticalErrorFormatObject(objectId, opId);
					return id;
				}
				else
				{
					int pos;
					string fmtTypeKey;
					if (objectId != 0)
					{
						if (logType != null)
						{
							format = logType.FormatDataFromID(objectId);
						}
						if (format == null)
						{
							if (_trace.TraceError)
							{
								System.Diagnostics.Trace.WriteLine(
									string.Format(
									"This format data class is not defined - MessageType:{0}  ObjectID:{1}",
									messageType,
									objectId),
									"JournalFormatObjects");
							}
							id = 0;
						}
						else
						{
							// The registered type name replaces the caller's type, so the cache
							// key and nested option loads use it.
							msgType = logType.Name;
							opId = format.MessageId;
							id = format.ObjectID;
						}
					}
					else
					{
						if (logType != null)
						{
							format = logType.FormatDataFromMessageID(optionID);
						}
						if (format == null)
						{
							if (_trace.TraceError)
							{
								System.Diagnostics.Trace.WriteLine(
									string.Format(
									"DataService return null on load format object - MsgType:{0} OptionId:{1}",
									msgType ?? string.Empty,
									opId),
									"JournalFormatObjects");
							}
							id = 0;
						}
						else
						{
							id = format.ObjectID;
						}
					}

					if (id == 0 && format == null)
					{
						id = LoadCriticalErrorFormatObject(id, FormatObjectNotDefinedId);
						return 0;
					}

					logs.formatId = format.ObjectID;
					logs.messageType = logType.Name;
					id = format.ObjectID;
					logs.formatString = format.FormatKey;
					logs.assemblyName = ResourceHolder.KeyString(
						format.GetType().Assembly.GetName().Name,
						format.ResourceName);

					pos = -1;

					// Any exception while copying tags is discarded. Tags not yet filled keep
					// their default values, and loading continues with the remaining steps.
					try
					{
						logs.tags = new LogMessageFormatTag[format.MessageItemTags.Length];
						foreach (DataServiceLayer.FormatTagData tag in format.MessageItemTags)
						{
							pos++;
							logs.tags[pos].tag = tag.Tag;
							if (logs.primaryObjectIndex < 0 && string.Compare(logs.tags[pos].tag, "PrimaryObjectName", true) == 0)
							{
								logs.primaryObjectIndex = (short)pos;
							}
							else if (logs.secondaryObjectIndex < 0 && string.Compare(logs.tags[pos].tag, "SecondaryObjectName", true) == 0)
							{
								logs.secondaryObjectIndex = (short)pos;
							}
							else if (logs.thirdObjectIndex < 0 && string.Compare(logs.tags[pos].tag, "ThirdObjectName", true) == 0)
							{
								logs.thirdObjectIndex = (short)pos;
							}
							else if (logs.fourthObjectIndex < 0 && string.Compare(logs.tags[pos].tag, "FourthObjectName", true) == 0)
							{
								logs.fourthObjectIndex = (short)pos;
							}
							else if (logs.primaryObjectTypeIndex < 0 && string.Compare(logs.tags[pos].tag, "PrimaryObjectType", true) == 0)
							{
								logs.primaryObjectTypeIndex = (short)pos;
							}
							else if (logs.secondaryObjectTypeIndex < 0 && string.Compare(logs.tags[pos].tag, "SecondaryObjectType", true) == 0)
							{
								logs.secondaryObjectTypeIndex = (short)pos;
							}
							else if (logs.thirdObjectTypeIndex < 0 && string.Compare(logs.tags[pos].tag, "ThirdObjectType", true) == 0)
							{
								logs.thirdObjectTypeIndex = (short)pos;
							}
							else if (logs.fourthObjectTypeIndex < 0 && string.Compare(logs.tags[pos].tag, "FourthObjectType", true) == 0)
							{
								logs.fourthObjectTypeIndex = (short)pos;
							}

							logs.tags[pos].needTranslate = tag.DisplayOption;
							logs.tags[pos].decorationResourceId = tag.DecorationResourceId;
						}
					}
					catch (System.Exception)
					{
					}

					if (logs.primaryObjectIndex >= format.MessageItemTags.Length)
					{
						logs.primaryObjectIndex = -1;
					}
					if (logs.secondaryObjectIndex >= format.MessageItemTags.Length)
					{
						logs.secondaryObjectIndex = -1;
					}
					if (logs.thirdObjectIndex >= format.MessageItemTags.Length)
					{
						logs.thirdObjectIndex = -1;
					}
					if (logs.fourthObjectIndex >= format.MessageItemTags.Length)
					{
						logs.fourthObjectIndex = -1;
					}
					if (logs.primaryObjectTypeIndex >= format.MessageItemTags.Length)
					{
						logs.primaryObjectTypeIndex = -1;
					}
					if (logs.secondaryObjectTypeIndex >= format.MessageItemTags.Length)
					{
						logs.secondaryObjectTypeIndex = -1;
					}
					if (logs.thirdObjectTypeIndex >= format.MessageItemTags.Length)
					{
						logs.thirdObjectTypeIndex = -1;
					}
					if (logs.fourthObjectTypeIndex >= format.MessageItemTags.Length)
					{
						logs.fourthObjectTypeIndex = -1;
					}

					// The configuration entries are resolved through the registry under the
					// registered type name, not through data-service queries.
					LoadConfigurationData(
						format.ConfigurationOptions,
						ref logs,
						logType.Name);

					if (format.MessageOptions.Length > 0)
					{
						System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
						System.Xml.XmlNodeList nodesList;
						doc.LoadXml(format.MessageOptions);
						nodesList = doc.DocumentElement.ChildNodes;
						if (nodesList.Count > 0)
						{
							logs.msgOptions = new LogMessageFormatMessageOption[nodesList.Count];
							System.Xml.XmlNodeList option;
							int posi = 0;
							foreach (System.Xml.XmlNode node in nodesList)
							{
								option = node.ChildNodes;
								// As in LoadFormatObject, each option node is expected to hold one
								// FormatID element plus its Tag elements.
								logs.msgOptions[posi].tags = new string[option.Count - 1];
								logs.msgOptions[posi].haveItems = true;
								System.Xml.XmlAttributeCollection attributes = node.Attributes;
								if (attributes != null && attributes.Count > 0)
								{
									System.Xml.XmlNode attr = attributes.GetNamedItem("NotExist");
									if (attr != null && string.Compare(
										attr.InnerText,
										"true",
										true,
										System.Globalization.CultureInfo.InvariantCulture) == 0)
									{
										logs.msgOptions[posi].haveItems = false;
									}
								}
								pos = 0;
								foreach (System.Xml.XmlNode opt in option)
								{
									if (opt.Name.Equals("FormatID"))
									{
										System.Text.StringBuilder fmtId = new System.Text.StringBuilder(msgType);
										int oID = System.Convert.ToInt32(opt.InnerText, System.Globalization.CultureInfo.CurrentCulture);
										fmtId.Append(oID);
										logs.msgOptions[posi].optionId = oID;
										if (!_formatObjectTypeMap.ContainsKey(fmtId.ToString()))
										{
											logs.msgOptions[posi].fromatId = LoadFormatData(msgType, oID, 0);
										}
										else
										{
											logs.msgOptions[posi].fromatId =
												((LogMessageFormatInformation)
												_formatObjectTypeMap[fmtId.ToString()]).
												formatId;
										}
									}
									else if (opt.Name.Equals("Tag"))
									{
										logs.msgOptions[posi].tags[pos++] = opt.InnerText;
									}
								}
								posi++;
							}
						}
					}

					// The key uses the registered name and the message id when loading by object
					// id. Otherwise it uses the caller's option id.
					fmtTypeKey = string.Format("{0}_{1}", msgType, opId);
					lock (_formatObjectTypeMap.SyncRoot)
					{
						if (!_formatObjectTypeMap.ContainsKey(fmtTypeKey))
						{
							_formatObjectTypeMap.Add(fmtTypeKey, logs);
							JournalMessageFormats.AddFormatInformation(logs.messageType, logs.formatId, logs);
						}
					}
				}
			}
			catch (System.Xml.XmlException x)
			{
				if (_trace.TraceError)
				{
					System.Diagnostics.Trace.WriteLine(
						"Xml Exception on JournalFormatObjects.LoadFormatObject: " + x.Message,
						"JournalFormatObjects");
				}
				id = 0;
			}
			catch (DataServiceLayer.DataServiceException x)
			{
				if (_trace.TraceError)
				{
					System.Diagnostics.Trace.WriteLine(
						"DataService Exception on JournalFormatObjects.LoadFormatObject: " + x.Message,
						"JournalFormatObjects");
				}
				id = 0;
			}
			// Failures that were caught end with id 0 and are turned into the SystemError id
			// 200020000 here.
			if (id == 0)
			{
				id = LoadCriticalErrorFormatObject(id, FormatObjectNotDefinedId);
			}

			return id;
		}

		/// <summary>
		/// Registry-based counterpart of LoadConfigurationOptions. An unregistered message type
		/// leaves confOptions unset. A missing FormatID converts to 0, and non-numeric text throws
		/// FormatException out of this method. When a format is found, optionId is replaced by its
		/// message id.
		/// </summary>
		private static void LoadConfigurationData(string config, ref LogMessageFormatInformation formatInfo, string messageType)
		{
			if (config.Length > 0)
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(config);
				System.Xml.XmlNodeList nodesList = doc.DocumentElement.ChildNodes;
				if (nodesList.Count > 0)
				{
					Shared.IActivityMessageType logType =
						_messageTypes.GetInstanceFromName(messageType) as Shared.IActivityMessageType;
					if (logType != null)
					{
						formatInfo.confOptions = new LogMessageFormatConfigurationOption[nodesList.Count];
						int pos = 0;
						foreach (System.Xml.XmlNode node in nodesList)
						{
							System.Xml.XmlNodeList option = node.ChildNodes;
							object[] param = new object[2] { messageType, null };
							foreach (System.Xml.XmlNode opt in option)
							{
								if (opt.Name.Equals("Configuration"))
								{
									formatInfo.confOptions[pos].option = opt.InnerText;
								}
								else if (opt.Name.Equals("FormatID"))
								{
									param[1] = opt.InnerText;
								}
								else if (opt.Name.Equals("Tag"))
								{
									formatInfo.confOptions[pos].tag = opt.InnerText;
								}
							}
							formatInfo.confOptions[pos].optionId = System.Convert.ToInt32((string)param[1], System.Globalization.CultureInfo.CurrentCulture);
							DataServiceLayer.IActivityMessageFormat format = logType.FormatDataFromMessageID(formatInfo.confOptions[pos].optionId);
							if (format != null)
							{
								formatInfo.confOptions[pos].formatId = format.ObjectID;
								formatInfo.confOptions[pos].optionId = format.MessageId;
								LogMessageFormatInformation info =
									JournalMessageFormats.GetFormatInfo(logType.Name, format.ObjectID);
								for (int i = 0; i < info.tags.Length; i++)
								{
									if (info.tags[i].tag.Equals(formatInfo.confOptions[pos].tag))
									{
										formatInfo.confOptions[pos].tagId = i;
										break;
									}
								}
							}
							pos++;
						}
					}
				}
			}
		}

		/// <summary>
		/// True when every option tag equals some element name, compared case-sensitively and
		/// ordinally. An empty option list is true. For example, option ["A","B"] against
		/// ["A","B","C"] is true, while ["A","D"] fails at "D".
		/// </summary>
		private static bool MeetOption(string[] optionTags, string[] xmlTags)
		{
			bool result = true;
			foreach (string item in optionTags)
			{
				result = true;
				foreach (string tag in xmlTags)
				{
					if (item.Equals(tag))
					{
						result = false;
						break;
					}
				}
				if (result)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// True only when none of the option tags appears among the element names. Null optionTags
		/// gives false, and null xmlTags gives true. For example, ["A","D"] against ["A","B"] is
		/// false because "A" is present.
		/// </summary>
		private static bool MeetNotOption(string[] optionTags, string[] xmlTags)
		{
			if (optionTags == null)
			{
				return false;
			}
			if (xmlTags == null)
			{
				return true;
			}
			bool result = false;
			foreach (string item in optionTags)
			{
				foreach (string tag in xmlTags)
				{
					if (item.Equals(tag))
					{
						result = true;
						break;
					}
				}
				if (result)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Selects the data-service path only for the seven listed types. Wrapping the type in
		/// commas prevents partial matches, so "Log" does not match "LogMessage". Option or object
		/// ids of 306 or more go to the registry instead, except SystemError ids. For example,
		/// ("SystemActivity", 12, 0) is true, ("SystemActivity", 400, 0) is false, and
		/// ("SystemError", 20000, 0) is true.
		/// </summary>
		private static bool SwitchToLoadFromDatabase(string messageType, int optionID, int objectID)
		{
			bool ret = false;
			string delimitedType = string.Format(",{0},", messageType);
			string old = ",LogMessage,ObjectChangedState,SystemActivity,SystemError,DeviceActivity,DeviceError,NetVideoActivity,";
			if (messageType.Length < 21 && old.Contains(delimitedType))
			{
				ret = true;
				if (optionID >= ChangeStateNormalId ||
					objectID >= ChangeStateNormalId)
				{
					ret = false;
				}
				if (objectID >= LogMessageInformationIdMin ||
					(optionID >= SystemErrorIdMin && optionID < SystemErrorIdLimit))
				{
					ret = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// SystemError entries get ids of this base plus their option id, so any id at or above it
		/// is treated as a SystemError id, not a loaded object id.
		/// </summary>
		private const int LogMessageInformationIdMin = 200000000;

		private const int SystemErrorIdMin = 20000;

		/// <summary>
		/// Option ids in [SystemErrorIdMin, SystemErrorIdLimit) count as system errors in both
		/// loaders and in SwitchToLoadFromDatabase.
		/// </summary>
		private const int SystemErrorIdLimit = 1000000;

		private const int FormatObjectNotDefinedId = 20000;

		private const int FormatIdNotFoundId = 20001;

		/// <summary>
		/// Option or object ids at or above this value move the listed message types off the
		/// data-service path.
		/// </summary>
		private const int ChangeStateNormalId = 306;

		private static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch(
			"JournalFormatObjects", "JournalFormatObjects Trace switch");

		/// <summary>
		/// Maps "type_optionId" keys to format information for the whole process. Inserts are
		/// locked on SyncRoot and lookups are not. This class never removes entries.
		/// </summary>
		private static System.Collections.Hashtable _formatObjectTypeMap = new System.Collections.Hashtable();

		/// <summary>
		/// The registry is built from the two message-type base classes, and message types are
		/// resolved by name through it.
		/// </summary>
		private static DataServiceLayer.MessageTypeBase _messageTypes =
			new DataServiceLayer.MessageTypeBase(
				typeof(Shared.JournalLogTypeBase),
				typeof(Shared.NextGenMessageTypeBase));

		#endregion Load Format Object

		#endregion Internal Methods
	}
}
