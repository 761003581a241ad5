/*
 * Builds the audit entry for a custom field list whose values are kept as one encoded XML string.
 * The old and new values of the "XmlEncodedFieldList" change are decoded into PropertyGroup
 * objects and replaced by their report text. The base audit runs only when those two texts differ,
 * and it gets just that one change. It returns null when the parent is deleted, when args is null
 * or when no such change is present.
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
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [Guid("E525ED1C-D446-4713-9BC3-189A6F63495A")]
	#region Decorations for Action and ConfigurableClass attributes

	#region Data Contract

    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]

	#endregion
	[ClassDescription(typeof(AccessRequestSitePersonnelFieldList), "AccessRequestSiteRequestUDFFieldListDescription")]

	#endregion
    public class AccessRequestSiteRequestUDFFieldList : CustomFieldList
    {
        protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
			object[] auditInfo = null;
            // A deleted parent suppresses the entry entirely, so a child change is not logged
            // separately from the parent deletion.
            if (!this.IsParentDeleted() && args != null)
			{
				PropertyChangedEventArgs udfArg = args.FirstOrDefault(arg=> arg.Property == "XmlEncodedFieldList");
				if (udfArg != null)
				{
					PropertyGroup log = Decode(udfArg.OldValue as string, typeof(PropertyGroup)) as PropertyGroup;
					PropertyGroup newV = Decode(udfArg.NewValue as string, typeof(PropertyGroup)) as PropertyGroup;
					// If decoding yields no PropertyGroup, the raw encoded string stays in place
					// as that side of the comparison.
					if (log != null)
						udfArg.OldValue = log.GetReportRepresentation(false);
					if (newV != null)
						udfArg.NewValue = newV.GetReportRepresentation(false);
					// Comparing report text rather than raw XML means edits that change only the
					// encoding produce no entry and the method returns null.
					if (udfArg.NewValue as string != udfArg.OldValue as string)
					{
						// Removing the key from the caller's hashtable lets the base method write
						// field detail for this property.
						noAuditDetailList.Remove("XmlEncodedFieldList");
						auditInfo = base.ObjectAuditInfo(messageType, new PropertyChangedEventArgs[] { udfArg },
							noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
						// For a list owned by an aggregate, the parent's Name is appended and the
						// operation is reported as ObjectChanged.
						if (this.IsAggregated())
						{
							this.AppendParentInfo(auditInfo, "Name");
							AuditLogExtensions.SetLogInfoValue(auditInfo, AuditLogMessageItems.EditOperation, ObjectEditOperation.ObjectChanged);
						}
					}
				}
			}
			return auditInfo;
		}
	}
}
