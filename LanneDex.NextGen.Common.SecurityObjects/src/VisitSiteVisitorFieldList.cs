/*
 * Audits edits to a visitor custom field list, logging the encoded field list change as report
 * text instead of raw encoded data. Any other changes in args are dropped, and nothing is returned
 * when the readable text is unchanged or the parent is deleted.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects"), Guid("214A1E95-18B0-4402-BD99-9F479CCC4E6D")]
	[ClassDescriptionAttribute(typeof(VisitSiteVisitorFieldList), "VisitSiteVisitorFieldListDescription")]
	public class VisitSiteVisitorFieldList : CustomFieldList
	{
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			object[] result = null;
			if (!this.IsParentDeleted() && args != null)
			{
				// Only the first XmlEncodedFieldList entry is used; a later duplicate in args is
				// ignored.
				PropertyChangedEventArgs propertyChangedEventArgs = args.FirstOrDefault((PropertyChangedEventArgs arg) => arg.Property == "XmlEncodedFieldList");
				if (propertyChangedEventArgs != null)
				{
					PropertyGroup propertyGroup = Decode(propertyChangedEventArgs.OldValue as string, typeof(PropertyGroup)) as PropertyGroup;
					PropertyGroup propertyGroup2 = Decode(propertyChangedEventArgs.NewValue as string, typeof(PropertyGroup)) as PropertyGroup;
					if (propertyGroup != null)
					{
						// The args object is changed in place, so the caller's array now also
						// holds the report text rather than the encoded value.
						propertyChangedEventArgs.OldValue = propertyGroup.GetReportRepresentation(false);
					}
					if (propertyGroup2 != null)
					{
						propertyChangedEventArgs.NewValue = propertyGroup2.GetReportRepresentation(false);
					}
					// For example, if both sides decode to groups with the same report text, the
					// strings match, nothing is logged and result stays null.
					if (propertyChangedEventArgs.NewValue as string != propertyChangedEventArgs.OldValue as string)
					{
						noAuditDetailList.Remove("XmlEncodedFieldList");
						result = base.ObjectAuditInfo(messageType, new PropertyChangedEventArgs[]
						{
							propertyChangedEventArgs
						}, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
						// For an aggregated list, the entry returned by the base call gets the
						// parent's Name appended and its edit operation set to AssociateToParent.
						if (this.IsAggregated())
						{
							this.AppendParentInfo(result, "Name");
							AuditLogExtensions.SetLogInfoValue(result, AuditLogMessageItems.EditOperation, ObjectEditOperation.AssociateToParent);
						}
					}
				}
			}
			return result;
		}
	}
}
