using System;
using System.IO;

namespace LanneDex.CrossFire.Common.Shared
{
	/// <summary>
	/// All it does is wrap the stream in HTML along with an text area as demonstrated
	/// in the head and tail strings of this class.  The primary use for this class was
	/// the wrap a plain text stream in HTML so it could be properly viewed in the web
	/// stream debugger.
	/// </summary>
	public class HtmlWrapperStream : XmlWrapperStream
	{
		/// <summary>
		/// Wrapped content is not escaped, so a "&lt;/textarea&gt;" inside the stream ends the text
		/// box early.
		/// </summary>
		public HtmlWrapperStream(Stream stream) : base(new MemoryStream(), stream, new MemoryStream())
		{
			string head = "<html><head></head><body>" +
				"<textarea style='width:100%; height:100%' readonly='yes'>" + Environment.NewLine;

			string tail = Environment.NewLine +
				"</textarea></body></html>" + Environment.NewLine;

			InitializeHead(head);
			InitializeTail(tail);
		}
	}
}
