namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// A label in several languages, keyed by culture name, stored as XML in an object's
    /// XmlEncodedLabels field. BaseLanguage names the language to fall back on.
    /// </summary>
    [Serializable]
    public class TranslateableLabel
    {
        private readonly Dictionary<string, string> _labels = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string BaseLanguage { get; set; }

        /// <summary>
        /// The name the labels translate (a user-defined enumeration value's name).
        /// </summary>
        public string Name { get; set; }

        public Dictionary<string, string> LabelDictionary
        {
            get { return _labels; }
        }

        /// <summary>
        /// The label in the given language, or an empty string when it has none.
        /// </summary>
        public string GetLabel(string language)
        {
            return GetLabel(language, false);
        }

        /// <summary>
        /// The label in the given language; with useBaseLanguage, the base language's label when
        /// the language has none.
        /// </summary>
        public string GetLabel(string language, bool useBaseLanguage)
        {
            string label;
            if (language != null && _labels.TryGetValue(language, out label) && !string.IsNullOrEmpty(label))
            {
                return label;
            }
            if (useBaseLanguage && BaseLanguage != null && _labels.TryGetValue(BaseLanguage, out label) && label != null)
            {
                return label;
            }
            return string.Empty;
        }

        public void SetLabel(string language, string label)
        {
            _labels[language] = label;
        }

        /// <summary>
        /// Every label as "culture: label", one after another, for display in a list.
        /// </summary>
        public string GetLabelList()
        {
            return string.Join("; ", _labels.Select(pair => pair.Key + ": " + pair.Value));
        }

        public static string XmlEncode(TranslateableLabel label)
        {
            XElement root = new XElement("TranslateableLabel");
            if (label.BaseLanguage != null)
            {
                root.SetAttributeValue("BaseLanguage", label.BaseLanguage);
            }
            if (label.Name != null)
            {
                root.SetAttributeValue("Name", label.Name);
            }
            foreach (KeyValuePair<string, string> pair in label._labels)
            {
                root.Add(new XElement("Label", new XAttribute("Language", pair.Key), pair.Value ?? string.Empty));
            }
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// An empty or missing field gives an empty label set.
        /// </summary>
        public static TranslateableLabel XmlDecode(string xml)
        {
            TranslateableLabel label = new TranslateableLabel();
            if (!string.IsNullOrWhiteSpace(xml))
            {
                XElement root = XElement.Parse(xml);
                label.BaseLanguage = (string)root.Attribute("BaseLanguage");
                label.Name = (string)root.Attribute("Name");
                foreach (XElement item in root.Elements("Label"))
                {
                    label._labels[(string)item.Attribute("Language")] = item.Value;
                }
            }
            return label;
        }
    }
}
