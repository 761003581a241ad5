/*
 * Exports a report result to another file type. The result comes in as a stream or as an
 * IReportDocument, and is written to a stream or to a named file; the file overloads take an
 * overwrite flag and return bool.
 */
using System;
using System.IO;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	public interface IReportExporter
	{
		Type ReportFactoryType { get; }

		string Name { get; }

		string FileExtension { get; }

		Object Properties { get; set; } 

		void ExportResult(Stream resultStream, Stream exportStream);
		bool ExportResult(Stream resultStream, string exportFile, bool overwrite);

		void ExportResult(IReportDocument resultDocument, Stream exportStream);
		bool ExportResult(IReportDocument resultDocument, string exportFile, bool overwrite);
	}
}
