using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using System.Drawing;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using UDFEnumMarker = LanneDex.CrossFire.Common.DataServiceLayer.UDFType.UDFEnumMarker;

namespace LanneDex.CrossFire.Common.Objects
{
	public class ImportParser
	{
		#region Private And Internal Data Member
		
		// Declared private to prevent access after it is disposed. 
		private XmlReader _reader;

		/// <summary>
		/// Values are read with this culture until an element's culture-info attribute changes it.
		/// </summary>
		private CultureInfo _currentCulture = DataExportWriter.GetDefaultCulture();
		private Stack<CultureInfo> _topLevelCulture = new Stack<CultureInfo>(10);
		private ParserArgs _eventArgs = new ParserArgs();
		#endregion
		public event EventHandler<ParserArgs> HandleParsedObject;
		
		#region Public Methods

		public ImportParser(Stream inputStream)
		{
			_reader = XmlReader.Create(inputStream, ImportExportConstant.DefaultXmlReaderSettings);
		}

		public string DocumentCulture
		{
			get;
			set;
		}

		public string DocumentPlatformVersion
		{
			get;
			set;
		}

		public string DocumentProductVersion
		{
			get;
			set;
		}

        private void RaiseEvent(ExternalObject importObject)
        {
            if (HandleParsedObject != null)
            {
                // A single args object is reused for every event. Reset clears Canceled, so a
                // handler must set it during its own call to stop the parse.
                _eventArgs.Reset(importObject);
                HandleParsedObject(this, _eventArgs);
            }
        }

		#region Static Parsing Methods

		public static string ParseStringValue(object value)
		{
			return value == null ? null : value.ToString();
		}

		public static Guid ParseGuidValue(string guidValue)
		{
			if (guidValue.StartsWith("0x"))
			{
				guidValue = guidValue.Substring(2);
			}
			return new Guid(guidValue);
		}

		public static Nullable<bool> ParseBoolenValue(object value)
		{
			Nullable<bool> retVal = null;
			if (value is string && (value.ToString() == "0" || value.ToString() == "1"))
			{
				// Only "0" and "1" are taken as text. Other values go through Convert, so "true"
				// works and null gives false.
				retVal = value.ToString() == "0" ? false : true;
			}
			else
			{
				retVal = (bool)Convert.ChangeType(value, typeof(bool));
			}
			return retVal;
		}

		public static object ParseNumberValue(string value, CultureInfo cultureInfo, Type targetType)
		{
			object retVal = null;
			if (value.StartsWith("0x") || value.StartsWith("0X"))
			{
				// Any "0x" value is read as unsigned 64-bit hex and then converted to the target
				// type, which can overflow for smaller types.
				retVal = UInt64.Parse(value.Substring(2), NumberStyles.HexNumber);
			}
			else if (targetType == typeof(Int64))
			{
				retVal = Int64.Parse(value, NumberStyles.Any, cultureInfo);
			}
			else if (targetType == typeof(Decimal))
			{
				retVal = Decimal.Parse(value, NumberStyles.Any, cultureInfo);
			}
			else if (targetType == typeof(UInt64))
			{
				retVal = UInt64.Parse(value, NumberStyles.Any, cultureInfo);
			}
			else
			{
				retVal = Double.Parse(value, NumberStyles.Any, cultureInfo);
			}
			return Convert.ChangeType(retVal, targetType);
		}

		public static TimeSpan ParseTimeSpanValue(object value)
		{
			// For Timespans: Just use Ticks with double precision
			return new TimeSpan((long)Convert.ToDouble(value, CultureInfo.InvariantCulture));
		}

		public static Nullable<DateTime> ParseDateTimeValue(object value, CultureInfo culture)
		{
			return ParseDateTimeValue(value, culture, DataExportWriter.GetExportableDateTimeFormat(culture));
		}
		public static Nullable<DateTimeOffset> ParseDateTimeOffsetValue(object value, CultureInfo culture)
		{
			return ParseDateTimeOffsetValue(value, culture, DataExportWriter.GetExportableDateTimeFormat(culture));
		}
		
		public static Nullable<DateTime> ParseDateTimeValue(object value, CultureInfo culture, string format)
		{

            Nullable<DateTime> dateTime = null;

            if (value != null)
            {
                // Only values marked GMT are parsed with the exact export format; others use the
                // culture's general parser.
                if (value.ToString().Contains("GMT"))
                {
					dateTime = DateTime.ParseExact(value.ToString(), format, culture);
                }
                else
                {
					dateTime = DateTime.Parse(value.ToString(), culture);
                }
            }

			return dateTime;
		}

