/*
 * Describes journal message format 1, which action codes such as Activated, Lock, Arm and
 * GraceCarpool map to. Its text spans seven placeholders, adding a from and to date time before
 * the instructions, and MessageOptions attaches further format ids to the two date tags.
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
	/// <para>Format ID:  1</para>
	/// </summary>
	public class ManualActionFormat1 : ManualActionFormat
	{
		public override int ObjectID 
		{
			get { return 56; }
		}

		public override int MessageId 
		{
			get { return 1; }
		}

		public override string FormatKey 
		{
			get { return "ManualActionFormatString_1"; }
		}

		public override string DefaultFormatString 
		{
			get { return "Manual action by '{0}': {1} {2} '{3}' from {4} to {5}. {6}"; }
		}
	
		public override FormatTagData[] MessageItemTags
		{
			get
{
// Both date tags use DateTimeTranslation and fill {4} and {5}. Instructions moves to {6}, so
// adding a tag before it shifts its placeholder.
List<FormatTagData> list = new List<FormatTagData>()
{	new FormatTagData(TAG_Operator, LogFormatTranslationOptions.None),
	new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.Resource),
	new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.ObjectTypeTranslation),
	new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
	new FormatTagData(TAG_FromDateTime, LogFormatTranslationOptions.DateTimeTranslation),
	new FormatTagData(TAG_ToDateTime, LogFormatTranslationOptions.DateTimeTranslation),
	new FormatTagData(TAG_Instructions, LogFormatTranslationOptions.None, @"InstructionsDecoratation")};
return list.ToArray();
			}
		}
		

		#region MessageOptions
		public override string MessageOptions
		{
			get
			{
				// nl holds a double quote, so the result reads <Options><Option NotExist="True">
				// <FormatID>6</FormatID> <Tag>FromDateTime</Tag></Option>, followed by a second
				// Option pairing format id 10 with ToDateTime.
				const string nl = "\"";
				return "<Options>"
				+ "<Option NotExist=" + nl + "True" + nl + ">"
				+ " <FormatID>6</FormatID>"
				+ " <Tag>FromDateTime</Tag>"
				+ "</Option>"
				+ "<Option NotExist=" + nl + "True" + nl + ">"
				+ " <FormatID>10</FormatID>"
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

		public ManualActionFormat1() 
		{
		}
	}
}
