/*
 * Defines the message formats for operator-activity log entries: an empty OperatorActivityFormat
 * base, which OperatorActivity names as its format base type, and five subclasses. Each subclass
 * fixes an ObjectID, a MessageId, a resource key, a fallback template and an ordered tag list. The
 * tag count matches the template's placeholders, so a tag that is added or moved must be matched
 * in the template. Formats 10 and 11 reuse the FormatKey and template of formats 0 and 1, but fill
 * the operator and computer slots from ThirdObjectName and FourthObjectName. Each read of
 * MessageItemTags builds a new array.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Resources;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    /// <summary>
    /// Adds no members of its own; the formats below derive from it, and its constructor only calls
    /// the base constructor.
    /// </summary>
    public class OperatorActivityFormat : MessageFormatBase
    {
        #region implementation
        public OperatorActivityFormat() : base()
        {
        }
        #endregion
        
    }
    /// <summary>
    /// Five-tag form: the object type and quoted name, then the activity code, then the operator at
    /// {3} and the node name at {4} after 'from computer'.
    /// </summary>
    public class OperatorActivityFormat0 : OperatorActivityFormat
    {
        public override int ObjectID
        {
            get
            {
                return 220;
            }
        }

        public override int MessageId
        {
            get
            {
                return 0;
            }
        }


        public override string FormatKey
        {
            get
            {
                return "OperatorActivityFormatString_0";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "{0} '{1}' was {2} by {3} from computer {4}";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                List<FormatTagData> retList = new List<FormatTagData>();
                // The tags are string literals here, not TAG_ constants. The activity code gets
                // JournalLogOperatorActivityCode, the object type gets Event, and the name tags
                // get no option.
                retList.Add(new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Event));
                retList.Add(new FormatTagData("PrimaryObjectName"));
                retList.Add(new FormatTagData("ActivityCode", LogFormatTranslationOptions.JournalLogOperatorActivityCode));
                retList.Add(new FormatTagData("Operator"));
                retList.Add(new FormatTagData("NodeName"));
                return retList.ToArray();
            }
        }

        public override string ResourceName
        {
            // Same resource base name rule as OperatorActivity: the runtime type's assembly name
            // plus ".Resources".
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }

    }

    /// <summary>
    /// Extends format 0 with three info tags. The template puts {5} directly after the computer
    /// name, then {6} and {7} separated by spaces.
    /// </summary>
    public class OperatorActivityFormat1 : OperatorActivityFormat
    {
        public override int ObjectID
        {
            get
            {
                return 221;
            }
        }

        public override int MessageId
        {
            get
            {
                return 1;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorActivityFormatString_1";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "{0} '{1}' was {2} by {3} from computer {4}{5} {6} {7}";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                List<FormatTagData> retList = new List<FormatTagData>();
                retList.Add(new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Event));
                retList.Add(new FormatTagData("PrimaryObjectName"));
                retList.Add(new FormatTagData("ActivityCode", LogFormatTranslationOptions.JournalLogOperatorActivityCode));
                retList.Add(new FormatTagData("Operator"));
                retList.Add(new FormatTagData("NodeName"));
                retList.Add(new FormatTagData("InfoTypeCode", LogFormatTranslationOptions.Event));
                retList.Add(new FormatTagData("InfoCode", LogFormatTranslationOptions.Event));
                retList.Add(new FormatTagData("InfoText"));
                return retList.ToArray();
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }

    }

    public class OperatorActivityFormat2 : OperatorActivityFormat
    {
        public override int ObjectID
        {
            get
            {
                return 222;
            }
        }

        public override int MessageId
        {
            get
            {
                return 2;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorActivityFormatString_2";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // ActionName becomes the quoted {3}, which shifts the operator and node name to
                // {4} and {5}. The info reason is quoted as {8} with no space after {7}.
                return "{0} '{1}' {2} '{3}' by {4} from computer {5}{6} {7}'{8}'";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                List<FormatTagData> retList = new List<FormatTagData>();
                retList.Add(new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Event));
                retList.Add(new FormatTagData("PrimaryObjectName"));
                retList.Add(new FormatTagData("ActivityCode", LogFormatTranslationOptions.JournalLogOperatorActivityCode));
                retList.Add(new FormatTagData("ActionName"));
                retList.Add(new FormatTagData("Operator"));
                retList.Add(new FormatTagData("NodeName"));
                retList.Add(new FormatTagData("InfoTypeCode", LogFormatTranslationOptions.Event));
                retList.Add(new FormatTagData("InfoCode", LogFormatTranslationOptions.Event));
                // InfoReason is given the Event option like InfoTypeCode and InfoCode, whereas
                // format 1 passes InfoText with no option.
                retList.Add(new FormatTagData("InfoReason", LogFormatTranslationOptions.Event));
                return retList.ToArray();
            }
        }


        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }

    }
	/// <summary>
	/// Shares FormatKey "OperatorActivityFormatString_0" and the exact template text with
	/// OperatorActivityFormat0, but uses ObjectID 1 and MessageId 16. Both classes must therefore
	/// keep five tags with the same meaning per slot.
	/// </summary>
	public class OperatorActivityFormat10 : OperatorActivityFormat
	{
		public override int ObjectID
		{
			get
			{
				return 1;
			}
		}

		public override int MessageId
		{
			get
			{
				return 16;
			}
		}


		public override string FormatKey
		{
			get
			{
				return "OperatorActivityFormatString_0";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				return "{0} '{1}' was {2} by {3} from computer {4}";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				List<FormatTagData> retList = new List<FormatTagData>();
				retList.Add(new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Event));
				retList.Add(new FormatTagData("PrimaryObjectName"));
				retList.Add(new FormatTagData("ActivityCode", LogFormatTranslationOptions.JournalLogOperatorActivityCode));
				// Here {3} ('by {3}') and {4} ('from computer {4}') come from ThirdObjectName and
				// FourthObjectName, the slots that format 0 fills with Operator and NodeName.
				// OperatorActivity's query looks up operators by ThirdObjectIdentity and
				// workstations by FourthObjectIdentity.
				retList.Add(new FormatTagData("ThirdObjectName"));
				retList.Add(new FormatTagData("FourthObjectName"));
				return retList.ToArray();
			}
		}

		public override string ResourceName
		{
			get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
		}

	}

	/// <summary>
	/// Relates to format 1 as format 10 relates to format 0: it has the same key and template, but
	/// ObjectID 2 and MessageId 17.
	/// </summary>
	public class OperatorActivityFormat11 : OperatorActivityFormat
	{
		public override int ObjectID
		{
			get
			{
				return 2;
			}
		}

		public override int MessageId
		{
			get
			{
				return 17;
			}
		}

		public override string FormatKey
		{
			get
			{
				return "OperatorActivityFormatString_1";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				return "{0} '{1}' was {2} by {3} from computer {4}{5} {6} {7}";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				List<FormatTagData> retList = new List<FormatTagData>();
				retList.Add(new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Event));
				retList.Add(new FormatTagData("PrimaryObjectName"));
				retList.Add(new FormatTagData("ActivityCode", LogFormatTranslationOptions.JournalLogOperatorActivityCode));
				// Same substitution as format 10, with the three info tags unchanged at {5} to
				// {7}.
				retList.Add(new FormatTagData("ThirdObjectName"));
				retList.Add(new FormatTagData("FourthObjectName"));
				retList.Add(new FormatTagData("InfoTypeCode", LogFormatTranslationOptions.Event));
				retList.Add(new FormatTagData("InfoCode", LogFormatTranslationOptions.Event));
				retList.Add(new FormatTagData("InfoText"));
				return retList.ToArray();
			}
		}

		public override string ResourceName
		{
			get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
		}

	}
}