		public static Nullable<DateTimeOffset> ParseDateTimeOffsetValue(object value, CultureInfo culture, string format)
		{

			Nullable<DateTimeOffset> offsetTimeDate = null;
			if (value != null)
			{
				offsetTimeDate = DateTimeOffset.Parse(value.ToString(), culture);
			}

			return offsetTimeDate;
		}

		public static byte[] ParseBase64Value(object value)
		{
			byte[] retval = null;
			if (value != null)
			{
				retval = Convert.FromBase64String(value.ToString());
			}
			return retval;
		}

		public static RuntimeEnum ParseRuntimeEnumValue(Type enumType, object value)
		{
			return value == null ? null : RuntimeEnum.CreateConstant(enumType, value.ToString());
		}

		public static System.Drawing.Color ParseColorValue(object value)
		{
			Color color = Color.White;
			// Get Colorarg
			int setArg = Convert.ToInt32(value);
			color = Color.FromArgb(setArg);
			return color;
		}
		/// <summary>
		/// This methods handles the common case of value types.
		/// Currently, this methods supports the following: bool, DateTime, DateTimeOffset, Guid, RuntimeEnums, TimeSpan,
		/// Enums, Color and most numeric types.
		/// Arrays are read from base64 strings.
		/// For all other value types it uses chanage type which may throw an exception
		/// </summary>
		/// <param name="propertyType">The target type</param>
		/// <param name="value">The value read <paramref name="value"/> in string format</param>
		/// <returns>A converted object</returns>
		public static object ParseSimpleValue(Type propertyType, object value, CultureInfo cultureInfo)
		{
			object propertyValue = value;

			// UDF enum markers and reference types are returned unchanged.
			if (propertyType != typeof(UDFEnumMarker))
			{
				if (propertyType == typeof(bool))
				{
					propertyValue = ParseBoolenValue(value);
				}
				else if (propertyType == typeof(DateTime))
				{
					//*** If the string doesnt coantain GMT we just pase strings not exacts stores in GMT format.
					propertyValue = ParseDateTimeValue(value, cultureInfo);
				}
				else if (propertyType == typeof(DateTimeOffset))
				{
					propertyValue = ParseDateTimeOffsetValue(value, cultureInfo);
				}
				else if (propertyType == typeof(Guid) && value is string)
				{
					propertyValue = ParseGuidValue(value as string);
				}
				else if (RuntimeEnum.IsRuntimeEnum(propertyType))
				{
					propertyValue = ParseRuntimeEnumValue(propertyType, value);
				}
				else if (propertyType == typeof(TimeSpan))
				{
					propertyValue = ParseTimeSpanValue(value);
				}
				else if (propertyType.IsArray)
				{
					// byte[] are exported as base64 strings
					propertyValue = ParseBase64Value(value);
				}
				else if (propertyType.IsEnum && value is string)
				{
					propertyValue = Enum.Parse(propertyType, value as string);
				}
				else if (IsNumericType(propertyType) && value is string)
				{
					propertyValue = ParseNumberValue((string)value, cultureInfo, propertyType);
				}
				else if (propertyType == typeof(System.Drawing.Color))
				{
					propertyValue = ParseColorValue(value);
				}

				else if (propertyType.IsValueType)
				{
					propertyValue = Convert.ChangeType(value, propertyType);
				}

			}
			return propertyValue;
		}

		private static bool IsNumericType(Type propertyType)
		{
			return (propertyType == typeof(int) ||
					propertyType == typeof(decimal) ||
					propertyType == typeof(double) ||
					propertyType == typeof(float) ||
					propertyType == typeof(Int64) ||
					propertyType == typeof(UInt32) ||
					propertyType == typeof(UInt64) ||
					propertyType == typeof(byte) ||
					propertyType == typeof(sbyte) ||
					propertyType == typeof(Int16) ||
					propertyType == typeof(UInt16));
		}

		


