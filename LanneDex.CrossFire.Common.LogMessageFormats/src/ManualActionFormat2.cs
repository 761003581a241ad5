/*
 * Describes journal message format 2, used by Inactivated and Deactivate. Besides operator, action
 * code and object type, it adds a target state code translated through resources, and
 * MessageOptions attaches format id 5 to that tag.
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
	/// <para>Format ID:  2</para>
	/// </summary>
	public class ManualActionFormat2 : ManualActionFormat
	{
		public override int ObjectID 
		{
			get { return 59; }
		}

		public override int MessageId 
		{
			get { return 2; }
		}

		public override string FormatKey 
		{
			get { return "ManualActionFormatString_2"; }
		}

		public override string DefaultFormatString 
		{
			get { return "Manual action by '{0}': {1} {2} - {3} '{4}'."; }
		}
	
		public override FormatTagData[] MessageItemTags
		{
			get
{
// Unlike formats 0, 1 and 3, SecondaryObjectName comes last at {4}, with TargetStateCode at {3}.
// The text therefore reads operator, action, object type, then "- state 'name'".
List<FormatTagData> list = new List<FormatTagData>()
{	new FormatTagData(TAG_Operator, LogFormatTranslationOptions.None),
	new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.Resource),
	new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.ObjectTypeTranslation),
	new FormatTagData(TAG_TargetStateCode, LogFormatTranslationOptions.Resource),
	new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None)};
return list.ToArray();
			}
		}
		

		#region MessageOptions
		public override string MessageOptions
		{
			get
			{
				// The single Option pairs format id 5 with the TargetStateCode tag under
				// NotExist="True".
				const string nl = "\"";
				return "<Options>"
				+ "<Option NotExist=" + nl + "True" + nl + ">"
				+ " <FormatID>5</FormatID>"
				+ " <Tag>TargetStateCode</Tag>"
				+ "</Option>"
				+ "</Options>";
			}
		}
		#endregion

		
		
		public override string ResourceName 
		{
			get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
		}

		public ManualActionFormat2() 
		{
		}
	}
}
