/*
 * Defines seven log message formats for manual actions, each a subclass of ManualActionFormat that
 * returns fixed values: an ObjectID, a MessageId, a resource key, a fallback template and an
 * ordered list of tags. The tag count always equals the number of numbered placeholders in the
 * template, and tag N sits where placeholder {N} does, so adding a tag means adding a matching
 * placeholder, and the reverse. MessageItemTags builds a new array on every read, so each caller
 * gets its own copy. Formats 10 and 11 also return an XML MessageOptions block that names a
 * sibling format by MessageId together with one tag. In both cases that sibling's tag list is this
 * format's list with the named tag and every tag after it removed.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Resources;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    /// <summary>
    /// Three-argument form: the operator is quoted in '{0}', the action code fills {1} and the
    /// object type fills {2}. ManualActionFormat11's MessageOptions names this format's MessageId
    /// 5.
    /// </summary>
    public class ManualActionFormat5 : ManualActionFormat
    {
        public override int ObjectID
        {
            get
            {
                return 60;
            }
        }

        public override int MessageId
        {
            get
            {
                return 5;
            }
        }


        public override string FormatKey
        {
            get
            {
                // In every class here, the number at the end of FormatKey equals MessageId, and so
                // does the digit in the class name.
                return "ManualActionFormatString_5";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "Manual action by '{0}': {1} {2}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Order matters: entry 0 goes with '{0}', entry 1 with {1}, and so on. A new list
                // and array are built on each read.
                List<FormatTagData> retList = new List<FormatTagData>();
				retList.Add(new FormatTagData(TAG_Operator));
                // Operator uses the one-argument constructor, while the coded values name a
                // LogFormatTranslationOptions member: JournalLogAuditLogActionCode for the action
                // code and Event for the object type.
                retList.Add(new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.JournalLogAuditLogActionCode));
				retList.Add(new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.Event));
                return retList.ToArray();
            }
        }

        public override string ResourceName
        {
            // Uses the runtime type's assembly, so for an assembly named A the result is
            // "A.Resources"; a subclass compiled into another assembly would return its own
            // assembly's name.
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }
    }

    /// <summary>
    /// Adds the quoted secondary object name as {3}. ManualActionFormat10 names MessageId 6 in its
    /// MessageOptions, and its tags are these four plus FromDateTime.
    /// </summary>
    public class ManualActionFormat6 : ManualActionFormat
    {
        public override int ObjectID
        {
            get
            {
                return 130;
            }
        }

        public override int MessageId
        {
            get
            {
                return 6;
            }
        }


        public override string FormatKey
        {
            get
            {
                return "ManualActionFormatString_6";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "Manual action by '{0}': {1} {2} '{3}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                List<FormatTagData> retList = new List<FormatTagData>();
				retList.Add(new FormatTagData(TAG_Operator));
				retList.Add(new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.JournalLogAuditLogActionCode));
				retList.Add(new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.Event));
				// The secondary name is passed as a string literal rather than an inherited TAG_
				// constant, and without a translation option; renaming a TAG_ constant leaves this
				// literal unchanged.
				retList.Add(new FormatTagData("SecondaryObjectName"));
                return retList.ToArray();
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }
    }

    public class ManualActionFormat7 : ManualActionFormat
    {
        public override int ObjectID
        {
            get
            {
                return 270;
            }
        }

        public override int MessageId
        {
            get
            {
                return 7;
            }
        }


        public override string FormatKey
        {
            get
            {
                return "ManualActionFormatString_7";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // The template reads 'scheduled by' and 'starts at {4}', where
                // ManualActionFormat10 has the same five tags but ends with 'at {4}'.
                return "Manual action scheduled by '{0}': {1} {2} '{3}' starts at {4}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                List<FormatTagData> retList = new List<FormatTagData>();
				retList.Add(new FormatTagData(TAG_Operator));
				retList.Add(new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.JournalLogAuditLogActionCode));
				retList.Add(new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.Event));
				retList.Add(new FormatTagData("SecondaryObjectName"));
				// FromDateTime, the fifth tag, fills {4} and is the only tag in this list given
				// ReportDateTimeFormat.
				retList.Add(new FormatTagData(TAG_FromDateTime, LogFormatTranslationOptions.ReportDateTimeFormat));
				return retList.ToArray();
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }
    }

    /// <summary>
    /// Same four tags as ManualActionFormat6; only the template differs, reading "{1} for {2}
    /// '{3}'" instead of "{1} {2} '{3}'".
    /// </summary>
    public class ManualActionFormat8 : ManualActionFormat
    {
        public override int ObjectID
        {
            get
            {
                return 274;
            }
        }

        public override int MessageId
        {
            get
            {
                return 8;
            }
        }


        public override string FormatKey
        {
            get
            {
                return "ManualActionFormatString_8";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "Manual action by '{0}': {1} for {2} '{3}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                List<FormatTagData> retList = new List<FormatTagData>();
				retList.Add(new FormatTagData(TAG_Operator));
				retList.Add(new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.JournalLogAuditLogActionCode));
				retList.Add(new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.Event));
                retList.Add(new FormatTagData("SecondaryObjectName"));
                return retList.ToArray();
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }
    }

    public class ManualActionFormat9 : ManualActionFormat
    {
        public override int ObjectID
        {
            get
            {
                return 279;
            }
        }

        public override int MessageId
        {
            get
            {
                return 9;
            }
        }


        public override string FormatKey
        {
            get
            {
                return "ManualActionFormatString_9";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // The template puts no text between {1}, {2} and {3}, so any spacing between those
                // values has to come with the substituted values themselves.
                return "Manual action by '{0}': {1}{2}{3}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                List<FormatTagData> retList = new List<FormatTagData>();
				retList.Add(new FormatTagData(TAG_Operator));
				retList.Add(new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.JournalLogAuditLogActionCode));
                // Unlike the sibling formats, the last two tags pass a third constructor argument,
                // the inherited members InDecoration and Name2. The secondary name also spells out
                // LogFormatTranslationOptions.None.
                retList.Add(new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.Event, InDecoration));
				retList.Add(new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None, Name2));
                return retList.ToArray();
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }
    }

    /// <summary>
    /// Same tags as ManualActionFormat7 with a shorter template. Its MessageOptions names FormatID
    /// 6 and the tag FromDateTime; MessageId 6 belongs to ManualActionFormat6, whose tags are these
    /// minus FromDateTime.
    /// </summary>
    public class ManualActionFormat10 : ManualActionFormat
    {
        public override int ObjectID
        {
            get
            {
                return 286;
            }
        }

        public override int MessageId
        {
            get
            {
                return 10;
            }
        }


        public override string FormatKey
        {
            get
            {
                return "ManualActionFormatString_10";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "Manual action by '{0}': {1} {2} '{3}' at {4}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                List<FormatTagData> retList = new List<FormatTagData>();
				retList.Add(new FormatTagData(TAG_Operator));
				retList.Add(new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.JournalLogAuditLogActionCode));
				retList.Add(new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.Event));
				retList.Add(new FormatTagData("SecondaryObjectName"));
				retList.Add(new FormatTagData(TAG_FromDateTime, LogFormatTranslationOptions.ReportDateTimeFormat));
                return retList.ToArray();
            }
        }

        public override string MessageOptions
        {
            get
            {
                // quotChar supplies the double quotes around the attribute value. The
                // concatenation yields <Options><Option NotExist="True"> <FormatID>6</FormatID>
                // <Tag>FromDateTime</Tag></Option></Options>, with a space before each inner
                // element.
                char quotChar = '"';
                return "<Options>" +
                            "<Option NotExist=" + quotChar + "True" + quotChar + ">" +
	                            " <FormatID>6</FormatID>" +
	                            " <Tag>FromDateTime</Tag>" +
                            "</Option>" +
                       "</Options>";
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }
    }

	/// <summary>
	/// The widest format here: eight tags for {0} to {7}. Its ObjectID and MessageId are both 11,
	/// while every other class here uses different numbers for the two.
	/// </summary>
	public class ManualActionFormat11 : ManualActionFormat
	{
		public override int ObjectID
		{
			get
			{
				return 11;
			}
		}

		public override int MessageId
		{
			get
			{
				return 11;
			}
		}


		public override string FormatKey
		{
			get
			{
				return "ManualActionFormatString_11";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				return "Manual action by '{0}': {1} {2} - {3} {4} '{5}' from {6} to {7}.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				List<FormatTagData> retList = new List<FormatTagData>();
				retList.Add(new FormatTagData(TAG_Operator));
				retList.Add(new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.JournalLogAuditLogActionCode));
				retList.Add(new FormatTagData(TAG_ObjectType, LogFormatTranslationOptions.Event));
				// TargetStateCode and TargetObjectType reuse the options given to ActionCode and
				// ObjectType. They fill {3} and {4}, after the " - " separator.
				retList.Add(new FormatTagData(TAG_TargetStateCode, LogFormatTranslationOptions.JournalLogAuditLogActionCode));
				retList.Add(new FormatTagData(TAG_TargetObjectType, LogFormatTranslationOptions.Event));
				retList.Add(new FormatTagData("SecondaryObjectName"));
				// FromDateTime and ToDateTime both use ReportDateTimeFormat and fill 'from {6} to
				// {7}' at the end of the template.
				retList.Add(new FormatTagData(TAG_FromDateTime, LogFormatTranslationOptions.ReportDateTimeFormat));
				retList.Add(new FormatTagData(TAG_ToDateTime, LogFormatTranslationOptions.ReportDateTimeFormat));
				return retList.ToArray();
			}
		}
		public override string MessageOptions
		{
			get
			{
				// Built the same way as ManualActionFormat10's block, this yields <Options><Option
				// NotExist="True"> <FormatID>5</FormatID>
				// <Tag>TargetStateCode</Tag></Option></Options>. MessageId 5 is
				// ManualActionFormat5, whose three tags are exactly the tags that come before
				// TargetStateCode here.
				char quotChar = '"';
				return "<Options>" +
							"<Option NotExist=" + quotChar + "True" + quotChar + ">" +
								" <FormatID>5</FormatID>" +
								" <Tag>TargetStateCode</Tag>" +
							"</Option>" +
					   "</Options>";
			}
		}
		public override string ResourceName
		{
			get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
		}
	}
}