		#endregion
		/// <summary>
		/// Reads the stream object by object and raises HandleParsedObject for every top level object,
		/// with everything else as childobjects or properties.
		/// </summary>
		public void ParseInputStream()
		{
			// Track memory usage during the import (working set is used to try to catch memory problems)
			long startingMemory = Process.GetCurrentProcess().WorkingSet64;
			int importedObjectCount = 0;
			// Records the stack depth on entry so the finally block can unwind any culture frames
			// pushed by the root element.
			int inputCultureFramesPushed = _topLevelCulture.Count;
			try
			{
				while (_reader.Read() && !_eventArgs.Canceled)
				{
					// only read starttags (the rest is readed in subfunctions)
					if (_reader.IsStartElement())
					{
						if (_reader.Depth == 0)
						{
							// Document root: set the culture and read the document information.
							this.PushCulture(_reader);
							this.SetDocumentInfo(_reader);
						}
						else if (_reader.Depth == 1)
						{
							// Objects the reader forces to top level are collected alongside the
							// element, then raised in order after it.
							IList<ExternalObject> topLevelObjects = new List<ExternalObject>();
							bool cultureSet = PushCulture(_reader);
							try
							{
								// okay we have reached a new unfinished object (we dont know what it is now, needs to have a type attribute)
								string importMode = _reader.GetAttribute("ImportMode");
								string matchingFields = _reader.GetAttribute("MatchingFields");
								string errorMessage = _reader.GetAttribute("ErrorMessage");

								ExternalObject external = new ExternalObject(_reader.Name, importMode, _currentCulture);
								external.ErrorMessage = errorMessage;

								topLevelObjects.Add(external);

								if (matchingFields != null)
								{
									external.MatchingCriteria = new PropertyNameCollection(matchingFields);
								}
								// Read past the root element
								if (_reader.Read())
								{
									ReadXML(_reader, external, topLevelObjects);
								}

								foreach (ExternalObject parentObject in topLevelObjects)
								{
									RaiseEvent(parentObject);
									++importedObjectCount;
									if (_eventArgs.Canceled)
									{
										break;
									}
								}

								// Skips the next read only by continuing the loop; the finally
								// still pops the culture.
								continue;
							}
							finally
							{
								if (cultureSet)
								{
									PopCulture();
								}
							}
						}
					}
				}
			}
			finally
			{
				while (_topLevelCulture.Count > inputCultureFramesPushed)
				{
					this.PopCulture();
				}
			}
		}

		public void Close()
		{
			try
			{
				_reader.Close();
			}
			catch {
        //*** Errors on close are ignored.
			}

		}

		#endregion

		#region Private Methods

		private bool PushCulture(XmlReader reader)
		{
			bool pushed = false;

			//*** Setup the culture info for this object based on the attributes.
			if (reader.HasAttributes)
			{
				string cultureName = reader.GetAttribute("culture-info");
				pushed = this.PushCulture(cultureName);
			}
			return pushed;
		}

		private bool PushCulture(string cultureName)
		{
			bool pushed = false;
			if (!string.IsNullOrEmpty(cultureName) && !cultureName.Equals(_currentCulture.Name))
			{
				_topLevelCulture.Push(_currentCulture);
				_currentCulture = CultureInfo.GetCultureInfo(cultureName);
				// The thread culture also changes, so conversions elsewhere on this thread that
				// take no explicit culture follow the document.
				Thread.CurrentThread.CurrentCulture = _currentCulture;
				pushed = true;
			}
			return pushed;
		}

		private void PopCulture()
		{
			_currentCulture = _topLevelCulture.Pop();
			Thread.CurrentThread.CurrentCulture = _currentCulture;
		}

		/// <summary>
		/// This method extracts the document information from the attributes of the root element
		/// </summary>
		/// <param name="reader"></param>
		private void SetDocumentInfo(XmlReader reader)
		{
			if (reader.HasAttributes)
			{
				this.DocumentCulture = reader.GetAttribute("culture-info");
				this.DocumentPlatformVersion = reader.GetAttribute("platform-version");
				this.DocumentProductVersion = reader.GetAttribute("product-version");
			}
		}

