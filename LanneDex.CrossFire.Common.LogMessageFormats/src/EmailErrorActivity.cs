/*
 * Journal log type that reports EmailErrorFormat as its format base and derives its name and
 * resource name from its runtime type.
 */
using LanneDex.CrossFire.Common.Shared;
using System;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	public class EmailErrorActivity : JournalLogTypeBase
	{
		public override Type FormatBaseType
		{
			get { return typeof(EmailErrorFormat); }
		}

		public override string Name
		{
			get { return GetType().Name; }
		}

		public override string ResourceName
		{
			get { return GetType().Assembly.GetName().Name + ".Resources"; }
		}
	}
}
