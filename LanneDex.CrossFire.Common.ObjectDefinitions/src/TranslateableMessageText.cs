namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// A message text in several languages, keyed by culture name, stored as XML in an object's
    /// XmlEncodedMessageText field. BaseLanguage names the language to fall back on.
    /// </summary>
    [Serializable]
    public class TranslateableMessageText
    {
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string BaseLanguage { get; set; }

        public Dictionary<string, string> MessageTextDictionary
        {
            get { return _texts; }
        }

        /// <summary>
        /// The text in the given language, or an empty string when it has none.
        /// </summary>
        public string GetMessageText(string language)
        {
            return GetMessageText(language, false);
        }

        /// <summary>
        /// The text in the given language; with useBaseLanguage, the base language's text when
        /// the language has none.
        /// </summary>
        public string GetMessageText(string language, bool useBaseLanguage)
        {
            string text;
            if (language != null && _texts.TryGetValue(language, out text) && !string.IsNullOrEmpty(text))
            {
                return text;
            }
            if (useBaseLanguage && BaseLanguage != null && _texts.TryGetValue(BaseLanguage, out text) && text != null)
            {
                return text;
            }
            return string.Empty;
        }

        public void SetMessageText(string language, string text)
        {
            _texts[language] = text;
        }

        /// <summary>
        /// Every text as "culture: text", one after another, for display in a list.
        /// </summary>
        public string GetMessageTextList()
        {
            return string.Join("; ", _texts.Select(pair => pair.Key + ": " + pair.Value));
        }

        public static string XmlEncode(TranslateableMessageText text)
        {
            XElement root = new XElement("TranslateableMessageText");
            if (text.BaseLanguage != null)
            {
                root.SetAttributeValue("BaseLanguage", text.BaseLanguage);
            }
            foreach (KeyValuePair<string, string> pair in text._texts)
            {
                root.Add(new XElement("MessageText", new XAttribute("Language", pair.Key), pair.Value ?? string.Empty));
            }
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// An empty or missing field gives an empty text set.
        /// </summary>
        public static TranslateableMessageText XmlDecode(string xml)
        {
            TranslateableMessageText text = new TranslateableMessageText();
            if (!string.IsNullOrWhiteSpace(xml))
            {
                XElement root = XElement.Parse(xml);
                text.BaseLanguage = (string)root.Attribute("BaseLanguage");
                foreach (XElement item in root.Elements("MessageText"))
                {
                    text._texts[(string)item.Attribute("Language")] = item.Value;
                }
            }
            return text;
        }
    }
}
