using System.IO;
using System.Xml.Serialization;
using CalraNia.Sdk.ControlsLib.Schema;

namespace CalraNia.Sdk.ControlsLib.UserControls.IntraRouteEvent
{
	/// <summary>
	/// Reads the pane layout XML (urn:VideoLayoutSchema) that a renderer is given into its Layout.
	/// </summary>
	internal static class VideoLayout
	{
		private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Layout));

		internal static Layout GetLayoutFromXml(string layoutXml)
		{
			using (StringReader reader = new StringReader(layoutXml))
			{
				return (Layout)Serializer.Deserialize(reader);
			}
		}
	}
}
