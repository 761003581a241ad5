// Stand-in for the Infragistics resource customizer: the table of texts that replace the grid's built-in
// strings, keyed by the grid's own resource name.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class ResourceCustomizer
    {
        private readonly Dictionary<string, string> customizedStrings = new Dictionary<string, string>();

        public void SetCustomizedString(string name, string customizedText)
        {
            customizedStrings[name] = customizedText;
        }
    }
}
