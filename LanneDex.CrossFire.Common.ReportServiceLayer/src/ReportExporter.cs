/*
 * Wraps ActiveReports export components as report exporters, with one subclass per output format.
 * The generic base creates the format's component and passes it to the ReportExporter base. It
 * loads results into an ActiveReports document, applying AdjustSettings before Load, and then
 * hands that document to the component. If exporting an in-memory document throws
 * InvalidOperationException, the document is copied through a temporary file and exported again;
 * RTF always uses such a copy. Subclasses adjust format details such as the MHTML ending, PDF
 * options and text encoding.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

using DataDynamics.ActiveReports.Export;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Html;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Export.Rtf;
using DataDynamics.ActiveReports.Export.Text;
using DataDynamics.ActiveReports.Export.Tiff;
using DataDynamics.ActiveReports.Export.Xls;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	[Serializable]
	public abstract class ActiveReportExporter<ExporterComponent> : ReportExporter
		where ExporterComponent : class, IDocumentExport, new()
	{
		#region Private Members

		private  DataDynamics.ActiveReports.Document.Document GetDocument(Stream resultStream)
		{
			DataDynamics.ActiveReports.Document.Document doc = new DataDynamics.ActiveReports.Document.Document();

			// The settings are applied before Load so that they govern how the stream is read;
			// subclasses override AdjustSettings to change them.
			this.AdjustSettings(doc);

			doc.Load(resultStream);

			return doc;
		}

		private  DataDynamics.ActiveReports.Document.Document GetDocument(string fileName)
		{
			DataDynamics.ActiveReports.Document.Document doc = null;

			// FileMode.Open requires the file to exist, and the stream is closed once the document
			// has loaded from it.
			using (Stream resultStream = new FileStream(fileName, FileMode.Open))
			{
				doc = this.GetDocument(resultStream);
			}

			return doc;
		}

		#endregion

		#region Protected Members

		protected IDocumentExport Exporter
		{
			// Casts Properties, which received the ExporterComponent instance through the base
			// constructor; the result is null if Properties is not an IDocumentExport.
			get { return this.Properties as IDocumentExport; }
		}

		protected DataDynamics.ActiveReports.Document.Document CloneDocument(DataDynamics.ActiveReports.Document.Document sourceDocument)
		{
			// Copies a document by saving it to a fresh temporary file and reloading it through
			// GetDocument, so the copy also gets AdjustSettings before the temp file is removed.
			string tempReport = Path.GetTempFileName();

			sourceDocument.Save(tempReport);

			DataDynamics.ActiveReports.Document.Document targetDocument = this.GetDocument(tempReport);

			File.Delete(tempReport);

			return targetDocument;
		}

		protected virtual  void AdjustSettings(DataDynamics.ActiveReports.Document.Document doc)
		{
			ActiveReportsDocument.AdjustSettings(doc);
		}

		#endregion

		#region Protected Constructors

		protected ActiveReportExporter(string name)
			: base(name, new ExporterComponent())
		{
		}

		#endregion

		#region IReportExporter Members

		public Type ReportFactoryType
		{
			// ActiveReportsFactory.CreateReportExporters keeps an exporter only when this value
			// equals that factory's runtime type.
			get { return typeof(ActiveReportsFactory); }
		}

		#endregion

		#region IReportExporter Members

		public override void ExportResult(Stream resultStream, Stream exportStream)
		{
			this.Exporter.Export(this.GetDocument(resultStream), exportStream);
		}

		public override void ExportResult(IReportDocument resultDocument, Stream exportStream)
		{
			try
			{
				this.Exporter.Export(resultDocument.NativeDocument as DataDynamics.ActiveReports.Document.Document, exportStream);
			}
			catch (InvalidOperationException)
			{
				// Rewinds the stream so the second attempt writes from the start, over whatever
				// the failed attempt wrote; this needs a seekable stream.
				exportStream.Position = 0;

				this.Exporter.Export(this.CloneDocument(resultDocument.NativeDocument as DataDynamics.ActiveReports.Document.Document), exportStream);
			}
		}

		#endregion
	}

	[Serializable]
	public class ActiveReportHtmlExporter : ActiveReportExporter<HtmlExport>,
		IReportExporter
	{
		#region Public Constructors

		public ActiveReportHtmlExporter()
			: base("MHTML")
		{
		}

		#endregion

		#region IReportExporter Members

		public override void ExportResult(IReportDocument resultDocument, Stream exportStream)
		{
			base.ExportResult(resultDocument, exportStream);

			if (exportStream != null)
			{
				// Overwrites the last two bytes and then appends two more. For a 100-byte result,
				// bytes 98 and 99 are replaced and the stream grows to 102 bytes ending in "--"
				// CRLF. The stream must be seekable and at least two bytes long.
				exportStream.Seek(exportStream.Length - 2, SeekOrigin.Begin);

				string footerMark = "--\r\n";
				byte[] array = System.Text.Encoding.UTF8.GetBytes(footerMark);
				exportStream.Write(array, 0, array.Length);
			}
		}

		#endregion
	}

	[Serializable]
	public class ActiveReportPdfExporter : ActiveReportExporter<PdfExport>,
		IReportExporter
	{
		#region Public Constructors

		public ActiveReportPdfExporter()
			: base("PDF")
		{
		}

		#endregion

		#region Public Properties

		[XmlElement]
		public PdfDocumentOptions Options
		{
			get { return ((PdfExport)this.Properties).Options; }
			set
			{
				// The getter returns the PdfExport component's own options object. Instead of
				// replacing it, the setter copies each property named in current.PropertyNames
				// from value onto that object.
				PropertyIndexer current = new PropertyIndexer(this.Options);
				PropertyIndexer newOption = new PropertyIndexer(value);

				foreach (string propName in current.PropertyNames)
				{
					current[propName] = newOption[propName];
				}
			}
		} 

		[XmlElement]
		public PdfSecurity Security
		{
			get { return ((PdfExport)this.Properties).Security; }
			set
			{
				// Applies the same property-by-property copy as Options, this time to the
				// component's security settings.
				PropertyIndexer current = new PropertyIndexer(this.Security);
				PropertyIndexer newOption = new PropertyIndexer(value);

				foreach (string propName in current.PropertyNames)
				{
					current[propName] = newOption[propName];
				}
			}
		}
				
		#endregion
	}

	[Serializable]
	public class ActiveReportRtfExporter : ActiveReportExporter<RtfExport>,
		IReportExporter
	{
		public ActiveReportRtfExporter()
			: base("RTF")
		{
		}

		#region IReportExporter Members

		public override void ExportResult(IReportDocument resultDocument, Stream exportStream)
		{
			// Always exports a copy made through a temporary file and never tries the original
			// document first.
			DataDynamics.ActiveReports.Document.Document targetDocument = this.CloneDocument(resultDocument.NativeDocument as DataDynamics.ActiveReports.Document.Document);
			this.Exporter.Export(targetDocument, exportStream);
		}

		#endregion

		protected override void AdjustSettings(DataDynamics.ActiveReports.Document.Document doc)
		{
			// Replaces the base settings rather than adding to them, so
			// ActiveReportsDocument.AdjustSettings is not applied to documents loaded for RTF.
			doc.CacheToDisk = false;
		}
	}

	[Serializable]
	[CLSCompliant(false)]
	public class ActiveReportTxtExporter : ActiveReportExporter<TextExport>,
		IReportExporter
	{
		#region Public Constructors

		public ActiveReportTxtExporter()
			: base("TXT")
		{
		}

		#endregion

		#region IReportExporter Members

		public override void ExportResult(IReportDocument resultDocument, Stream exportStream)
		{
			// Sets UTF-8 on the text component before every export, overriding any encoding
			// configured earlier.
			if (this.Properties is TextExport)
			{
				(this.Properties as TextExport).Encoding = System.Text.Encoding.UTF8;
			}

			base.ExportResult(resultDocument, exportStream);
		}

		#endregion
	}

	[Serializable]
	[CLSCompliant(false)]
	public class ActiveReportTiffExporter : ActiveReportExporter<TiffExport>,
		IReportExporter
	{
		#region Public Constructors

		/// <summary>
		/// Keeps the base export behaviour unchanged; only the format name and the component type
		/// differ.
		/// </summary>
		public ActiveReportTiffExporter()
			: base("TIF")
		{
		}

		#endregion
	}

	[Serializable]
	[CLSCompliant(false)]
	public class ActiveReportXlsExporter : ActiveReportExporter<XlsExport>,
		IReportExporter
	{
		#region Public Constructors

		/// <summary>
		/// Like the TIFF exporter, this adds nothing beyond the format name "XLS" and the XlsExport
		/// component.
		/// </summary>
		public ActiveReportXlsExporter()
			: base("XLS")
		{
		}

		#endregion
	}
}
