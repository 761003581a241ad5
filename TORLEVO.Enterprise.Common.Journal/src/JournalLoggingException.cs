using System;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;

namespace TORLEVO.Enterprise.Common.Journal
{
	/// <summary>
	/// This exception is thrown when there was a reason why writting to the enterprise journal did not happen.
	/// </summary>
	public class JournalLoggingException : CrossFireException
	{
		public JournalLoggingException()
			: base()
		{
		}

		public JournalLoggingException(string message)
			: base(message)
		{
		}

		public JournalLoggingException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Copies the message of ex and keeps ex as the inner exception; a null ex throws before
		/// the base constructor runs.
		/// </summary>
		public JournalLoggingException(Exception ex)
			: base(ex.Message, ex)
		{
		}

		/// <summary>
		/// Needed so the exception can be deserialized across serialization boundaries.
		/// </summary>
		protected JournalLoggingException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
