/*
 * Describes journal message format 0, used by action codes such as Momentary, Acknowledge and
 * Pulse. It supplies the resource key and fallback text for the message, and lists the tags whose
 * values fill the text's five placeholders in order.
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
	/// <para>Format ID:  0</para>
	/// </summary>
	public class ManualActionFormat0 : ManualActionFormat
	{
		public override int ObjectID 
		{
			get { return 13; }
		}

		public override int MessageId 
		{
			get { return 0; }
		}

		public override string FormatKey 
		{
			get { return "ManualActionFormatString_0"; }
		}

		public override string DefaultFormatString 
		{
			get { return "Manual action by '{0}': {1} {2} '{3}'. {4}"; }
		}
	
		public override FormatTagData[] MessageItemTags
		{
			get
{
// Tag order maps to placeholders: Operator {0}, action code looked up in resources {1}, translated
// object type {2}, SecondaryObjectName {3}, and Instructions {4}, which also names a decoration. A
// new list is built on each get.
List<FormatTagData> list = new List<FormatTagData>()
{	new FormatTagData(TAG_Operator, LogFormatTranslationOptions.None),
	new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.Resource),
	new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.ObjectTypeTranslation),
	new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
	new FormatTagData(TAG_Instructions, LogFormatTranslationOptions.None, @"InstructionsDecoratation")};
return list.ToArray();
			}
		}
		
		public override string ResourceName 
		{
			get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
		}

		public ManualActionFormat0() 
		{
		}
	}
}
