using System.Security;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Xsl;

namespace LanneDex.CrossFire.Common.Shared
{
	/// <summary>
	/// The goal of this stream transformer is to be able to take an XML response
	/// from the jsql middlware and transform it into HTML.  This is achieved by
	/// reading the XML in blocks of records, rather then the entire chunk which
	/// saves on memory as well as allows the response stream to begin returning
	/// to the client almost immediately.
	/// </summary>
	public class XmlRecordTransformerStream : XmlTransformerStream
	{
		/// <summary>
		/// Initial capacity of each block buffer; the builders grow past it when a single record's
		/// XML is longer.
		/// </summary>
		const int DEF_BUFFER_SIZE = 5000;

		#region Constructors 

		public XmlRecordTransformerStream(Stream stream, TextReader stylesheet, XsltArgumentList arguments) : 
			base(stream, stylesheet, arguments)
		{
		}

		public XmlRecordTransformerStream(Stream stream, TextReader stylesheet) : 
			base(stream, stylesheet)
		{
		}

		public XmlRecordTransformerStream(Stream stream, string stylesheet, XsltArgumentList arguments) : 
			base(stream, stylesheet, arguments)
		{
		}

		public XmlRecordTransformerStream(Stream stream, string stylesheet) : 
			base(stream, stylesheet)
		{
		}
		#endregion

		/// <summary>
		/// Splits the document into one block per child of the root and transforms each child on
		/// its own inside a copy of the root start tag, then merges the outputs so only one outer
		/// element pair is written.
		/// </summary>
		protected override void PumpData()
		{
			XmlReader inputReader = XmlReader.Create(OriginalStream);
			string rootName = null, headStart = null, mergedTag = null;

			// Allocate the memory needed to store each block of the XML doc.
			StringBuilder inputBuffer = new StringBuilder(DEF_BUFFER_SIZE),
				outputBuffer = new StringBuilder(DEF_BUFFER_SIZE);

			StringWriter outputWriter = new StringWriter(outputBuffer);
			StreamWriter writer = new StreamWriter(OutputStream);

			// Assumes the stream holds an element; on a stream with none, Read returns false at
			// end and this loop never exits.
			while (!inputReader.IsStartElement())  // advance to the start element, 
				inputReader.Read();                // skipping possible <?xml ... ?>

			rootName = inputReader.Name;
			// Captured with its attributes so every block is a well-formed copy of the real root,
			// and templates matching root attributes see the same values.
			headStart = GetStartElement(inputReader);

			// Valid blocks are between opening and closing tags of the top elements
			if (inputReader.Read())
			{
				do
				{
					// advance to the beginning of the next block
					while (!inputReader.IsStartElement() && inputReader.Read()) 
						;

					if (!inputReader.EOF)
					{
						// Both buffers are reused per block; outputWriter writes into
						// outputBuffer, so it must be emptied before each Transform.
						inputBuffer.Remove(0, inputBuffer.Length);
						outputBuffer.Remove(0, outputBuffer.Length);

						// load up the next block from the XML document
						inputBuffer.Append(headStart);
						// ReadOuterXml consumes the whole record and leaves the reader after it,
						// which is what lets the loop move forward.
						inputBuffer.Append(inputReader.ReadOuterXml());
						inputBuffer.Append("</").Append(rootName).AppendLine(">");

						// Transform this one block at a time, and write it to the downstream
						using (  XmlReader inputBlockReader = XmlReader.Create(new StringReader(inputBuffer.ToString()))  )
							Transformer.Transform(inputBlockReader, Arguments, outputWriter);

						// Each block's output is expected to be a single-rooted XML document; text
						// output or several top-level elements would fail to parse here.
						using (  XmlReader outputBlockReader = XmlReader.Create(new StringReader(outputBuffer.ToString()))  )
						{
							while (!outputBlockReader.IsStartElement())  // advance to the start element,
								outputBlockReader.Read();                // skipping possible <?xml ... ?>

							// write the beginning tags only once (i.e. head+body tags of html)
							if (mergedTag == null)
							{
								// Only the first block's outer tag and attributes are written;
								// later blocks contribute inner XML only, so all blocks share one
								// closing tag.
								mergedTag = outputBlockReader.Name;
								writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
								writer.WriteLine(GetStartElement(outputBlockReader));
							}

							// rip the start/closing tags of this transformation (processed already once),
							// and write it to the downstream; the next transformation will have its OWN
							// html/head/tags; the important thing is to have ONLY ONE pair open/close tags
							// for head/html, and combine all the body tags into a one (not starting) pair
							string outputBlock = outputBlockReader.ReadInnerXml();  // innerxml -> no tags
							writer.WriteLine(outputBlock);
						}
					}
				}
				while (!inputReader.EOF);
			}

			// mergedTag stays null when the root had no child elements, so no block was
			// transformed.
			if (mergedTag != null)
			{
				writer.WriteLine("</" + mergedTag + ">");
			}
			else
			{
				// kind of transformation that didn't required multiple processing (i.e. headers only)
				string badInputWithTags = headStart + "</" + rootName + ">";
				// The root is still transformed once, alone, so an empty result still gets the
				// stylesheet's output.
				using (XmlReader header_reader = XmlReader.Create(new StringReader(badInputWithTags)))
					Transformer.Transform(header_reader, Arguments, writer);
			}

			writer.Flush();
		} // PumpData

		private static string GetStartElement(XmlReader reader)
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("<").Append(reader.Name);

			if (reader.HasAttributes)
			{
				int	attributeCount = reader.AttributeCount;
				for (int i=0; i<attributeCount; i++)
				{
					reader.MoveToAttribute(i);
					// Attribute values are re-escaped because reader.Value returns them unescaped;
					// a raw quote or ampersand would break the rebuilt tag.
					buf.Append(" ").Append(reader.Name).Append("=").Append("\"").Append(SecurityElement.Escape(reader.Value)).Append("\"");
				}

				reader.MoveToElement();
			}

			buf.Append(">");

			return buf.ToString();
		}

	}
}
