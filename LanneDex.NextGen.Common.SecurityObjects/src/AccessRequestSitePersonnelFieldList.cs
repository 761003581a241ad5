/*
 * Builds audit log entries for a custom field list, auditing only a change to XmlEncodedFieldList.
 * The old and new encoded values are decoded into property groups and replaced with their ID-free
 * report text, so only a visible change produces an entry. When the list is aggregated, the entry
 * gets the parent's name and is marked as an object change.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared; 

namespace LanneDex.NextGen.Common.SecurityObjects
{
	[ClassDescription( typeof( AccessRequestSitePersonnelFieldList ), "AccessRequestSitePersonnelFieldListDescription" )]
	[Guid( "D1CF0882-E92E-4048-9B7E-33DC1A5AA698" )]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	public class AccessRequestSitePersonnelFieldList : CustomFieldList
	{
		protected override object[] ObjectAuditInfo( string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved )
		{
			object[] logValues = null;
			if( this.IsParentDeleted() == false && args != null )
			{
				// Any other changed properties in args are ignored here.
				PropertyChangedEventArgs xmlEncodedFieldList = args.FirstOrDefault( delegate( PropertyChangedEventArgs arg ) { return arg.Property == "XmlEncodedFieldList"; } ); 
				if( xmlEncodedFieldList != null )
				{
					PropertyGroup oldValue = Decode(xmlEncodedFieldList.OldValue as String, typeof(PropertyGroup)) as PropertyGroup; 
					PropertyGroup newValue = Decode( xmlEncodedFieldList.NewValue as String, typeof( PropertyGroup ) ) as PropertyGroup; 
					if (oldValue != null)
					{
						// This overwrites the event argument itself, so callers sharing args see
						// the report text rather than the encoded XML.
						xmlEncodedFieldList.OldValue = oldValue.GetReportRepresentation( /*bool includeIDs*/false ); 
					}
					if (newValue != null)
					{
						xmlEncodedFieldList.NewValue = newValue.GetReportRepresentation( /*bool includeIDs*/false );
					}
					// If both values are equal, for example only IDs changed, nothing is logged
					// and null is returned.
					if (xmlEncodedFieldList.NewValue as string != xmlEncodedFieldList.OldValue as string)
					{
						// Removing the key lets the base class record old and new detail values
						// for this property.
						noAuditDetailList.Remove("XmlEncodedFieldList");
						logValues = base.ObjectAuditInfo(messageType, new PropertyChangedEventArgs[] { xmlEncodedFieldList }, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved );
					
						if( this.IsAggregated() )
						{
							this.AppendParentInfo( logValues, "Name" );

							AuditLogExtensions.SetLogInfoValue( logValues, AuditLogMessageItems.EditOperation,
								ObjectEditOperation.ObjectChanged );
						}
					}
				}
			}

			// Stays null when the parent is deleted, args is null, or no change was found.
			return logValues; 
		}
	}
}
