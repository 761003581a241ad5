using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using CalraNia.Sdk.ControlsLib.Schema;

namespace CalraNia.Sdk.ControlsLib.UserControls.IntraRouteEvent
{
	/// <summary>
	/// Reads the pane layout XML (urn:VideoLayoutSchema) that a renderer is given into its Layout, and
	/// loads the renderer's texts (src/Resources/StringResources.xaml) into the application's resources.
	/// </summary>
	public static class VideoLayout
	{
		private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Layout));

		private static readonly Uri ResourcesUri = new Uri("/CalraNia.Sdk.ControlsLib;component/src/Resources/StringResources.xaml", UriKind.Relative);

		internal static Layout GetLayoutFromXml(string layoutXml)
		{
			using (StringReader reader = new StringReader(layoutXml))
			{
				return (Layout)Serializer.Deserialize(reader);
			}
		}

		/// <summary>
		/// Merges the renderer's texts into the application's resources, once. A host with no WPF
		/// application (a Windows Forms program) gets one, which it shuts down itself, to hold them.
		/// </summary>
		public static void LoadResources()
		{
			if (Application.Current == null)
			{
				new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
			}

			var merged = Application.Current.Resources.MergedDictionaries;
			if (merged.Any(d => ResourcesUri.Equals(d.Source)))
			{
				return;
			}
			merged.Add(new ResourceDictionary { Source = ResourcesUri });
		}
	}
}
