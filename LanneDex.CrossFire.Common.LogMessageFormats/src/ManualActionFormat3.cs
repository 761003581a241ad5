/*
 * Describes journal message format 3, to which only the Scheduled action code maps. Its text names
 * the operator as scheduling the action and gives a from and to date time, with no instructions
 * tag, and MessageOptions attaches format id 7 to ToDateTime.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	/// <summary>
	/// Online Manual Action Format String
	/// <para>Format ID:  3</para>
	/// </summary>
	public class ManualActionFormat3 : ManualActionFormat
	{
		public override int ObjectID 
		{
			get { return 70; }
		}

		public override int MessageId 
		{
			get { return 3; }
		}

		public override string FormatKey 
		{
			get { return "ManualActionFormatString_3"; }
		}

		public override string DefaultFormatString 
		{
			get { return "Manual action scheduled by '{0}': {1} {2} '{3}' from {4} to {5}."; }
		}
	
		public override FormatTagData[] MessageItemTags
		{
			get
{
// Six tags fill {0} to {5}; the two date tags at {4} and {5} use DateTimeTranslation, and the list
// is rebuilt on each get.
List<FormatTagData> list = new List<FormatTagData>()
{	new FormatTagData(TAG_Operator, LogFormatTranslationOptions.None),
	new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.Resource),
	new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.ObjectTypeTranslation),
	new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
	new FormatTagData(TAG_FromDateTime, LogFormatTranslationOptions.DateTimeTranslation),
	new FormatTagData(TAG_ToDateTime, LogFormatTranslationOptions.DateTimeTranslation)};
return list.ToArray();
			}
		}
		

		#region MessageOptions
		public override string MessageOptions
		{
			get
			{
				// Unlike ManualActionFormat1, only ToDateTime gets an Option here, paired with
				// format id 7; FromDateTime has none.
				const string nl = "\"";
				return "<Options>"
				+ "<Option NotExist=" + nl + "True" + nl + ">"
				+ " <FormatID>7</FormatID>"
				+ " <Tag>ToDateTime</Tag>"
				+ "</Option>"
				+ "</Options>";
			}
		}
		#endregion

		
		
		public override string ResourceName 
		{
			get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
		}

		public ManualActionFormat3() 
		{
		}
	}
}