		/// <summary>
		/// This methods loops over the xml in the XmlReader. It creates externalObjects and child objects while moving over the xml. 
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="parentObject">Each loop gets it's parent object, each level over the root gets another object</param>
		private void ReadXML(XmlReader reader, ExternalObject parentObject, IList<ExternalObject> topLevelObjects)
		{
			// save state so we know when were done
			int d = reader.Depth;
			bool skipTopNodeRead = false;
			do
			{
				skipTopNodeRead = false;
				if (reader.IsStartElement())
				{

					string elementName = reader.Name;
					int tempDepth = reader.Depth;
					bool emptyElement = reader.IsEmptyElement;

					//*** Get the import attributes.
					string importMode = null;
					string matchingFields = null;
					if (reader.HasAttributes)
					{
						importMode = reader.GetAttribute("ImportMode");
						matchingFields = reader.GetAttribute("MatchingFields");
					}

					bool cultureSet = PushCulture(reader);

					// read the next node, to see if it's a property node or a child object node
					if (!emptyElement)
					{
						reader.ReadStartElement();
						// An element with only an end tag, as in <a></a>, is treated like an empty
						// element.
						emptyElement = reader.NodeType == XmlNodeType.EndElement;
					}

					// if there is a parentobject, add it as a childobject or as a property
					// add value to the parentobject: empty, add childobject (objkey) or add property (if there is no att and text and depth changed)
					// start tag, empty read start
					// read

					bool skipElement = false;
					// The same depth after reading in means the content began with a child start
					// tag rather than text.
					if (reader.Depth == tempDepth)
					{
						// this is a XML list, probably a Node. should be read as a XML-object
						if (importMode != null)
						{
							ExternalObject xmlObject = new ExternalObject(elementName,
								importMode, _currentCulture);
							if (parentObject != null)
							{
								parentObject.ChildList.Add(xmlObject);
								xmlObject.Parent = parentObject;
							}
						} // else - we still could have some information we need to save that is an attribute (objkeys im thinking of)

						// A non-empty list element is walked by the outer loop, not consumed here.
						// Its pushed culture is therefore not popped in this pass.
						skipElement = !emptyElement;
					}

					// let's see what type of element we're dealing with: if attribute ImportMode is not set, treat as property
					// if type is list, recursive
					// if has text, is property, if no text, is child object
					bool isObjectNode = !skipElement && !reader.HasValue && !reader.IsEmptyElement && !emptyElement;

					if (isObjectNode)
					{
						// this is a child object, recursive call
						if (!emptyElement)
						{
							ExternalObject xmlNode = new ExternalObject(elementName,
							importMode, _currentCulture);
							if (matchingFields != null)
							{
								xmlNode.MatchingCriteria = new PropertyNameCollection(matchingFields);
							}
							ReadXML(reader, xmlNode, topLevelObjects);
							// A type marked to always import at top level is raised on its own
							// instead of being nested in its parent.
							if (DataUtilities.IsImportTopLevelAlways(TypeManager.Instance[xmlNode.TypeName]))
							{
								// This is a forced top level import object. 
								topLevelObjects.Add(xmlNode);
							}
							else
							{
								parentObject.ChildList.Add(xmlNode);
								xmlNode.Parent = parentObject;
							}
						}
					}
					else if (!skipElement && parentObject != null)
					{
						PropertyItem propertyItem = null;
						string translatedValue = null;
						if (!emptyElement && reader.HasValue)
						{
							// Line feeds normalised by the XML reader are turned back into the
							// platform newline.
							translatedValue = reader.Value.Replace("\n", Environment.NewLine);
						}
						else if (emptyElement && reader.NodeType != XmlNodeType.EndElement)
						{
							translatedValue = "";
						}
						propertyItem = new PropertyItem(elementName,
							(translatedValue != null ? translatedValue.Trim() : ""));

						parentObject.PropertyList.Add(propertyItem);

						if (reader.Depth > tempDepth)
						{
							// reader must be at the end tag now (as we have a value), but somehow is inside 
							// the property - skip to end this
							SkipToEndElement(reader, tempDepth);
						}
						else if (emptyElement && reader.IsEmptyElement)
						{

							// This consumes a self-closing sibling reached after an empty element,
							// and tells the loop not to read past the node it lands on.
							reader.ReadStartElement();
							skipTopNodeRead = true;
						}
					}
					if (cultureSet && !skipElement)
					{
						this.PopCulture();
					}

				} // if (reader.IsStartElement)

				// IsStartElement moves past whitespace and end tags, so the reader may already
				// stand on the next sibling and need no further read.
				if (_eventArgs.Canceled || (!reader.IsStartElement() && !skipTopNodeRead && !reader.Read()))
				{
					break; // NO MORE XML
				}
			} while (reader.Depth >= d);


			// when we're done looping, we have an finished xml object.
		}


		private static void SkipToEndElement(XmlReader reader, int depth)
		{
			// previous call to "isStartElement" will read to the next, so it could be we are already at the correct level
			do
			{

			} while (reader.Depth > depth && reader.Read());
		}


		#endregion


		public class ParserArgs : EventArgs
		{
			private bool _canceled = false;
			public bool Canceled
			{
				get { return _canceled; }
				set { _canceled = value; }
			}

			private ExternalObject _parsedObject = null;
			public ExternalObject ParsedObject
			{
				get { return _parsedObject; }
				internal set { _parsedObject = value; }
			}

			internal void Reset(ExternalObject parsedObject)
			{
				this._parsedObject = parsedObject;
				this._canceled = false;
			}
		}

	}
}
