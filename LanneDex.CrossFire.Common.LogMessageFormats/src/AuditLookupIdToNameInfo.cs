/*
 * Plain value record holding a referenced Type and four property-name strings, with no behaviour
 * of its own.
 */
using System;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	public struct AuditLookupIdToNameInfo
	{
		public Type referencedType;
		public string referencedTypeProperty;
		public string referenceProperty;
		public string lookupProperty;
		public string nameProperty;
	}
}
