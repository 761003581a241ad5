/*
 * Rewrites audit data so that properties holding object IDs show the referenced object's display
 * name instead. Each class gets a map from property name to AuditLookupIdToNameInfo. The map is
 * built lazily from LookUpIDAttribute entries on the class, or set through ResetLookupMap and
 * AppendLookupMap, and the finalized set blocks any later Reset or Append for that class. Names
 * come from a per-class cache first and then from ClientServerConnection.FindObject, but names are
 * cached only for classes registered through AddNameBufferForClass, as Initialize does. Server
 * change and delete callbacks evict cache entries. Change-argument arrays are rewritten in place,
 * and the XML payload at logInfo[8] is parsed, edited and serialized back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Globalization;
using System.Reflection;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	public static class LookupNameWithID
	{
		/// <summary>
		/// Class full name to a Hashtable of property name to AuditLookupIdToNameInfo; LookupInfo
		/// fills it lazily and Reset/Append replace the entry, and the stored inner Hashtable is
		/// the same instance callers receive.
		/// </summary>
		private static Hashtable _classTypeLookupIDAttributeMap = new Hashtable();
		/// <summary>
		/// Used as a set of class full names (the bool value is ignored); once a name is present,
		/// ResetLookupMap and AppendLookupMap return without touching the map.
		/// </summary>
		private static Hashtable _classTypeLookupFinalized = new Hashtable();
		/// <summary>
		/// Class full name to an ID-to-name cache; single-part keys are stored under the key value
		/// itself, multi-part keys under the Values array.
		/// </summary>
		private static Hashtable _nameHashtable = new Hashtable();
		/// <summary>
		/// Conversion failures are written to the trace only when this switch is at Error level or
		/// higher.
		/// </summary>
		private static TraceSwitch _trace = new TraceSwitch("Auditing id Lookup", "Auditing id lookup Trace Switch");

		/// <summary>
		/// Only the first two classes subscribe to server events, so TimeZone names, once cached,
		/// are never evicted.
		/// </summary>
		public static void Initialize()
		{
			AddNameBufferForClass("LanneDex.CrossFire.Common.Objects.Operator", true );
			AddNameBufferForClass("LanneDex.CrossFire.Common.Objects.Partition", true );
			AddNameBufferForClass("LanneDex.CrossFire.Common.Objects.TimeZone", false );
		}

		/// <summary>
		/// Does nothing unless auditing is enabled and every input is non-empty; only arguments
		/// whose property is both audited and in the class's lookup map are converted.
		/// </summary>
		public static void ConvertIdsToNames( IDataServiceObject thisObj, ref PropertyChangedEventArgs[] args, bool enableFieldAudit, Hashtable auditProperties )
		{
			if( enableFieldAudit)
			{
				if( args == null || args.Length == 0 || thisObj == null || auditProperties == null )
					return;
				Hashtable info = LookupInfo( thisObj.ObjectKey.ClassType );
				if( info != null && info.Count > 0 )
				{
					for( int i = 0; i < args.Length; i++)
					{
						if( auditProperties.Contains( args[i].Property)  && info.Contains( args[i].Property))
						{
							AuditLookupIdToNameInfo aInfo = ( AuditLookupIdToNameInfo)info[args[i].Property];

							object newV = args[i].NewValue;
							object oldV = args[i].OldValue;

							// A missing value becomes "0", which parses to ID 0, and
							// ConvertIdToName turns any ID of 0 or less into an empty string, so a
							// cleared reference displays as blank.
							if( newV == null || newV is DBNull)
								newV = "0";
							if( oldV == null || oldV is DBNull)
								oldV = "0";

							try
							{
								// A fixed referencedType wins; otherwise the type is read from the
								// object's current value of referencedTypeProperty, either a Type
								// or a type name resolved through TypeManager.
								Type referred = aInfo.referencedType;
								Type originalReferred = referred;
								if( referred == null && 
									!String.IsNullOrEmpty( aInfo.referencedTypeProperty))
								{
									string typeName = "";
									string typeProperty = aInfo.referencedTypeProperty;
									object typeV = null;
									if( !String.IsNullOrEmpty( typeProperty))
									{
										typeV = thisObj.Property[typeProperty];
										if( typeV != null)
										{
											if( typeV is Type)
												referred = typeV as Type;
											else if( typeV is string)
											{
												typeName = typeV as string;
												if( !string.IsNullOrEmpty( typeName))
													referred = TypeManager.Instance[typeName];
											}

											// The old ID may refer to another type when the type
											// property changed in the same batch, so its OldValue
											// (matched case-insensitively) picks the type for the
											// old ID; if that old value is empty, the current type
											// is kept.
											originalReferred = referred;
											for( int j = 0; j < args.Length; j++)
											{
												if( String.Compare( typeProperty, args[j].Property, true) == 0)
												{
													typeName = args[j].OldValue as string;
													if( string.IsNullOrEmpty( typeName))
														break;

													originalReferred = TypeManager.Instance[typeName];
													break;
												}
											}
										}
										else
											referred = originalReferred;
									}
								}

								if( referred != null)
								{
									Int32 tempId = 0;
									// Non-string values go straight to Convert.ToInt32; a string
									// that does not parse leaves the argument untouched, but the
									// old value is not pre-checked, so if it fails the exception
									// is logged after NewValue has already been replaced.
									bool isIntegerType = !(newV is string);
									if( isIntegerType || int.TryParse( (string)newV, out tempId))
									{
										Int32 id = Convert.ToInt32(newV, CultureInfo.InvariantCulture );
										args[i].NewValue = ConvertIdToName(referred, id, aInfo.lookupProperty, aInfo.nameProperty);

										id = Convert.ToInt32(oldV, CultureInfo.InvariantCulture );
										args[i].OldValue = ConvertIdToName(originalReferred, id, aInfo.lookupProperty, aInfo.nameProperty);
									}
								}
							}
							catch( InvalidCastException e)
							{
								if( _trace.TraceError)
									Trace.WriteLine("ID convert failed: " + e.Message, "AuditIDLookup");
							}
							catch( Exception others)
							{
								if( _trace.TraceError)
									Trace.WriteLine("ID convert failed: " + others.Message, "AuditIDLookup");
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Precondition: referenceProperty must be non-null since Equals is called on it. Only the
		/// first argument with that exact (case-sensitive) property is converted, and the loop
		/// stops there even if conversion fails.
		/// </summary>
		public static void ConvertIdToName( IDataServiceObject thisObj,ref PropertyChangedEventArgs[] args, Type referencedType, string referenceProperty, string lookupProperty, string nameProperty )
		{
			if( args == null || args.Length == 0 || thisObj == null || referencedType == null)
				return;

			for( int i = 0; i < args.Length; i++)
			{
				if( referenceProperty.Equals( args[i].Property ))
				{
					object newV = args[i].NewValue;
					object oldV = args[i].OldValue;

					if( newV == null || newV is DBNull)
						newV = "0";
					if( oldV == null || oldV is DBNull)
						oldV = "0";

					try
					{
						Int32 id = Convert.ToInt32(newV, CultureInfo.InvariantCulture );
						args[i].NewValue = ConvertIdToName(referencedType, id, lookupProperty, nameProperty);

						id = Convert.ToInt32(oldV, CultureInfo.InvariantCulture );
						args[i].OldValue = ConvertIdToName(referencedType, id, lookupProperty, nameProperty);

						break;
					}
					catch( InvalidCastException e)
					{
						if( _trace.TraceError)
							Trace.WriteLine("ID convert failed: " + e.Message, "AuditIDLookup");
						break;
					}
					catch( Exception others)
					{
						if( _trace.TraceError)
							Trace.WriteLine("ID convert failed: " + others.Message, "AuditIDLookup");
						break;
					}
				}
			}
		}

		/// <summary>
		/// targetId is unboxed as Int32, so any other boxed type throws InvalidCastException, which
		/// is caught and yields targetId.ToString(). Example: ID 42 with no cached name and a found
		/// object whose Name is "Admin" returns "Admin" and caches it; if no object or name is
		/// found, "42" is returned.
		/// </summary>
		public static string ConvertIdToName( Type targetType, object targetId, string lookupProperty, string nameProperty )
		{
			if( targetType == null)
				return "";

			string displayString = targetId != null ? targetId.ToString() : String.Empty;
			string nameP = nameProperty;

			if( String.IsNullOrEmpty( nameP))
				nameP = "Name";

			try
			{
				// IDs of zero or below give an empty string without any lookup.
				if( targetId != null && ((Int32)targetId) > 0)
				{
					string nameBufferV = LookupName( targetType.FullName, targetId );
					
					if( String.IsNullOrEmpty( nameBufferV))
					{
						IDataServiceObject fullObj = ClientServerConnection.Instance.FindObject( targetType, (Int32)targetId, false) as IDataServiceObject;
						if( fullObj != null && fullObj.Property.Contains(nameP))
						{
							// A name property whose value is not a string reads as null here and
							// is treated as not found.
							nameBufferV = fullObj.Property[ nameP ] as string;
						}

						// Only non-empty names are cached, so an ID with no name is looked up on
						// the server again on every call.
						if( !String.IsNullOrEmpty( nameBufferV))
							AddNameToBuffer( targetType.FullName, targetId, nameBufferV);
					}

					if( !String.IsNullOrEmpty( nameBufferV))
						displayString = nameBufferV;
				}
				else
					displayString = String.Empty;
			}
			catch( DataServiceException de)
			{
				if( _trace.TraceError)
					Trace.WriteLine("ID convert failed: " + de.Message, "AuditIDLookup");
			}
			catch( Exception e)
			{
				if( _trace.TraceError)
					Trace.WriteLine("ID convert failed: " + e.Message, "AuditIDLookup");
			}

			return displayString;
		}

		// Filter the id properities and replace it with the name
		public static void ConvertIdsToNames( IDataServiceObject thisObj, ref object[] logInfo, bool enableFieldAudit, string messageType )
		{
			// logInfo must have at least nine elements with a string at index 8; a shorter array
			// or a non-string value there throws to the caller.
			if( !enableFieldAudit)
				return;

			// [8] for the only one value which is defined by Audit message format not old/new
			if( logInfo == null || logInfo.Length == 0 || thisObj == null)
				return;

			Hashtable info = LookupInfo( thisObj.ObjectKey.ClassType );
			if( info != null && info.Count > 0 && logInfo[8] != null && ((string)logInfo[8]).Length > 0 )
			{
				XmlDocument doc = new XmlDocument();
				// The parse is outside the try blocks, so XML that fails to load throws to the
				// caller rather than being traced.
				doc.LoadXml( (string)logInfo[8] );

				// Only the first Fields element is processed; its children are named after the
				// object's properties.
				XmlNodeList nodes = doc.GetElementsByTagName("Fields");
				if( nodes == null || nodes.Count == 0)
					return;

				// For created objects each field's text is the ID itself, and the same resolved
				// type serves the single value; message types other than the two handled leave
				// logInfo unchanged.
				if( messageType.Equals("ObjectCreated"))
				{
					try
					{
						XmlNode node = nodes[0];
						foreach( XmlNode field in node.ChildNodes)
						{
							if( info.Contains(field.Name))
							{
								AuditLookupIdToNameInfo refTypeInfo = ( AuditLookupIdToNameInfo)info[field.Name];

								try
								{
									Type referred = refTypeInfo.referencedType;

									if( referred == null && 
										!String.IsNullOrEmpty( refTypeInfo.referencedTypeProperty))
									{
										string typeName = "";
										string typeProperty = refTypeInfo.referencedTypeProperty;
										object typeV = null;
										if( !String.IsNullOrEmpty( typeProperty))
										{
											typeV = thisObj.Property[typeProperty];
											if( typeV != null)
											{
												if( typeV is Type)
													referred = typeV as Type;
												else if( typeV is string)
												{
													typeName = typeV as string;
													if( !string.IsNullOrEmpty( typeName))
														referred = TypeManager.Instance[typeName];
												}
											}
										}
									}

									if( referred != null)
									{
										// Empty text is left as is; non-numeric text throws
										// FormatException, which is logged per field so the
										// remaining fields are still converted.
										string val = field.InnerText;
										if(!string.IsNullOrEmpty( val ))
										{
											Int32 id = Convert.ToInt32( val, CultureInfo.InvariantCulture );
											field.InnerText = ConvertIdToName(referred, id, refTypeInfo.lookupProperty, refTypeInfo.nameProperty);
										}
									}
								}
								catch( InvalidCastException e)
								{
									if( _trace.TraceError)
										Trace.WriteLine("ID convert failed: " + e.Message, "AuditIDLookup");
								}
								catch( Exception others)
								{
									if( _trace.TraceError)
										Trace.WriteLine("ID convert failed: " + others.Message, "AuditIDLookup");
								}
							}
						}

						// Written back only after every field is processed, so logInfo[8] changes
						// only once the whole loop has run.
						logInfo[8] = doc.OuterXml;
					}
					catch( Exception all)
					{
						if( _trace.TraceError)
							Trace.WriteLine("ID convert failed: " + all.Message, "AuditIDLookup");
					}
				}
				else if( messageType.Equals("ObjectChanged"))
				{
					try
					{
						XmlNode node = nodes[0];
						foreach( XmlNode field in node.ChildNodes)
						{
							if( info.Contains(field.Name))
							{
								AuditLookupIdToNameInfo refTypeInfo = ( AuditLookupIdToNameInfo)info[field.Name];

								try
								{
									Type referred = refTypeInfo.referencedType;

									if( referred == null && 
										!String.IsNullOrEmpty( refTypeInfo.referencedTypeProperty))
									{
										string typeName = "";
										string typeProperty = refTypeInfo.referencedTypeProperty;
										object typeV = null;
										if( !String.IsNullOrEmpty( typeProperty))
										{
											typeV = thisObj.Property[typeProperty];
											if( typeV != null)
											{
												if( typeV is Type)
													referred = typeV as Type;
												else if( typeV is string)
												{
													typeName = typeV as string;
													if( !string.IsNullOrEmpty( typeName))
														referred = TypeManager.Instance[typeName];
												}
											}
										}
									}

									// Child markup here means the field holds OldValue/NewValue
									// elements; plain-text fields are skipped.
									if( referred != null && field.InnerXml.StartsWith( "<" )) // It is an AuditFieldChangedBean element.
									{
										string newStr = "";
										string oldStr = "";
										XmlNode newNode = null;
										XmlNode oldNode = null;

										foreach( XmlNode child in field.ChildNodes)
										{
											if( child.Name.Equals( "OldValue" ))
												oldNode = child;
											else if( child.Name.Equals( "NewValue" ))
												newNode = child;
										}

										if( newNode != null)
											newStr = newNode.InnerText;
										if( oldNode != null)
											oldStr = oldNode.InnerText;

										// A missing or empty node is treated as ID 0, but writing
										// to a missing node throws; with OldValue absent, the new
										// value is converted first and the field's exception is
										// then logged.
										if( String.IsNullOrEmpty( newStr))
											newStr = "0";
										if( String.IsNullOrEmpty( oldStr))
											oldStr = "0";

										Int32 id = Convert.ToInt32(newStr, CultureInfo.InvariantCulture);
										newNode.InnerText = ConvertIdToName(referred, id, refTypeInfo.lookupProperty, refTypeInfo.nameProperty);

										id = Convert.ToInt32(oldStr, CultureInfo.InvariantCulture);
										oldNode.InnerText = ConvertIdToName(referred, id, refTypeInfo.lookupProperty, refTypeInfo.nameProperty);
									}
								}
								catch( InvalidCastException e)
								{
									if( _trace.TraceError)
										Trace.WriteLine("ID convert failed: " + e.Message, "AuditIDLookup");
								}
								catch( Exception others)
								{
									if( _trace.TraceError)
										Trace.WriteLine("ID convert failed: " + others.Message, "AuditIDLookup");
								}
							}
						}

						logInfo[8] = doc.OuterXml;
					}
					catch( Exception all)
					{
						if( _trace.TraceError)
							Trace.WriteLine("ID convert failed: " + all.Message, "AuditIDLookup");
					}
				}
			}
		}

		/// <summary>
		/// Reports whether the class is finalized, not whether a lookup map has been built for it.
		/// </summary>
		public static bool LookupMapExists( string classFullName)
		{
			bool ret = false;
			lock (_classTypeLookupFinalized.SyncRoot)
			{
				ret = _classTypeLookupFinalized.Contains(classFullName);
			}
			return ret;
		}

		/// <summary>
		/// Marks the class finalized without changing its map, so later ResetLookupMap and
		/// AppendLookupMap calls have no effect.
		/// </summary>
		public static void LookupMapFinalize( string classFullName)
		{			
			bool noText = true;
			lock (_classTypeLookupFinalized.SyncRoot)
			{
				if( !_classTypeLookupFinalized.Contains(classFullName))
					_classTypeLookupFinalized.Add(classFullName, noText);
			}
		}

		/// <summary>
		/// Goes through LookupInfo, so the attribute-derived map is built first if absent; removal
		/// is not blocked by finalization.
		/// </summary>
		static public void RemoveLookupMap( Type classType, string refProprrtyName )
		{
			Hashtable info = LookupInfo( classType );
			lock (_classTypeLookupIDAttributeMap.SyncRoot)
			{
				if( !String.IsNullOrEmpty(refProprrtyName) && info.Contains(refProprrtyName))
					info.Remove(refProprrtyName);

			}
		}

		/// <summary>
		/// The class is marked finalized before the new map is built, so only the first Reset or
		/// Append for a class applies. Entries need a non-empty referenceProperty naming a public
		/// property of classType and a non-null referencedType; a duplicate referenceProperty
		/// throws from Hashtable.Add after finalization, leaving the old map in place.
		/// </summary>
		static public void ResetLookupMap( Type classType, AuditLookupIdToNameInfo [] infos )
		{
			// after reset, the map will be blocked for the later changes.
			bool noText = true;
			lock (_classTypeLookupFinalized.SyncRoot)
			{
				if( !_classTypeLookupFinalized.Contains(classType.FullName))
					_classTypeLookupFinalized.Add(classType.FullName, noText);
				else
					return;
			}

			Hashtable info = new Hashtable();
			foreach( AuditLookupIdToNameInfo p in infos )
			{
				if( !String.IsNullOrEmpty(p.referenceProperty) && p.referencedType != null && classType.GetProperty( p.referenceProperty) != null )
					info.Add( p.referenceProperty, p );
			}

			lock (_classTypeLookupIDAttributeMap.SyncRoot)
			{
				if( _classTypeLookupIDAttributeMap.Contains(classType.FullName))
					_classTypeLookupIDAttributeMap.Remove(classType.FullName);

				_classTypeLookupIDAttributeMap.Add(classType.FullName, info);
			}
		}

		/// <summary>
		/// Merges into the current map, building it from attributes first if needed; a later info
		/// replaces an earlier one for the same property. Unlike Reset, an entry with only
		/// referencedTypeProperty set (not null) is accepted.
		/// </summary>
		static public void AppendLookupMap( Type classType, AuditLookupIdToNameInfo [] infos )
		{
			// after reset, the map will be blocked for the later changes.
			bool noText = true;
			lock (_classTypeLookupFinalized.SyncRoot)
			{
				if( !_classTypeLookupFinalized.Contains(classType.FullName))
					_classTypeLookupFinalized.Add(classType.FullName, noText);
				else
					return;
			}

			Hashtable info = LookupInfo( classType );
			lock (_classTypeLookupIDAttributeMap.SyncRoot)
			{
				//add/merge module info to the in memory lookup map
				foreach( AuditLookupIdToNameInfo p in infos )
				{
					if( !String.IsNullOrEmpty(p.referenceProperty) && (p.referencedType != null || p.referencedTypeProperty != null ) && classType.GetProperty( p.referenceProperty) != null )
					{
						if( info.Contains(p.referenceProperty))
							info.Remove(p.referenceProperty);

						info.Add( p.referenceProperty, p );
					}
				}

				if( _classTypeLookupIDAttributeMap.Contains(classType.FullName))
					_classTypeLookupIDAttributeMap.Remove(classType.FullName);

				_classTypeLookupIDAttributeMap.Add(classType.FullName, info);
			}
		}

		/// <summary>
		/// A repeated call for the same name is ignored entirely, so this method registers the
		/// callbacks at most once per class; both change and delete events evict through
		/// ObjectChanged.
		/// </summary>
		public static void AddNameBufferForClass(string classTypeName, bool subscribeChangedEvent )
		{
			lock (_nameHashtable.SyncRoot)
			{
				if( !_nameHashtable.Contains(classTypeName))
				{
					_nameHashtable.Add( classTypeName, new Hashtable() );
					if( subscribeChangedEvent)
					{
						ClientServerConnection.Instance.RegisterTypeClientCallback( typeof( ObjectChangedEventArgs), new string[]{ classTypeName }, new EventHandler(ObjectChanged));
						ClientServerConnection.Instance.RegisterTypeClientCallback( typeof( ObjectDeletedEventArgs), new string[]{ classTypeName }, new EventHandler(ObjectChanged));
					}
				}
			}
		}

		/// <summary>
		/// Multi-part keys are cached under the Values array; arrays compare by reference in a
		/// Hashtable, so only the same array instance matches.
		/// </summary>
		public static string LookupName( LanneDex.CrossFire.Common.Core.ObjectKey key )
		{
			if( key.Values.Length > 1 )
				return LookupName( key.ClassType.FullName, key.Values );
			
			return LookupName( key.ClassType.FullName, key.Values[0] );
		}

		/// <summary>
		/// Returns an empty string for an unregistered class or an uncached key. Keys compare by
		/// Equals, so a boxed Int64 5 does not match an entry stored as Int32 5.
		/// </summary>
		public static string LookupName(string classTypeName, object key )
		{
			string name = "";

			lock (_nameHashtable.SyncRoot)
			{
				if( _nameHashtable.Contains(classTypeName))
				{
					Hashtable infoHashtable = _nameHashtable[ classTypeName ] as Hashtable;
					if( infoHashtable != null && infoHashtable.Contains(key))
						name = (string)infoHashtable[key];
				}
			}

			return name;
		}

		/// <summary>
		/// The first name stored for a key is kept; a stale name leaves only when ObjectChanged
		/// evicts it.
		/// </summary>
		private static void AddNameToBuffer(string classTypeName, object key, string name)
		{
			if( String.IsNullOrEmpty( name))
				return;

			lock (_nameHashtable.SyncRoot)
			{
				if( _nameHashtable.Contains(classTypeName))
				{
					Hashtable infoHashtable = _nameHashtable[ classTypeName ] as Hashtable;
					if( infoHashtable != null )
					{
						lock (infoHashtable.SyncRoot)
						{
							if( !infoHashtable.Contains(key))
								infoHashtable.Add(key, name);
						}
					}
				}
			}
		}

		/// <summary>
		/// The sender is expected to be the affected ObjectKey; removing its cache entry makes the
		/// next ConvertIdToName fetch the name from the server again.
		/// </summary>
		private static void ObjectChanged(object sender, EventArgs evt)
		{
			if( sender == null )
				return;
			
			ObjectKey objKey = sender as ObjectKey;
			if( objKey != null && objKey.ClassType != null)
			{
				lock (_nameHashtable)
				{
					if( _nameHashtable.Contains(objKey.ClassType.FullName))
					{
						object objID = null;
						Hashtable idHashtable = _nameHashtable[ objKey.ClassType.FullName ] as Hashtable;
						if( idHashtable == null)
							return;

						if(objKey.Values.Length > 1)
							objID = objKey.Values;
						else
							objID = objKey.Values[0];

						lock (idHashtable.SyncRoot)
						{
							if( idHashtable.Contains(objID))
								idHashtable.Remove(objID);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the map once per class and caches it even when empty, so attributes, inherited
		/// ones included, are read only once. Type lookups and XML-string attributes are skipped,
		/// and the first attribute for a property wins. An entry without TargetType is kept only if
		/// PersistentTypeProperty names a real property. The result is never null.
		/// </summary>
		private static Hashtable LookupInfo( Type classType )
		{

			Hashtable hashtable = null;

			lock (_classTypeLookupIDAttributeMap.SyncRoot)
			{
				if( !_classTypeLookupIDAttributeMap.Contains(classType.FullName))
				{
					hashtable = new Hashtable();

					LookUpIDAttribute [] attributes = ( LookUpIDAttribute [] )classType.GetCustomAttributes( typeof( LookUpIDAttribute ), true );
					if( attributes != null && attributes.Length > 0 )
					{
						foreach( LookUpIDAttribute p in attributes )
						{
							if( !p.IsTypeLookup &&
								!p.IsXmlString &&
								!string.IsNullOrEmpty( p.PersistProperty) &&
								classType.GetProperty( p.PersistProperty) != null &&
								!hashtable.Contains( p.PersistProperty ))
							{
								AuditLookupIdToNameInfo lookupInfo = default(AuditLookupIdToNameInfo);
								lookupInfo.referenceProperty = p.PersistProperty;
								lookupInfo.lookupProperty = p.TargetObjectID;
								lookupInfo.nameProperty = p.TargetName;
								lookupInfo.referencedType = p.TargetType;
								if( lookupInfo.referencedType == null && 
									!string.IsNullOrEmpty( p.PersistentTypeProperty) && 
									classType.GetProperty( p.PersistentTypeProperty) != null )
									lookupInfo.referencedTypeProperty = p.PersistentTypeProperty;
									
								if( lookupInfo.referencedType != null || 
									!String.IsNullOrEmpty( lookupInfo.referencedTypeProperty ))
									hashtable.Add( lookupInfo.referenceProperty, lookupInfo );
							}
						}
					}

					if( !_classTypeLookupIDAttributeMap.Contains(classType.FullName))
						_classTypeLookupIDAttributeMap.Add(classType.FullName, hashtable);
				}
				else
					hashtable = _classTypeLookupIDAttributeMap[classType.FullName] as Hashtable;
			}
			return hashtable;
		}
	}
}
