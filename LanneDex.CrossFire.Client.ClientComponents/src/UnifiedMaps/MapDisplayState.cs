using System;
using System.Xml.Linq;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// The display state a unified map keeps as XML (its DisplayState): read from that text, changed
    /// through its properties and written back by ToString, keeping any other settings the text
    /// holds.
    /// </summary>
    public class MapDisplayState
    {
        private const string RootName = "MapDisplayState";
        private readonly XElement _root;

        /// <summary>
        /// Reads the state from its XML; empty or unreadable text gives an empty state.
        /// </summary>
        public MapDisplayState(string displayState)
        {
            XElement root = null;
            if (!string.IsNullOrEmpty(displayState))
            {
                try
                {
                    root = XElement.Parse(displayState);
                }
                catch (System.Xml.XmlException)
                {
                    root = null;
                }
            }
            _root = root ?? new XElement(RootName);
        }

        /// <summary>
        /// Whether the map's icons were already rescaled to keep the map's aspect ratio.
        /// </summary>
        public bool ConvertedUseAspectRatio
        {
            get
            {
                XElement element = _root.Element("ConvertedUseAspectRatio");
                bool value;
                return element != null && bool.TryParse(element.Value, out value) && value;
            }
            set
            {
                _root.SetElementValue("ConvertedUseAspectRatio", value);
            }
        }

        /// <summary>
        /// The state as the XML the map stores.
        /// </summary>
        public override string ToString()
        {
            return _root.ToString(SaveOptions.DisableFormatting);
        }
    }
}
