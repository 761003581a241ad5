/*
 * Sets up the discover-readers journal log. It binds the SolriRex format and option info types and
 * passes four editor adapter type names to its base, the platform reader pair first and then the
 * SolriRex DSR pair, together with the Resources type.
 */
using System.Resources;
using System.Xml.Serialization;
using LanneDex.NextGen.SolriRex.CustomJournalFormats.Properties;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
	/// <summary>
	/// Fixes the XML name and namespace of the option info when it is serialized.
	/// </summary>
	[XmlType(TypeName = "SolriRexDiscoverReadersOptionInfo", Namespace = "LanneDex.NextGen.SolriRex.CustomJournalFormats")]
	public class SolriRexDiscoverReadersOptionInfo : SolriRexCustomDiscoverReadersOptionInfo
	{
		/// <summary>
		/// Needed by XmlSerializer to create the type.
		/// </summary>
		public SolriRexDiscoverReadersOptionInfo() { }

		public SolriRexDiscoverReadersOptionInfo(string name) : base(name) { }
	}

	public class SolriRexDiscoverReadersJournalLog : DiscoverReadersCustomJournalLog<SolriRexDiscoverReadersCustomMessageFormat, SolriRexDiscoverReadersOptionInfo>
	{
		private const string PlatformReaderGuidEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.ReaderGuidEditorAdapter";
		private const string PlatformReaderObjectEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.ReaderObjectEditorAdapter";
		private const string SolriRexDSRGuidEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexDsrGuidEditorAdapter";
		private const string SolriRexDSRObjectEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexDsrObjectEditorAdapter";

		/// <summary>
		/// The four strings are positional, so their order must match the base constructor's
		/// parameters.
		/// </summary>
		public SolriRexDiscoverReadersJournalLog()
			: base("LanneDex.NextGen.Client.SolriRexClient.ReaderGuidEditorAdapter", // Platform reader GuidEditorAdapter
				"LanneDex.NextGen.Client.SolriRexClient.ReaderObjectEditorAdapter", // Platform reader ObjectEditorAdapter
				"LanneDex.NextGen.Client.SolriRexClient.SolriRexDsrGuidEditorAdapter", // SolriRex DSR GuidEditorAdapter
				"LanneDex.NextGen.Client.SolriRexClient.SolriRexDsrObjectEditorAdapter", // SolriRex DSR ObjectEditorAdapter
				typeof(Resources))
		{
		}

		/// <summary>
		/// Uses the runtime type name, so a derived class reports its own name.
		/// </summary>
		public override string Name => GetType().Name;
	}
}
