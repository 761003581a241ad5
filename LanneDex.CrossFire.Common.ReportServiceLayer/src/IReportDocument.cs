/*
 * Wraps a report result document that loads from streams and saves to them.
 */
using System.IO;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	public interface IReportDocument
	{
		object NativeDocument { get; }

		void Load(Stream inputStream);
		void Save(Stream outputStream);
	}
}
