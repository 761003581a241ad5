using System;
using System.IO;
using System.Text;

namespace LanneDex.CrossFire.Common.Shared
{
	/// <summary>
	/// This stream takes an original stream and wraps it between a head (an optional XML
	/// declaration and the opening root tag) and a tail (the closing root tag), so that the
	/// head goes straight to the front of the original stream and the tail to its end.
	/// </summary>
	public class XmlWrapperStream : MergedStream
	{
		private static Encoding _encoding = new UTF8Encoding();

		private readonly Stream _headStream;
		private readonly Stream _tailStream;

		/// <summary>
		/// Writes no byte order mark; GetBytes never emits one, even for encodings that declare a
		/// preamble.
		/// </summary>
		public static void WriteString(Stream stream, Encoding encoding, string data)
		{
			byte[] buffer = encoding.GetBytes(data);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// rootTagName is inserted as is, so it must already be a valid XML name.
		/// </summary>
		public XmlWrapperStream(string rootTagName, bool omitXmlDeclaration, Stream stream)
			: this(new MemoryStream(), stream, new MemoryStream())
		{
			string head = "";
			string tail = "</" + rootTagName + ">" + Environment.NewLine;

			if (!omitXmlDeclaration)
			{
				head = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine;
			}

			head += "<" + rootTagName + ">" + Environment.NewLine;

			InitializeHead(head);
			InitializeTail(tail);
		}

		protected XmlWrapperStream(Stream head, Stream body, Stream tail) : base(new Stream[] {head, body, tail})
		{
			_headStream = head;
			_tailStream = tail;
		}

		protected void InitializeHead(string head)
		{
			WriteString(_headStream, _encoding, head);
			// Rewound so reading starts at the head's first byte rather than at its end.
			_headStream.Position = 0;
		}

		protected void InitializeTail(string tail)
		{
			WriteString(_tailStream, _encoding, tail);
			_tailStream.Position = 0;
		}
	} // XmlWrapperStream
}
