/*
 * Offers typed INI-style reads over a FileData that is loaded from the given path when the object
 * is built. Each Read method passes its default as text to GetKeyValue, so a missing key comes
 * back as the default's string form and is converted like any stored value.
 */
using System;

namespace CCUREIDImportExportFile {
    public class IniFile {

        private string m_filePath;
        FileData _fileData;

        public IniFile(string filePath) {
            m_filePath = filePath;
            _fileData = new FileData(filePath);
        }

        public IniFile(string filePath, string applicationName) {
            m_filePath = filePath;
            _fileData = new FileData(filePath);
        }

        public void Refresh() {
            _fileData.Refresh();
        }

        public string ReadString(string section, string key, string def) {
            return _fileData.GetKeyValue(section, key, def);
        }

        public int ReadInt(string section, string key, int def) {
            string value = "";
            int iValue = 0;
            // A value that is unparsable or out of range falls back to def.
            value = _fileData.GetKeyValue(section, key, def.ToString());
            try {
                iValue = Convert.ToInt32(value);
            }
            catch {
                iValue = def;
            }

            return iValue;
        }

        public float ReadFloat(string section, string key, float def) {
            float fValue;
            string value = "";

            value = _fileData.GetKeyValue(section, key, def.ToString());

            try {
                // Parsed with the current culture, the same culture def.ToString() used, so the
                // default converts back unchanged.
                fValue = Convert.ToSingle(value);
            }
            catch {
                fValue = def;
            }

            return fValue;
        }

        public bool ReadBool(string section, string key, bool def) {
            string value;

            value = _fileData.GetKeyValue(section, key, def.ToString()).ToString();

            // Only the exact text "True" gives true, so "true" or "1" give false. A missing key
            // yields def.ToString(), which is "True" or "False", so def is kept.
            if (value == "True")
                return true;
            else
                return false;
        }


        /// <summary>
        /// Setting the path does not reload; reads still use the file given to the constructor.
        /// </summary>
        public string filePath {
            get {
                return m_filePath;
            }
            set {
                m_filePath = value;
            }
        }
    }
}
