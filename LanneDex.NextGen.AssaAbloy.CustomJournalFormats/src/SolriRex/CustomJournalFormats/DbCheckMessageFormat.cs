using System;

using LanneDex.NextGen.SolriRex.CustomJournalFormats.Properties;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
	public class DbCheckMessageFormat : MessageFormatBase
	{
		public static string TAG_DbCheckCode = DbCheckTag.DbCheckCode.ToString();

		public DbCheckMessageFormat(int msgId)
		{
			this.MessageId = msgId;
		}

		public override int MessageId { get; }

		/// <summary>
		/// Keys are built from DbCheckJournalCode member names, so renaming a member changes the
		/// resource key looked up, e.g. id 1 gives "DbCheckMessageFormatString_RepairStarted".
		/// </summary>
		public override string FormatKey
		{
			get
			{
				switch (this.MessageId)
				{
					case 1:
						return string.Format("DbCheckMessageFormatString_{0}", DbCheckJournalCode.RepairStarted);
					case 2:
						return string.Format("DbCheckMessageFormatString_{0}", DbCheckJournalCode.RepairSuccessful);
					case 3:
						return string.Format("DbCheckMessageFormatString_{0}", DbCheckJournalCode.CouldNotDeleteOldDatabase);
					case 4:
						return string.Format("DbCheckMessageFormatString_{0}", DbCheckJournalCode.CouldNotCreateNewDatabase);
					// Id 7 maps to CouldNotOpenDatabase while 5 and 6 follow it, so ids do not run
					// in enum name order here.
					case 7:
						return string.Format("DbCheckMessageFormatString_{0}", DbCheckJournalCode.CouldNotOpenDatabase);
					case 5:
						return string.Format("DbCheckMessageFormatString_{0}", DbCheckJournalCode.ValidationFailed);
					case 6:
						return string.Format("DbCheckMessageFormatString_{0}", DbCheckJournalCode.TechnicalIssue);
					case 8:
						return string.Format("DbCheckMessageFormatString_{0}", DbCheckJournalCode.Exception);
					// Unknown ids have no key and use the plain "DbCheck" text below.
					default:
						return null;
				}
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				// Each id's text must describe the same code as its key above; ids 5, 6 and 7 are
				// paired in the other switch too.
				switch (this.MessageId)
				{
					case 1:
						return "'{0}' DbCheck: Repair started.";
					case 2:
						return "'{0}' DbCheck: Repair successful.";
					case 3:
						return "'{0}' DbCheck: Error! Could not delete old database. Automatic repair has failed. Technical assistance is required.";
					case 4:
						return "'{0}' DbCheck: Error! Could not create new database. Automatic repair has failed. Technical assistance is required.";
					case 5:
						return "'{0}' DbCheck: Error! Validation failed. Database appeared to be repaired. However, final verification indicates that a problem still exists. Technical assistance is required.";
					case 6:
						return "'{0}' DbCheck: Error! Technical issue. Manual intervention required. Restart driver to initiate a repair operation. Technical assistance is required if problem persists.";
					case 7:
						return "'{0}' DbCheck: Error! Could not open database. Automatic repair has started.";
					case 8:
						return "'{0}' DbCheck: Encountered error while operating the database.";
					default:
						return "DbCheck";
				}
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// {0} is the object name; the code is translated through the runtime enum, though
				// the templates print only {0}.
				return new FormatTagData[]
				{
					new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new FormatTagData(TAG_DbCheckCode, LogFormatTranslationOptions.Enum)
				};
			}
		}
	}

	/// <summary>
	/// Message for indicating that repair has started.
	/// </summary>
	public class DbCheckMessageFormatRepairStarted : DbCheckMessageFormat
	{
		public DbCheckMessageFormatRepairStarted()
			: base(1) { }
	}

	/// <summary>
	/// Message for indicating that repair was successful.
	/// </summary>
	public class DbCheckMessageFormatRepairSuccessful : DbCheckMessageFormat
	{
		public DbCheckMessageFormatRepairSuccessful()
			: base(2) { }
	}

	/// <summary>
	/// Message for indicating that repair was unsuccessful. Old database could not be deleted.
	/// </summary>
	public class DbCheckMessageFormatCouldNotDeleteOldDatabase : DbCheckMessageFormat
	{
		public DbCheckMessageFormatCouldNotDeleteOldDatabase()
			: base(3) { }
	}

	/// <summary>
	/// Message for indicating that repair was unsuccessful. New database could not be created.
	/// </summary>
	public class DbCheckMessageFormatCouldNotCreateNewDatabase : DbCheckMessageFormat
	{
		public DbCheckMessageFormatCouldNotCreateNewDatabase()
			: base(4) { }
	}

	/// <summary>
	/// Message for indicating that driver could not open database file.
	/// </summary>
	public class DbCheckMessageFormatCouldNotOpenDatabase : DbCheckMessageFormat
	{
		/// <summary>
		/// Id 7, not 5, matches CouldNotOpenDatabase in both switches.
		/// </summary>
		public DbCheckMessageFormatCouldNotOpenDatabase()
			: base(7) { }
	}

	/// <summary>
	/// Message for indicating that the final validation of the database failed.
	/// </summary>
	public class DbCheckMessageFormatValidationFailed : DbCheckMessageFormat
	{
		/// <summary>
		/// Id 5 is ValidationFailed.
		/// </summary>
		public DbCheckMessageFormatValidationFailed()
			: base(5) { }
	}

	/// <summary>
	/// Message for indicating that the driver reported technical error.
	/// </summary>
	public class DbCheckMessageFormatDbCheckTechnicalIssue : DbCheckMessageFormat
	{
		/// <summary>
		/// Id 6 is TechnicalIssue.
		/// </summary>
		public DbCheckMessageFormatDbCheckTechnicalIssue()
			: base(6) { }
	}

	/// <summary>
	/// Message for indicating that there was an exception thrown.
	/// </summary>
	public class DbCheckMessageFormatDbCheckException : DbCheckMessageFormat
	{
		public DbCheckMessageFormatDbCheckException()
			: base(8) { }
	}
}
