/*
 * Reads and writes an XML configuration file whose root holds section elements, each containing
 * add elements with key and value attributes. The constructor resolves the file path. It then
 * either creates the file with an empty appSettings section or loads every section that passes the
 * format check into the Sections dictionary. Callers change values in memory through
 * SectionSettings or the helper methods. Nothing reaches disk until Save copies each dictionary
 * back into its matching element of the shared ConfigElement tree and writes the whole tree out.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System;
using System.Xml.Linq;


namespace UtilityLibrary
{
    public class ApplicationSettingsHelper
    {
        // Constants
        public const string AppSettingsSection = "appSettings";

        /// <summary>
        /// These names set the element and attribute layout for loading, format checking and saving
        /// alike, so changing one changes the file format both read and written.
        /// </summary>
        public const string AddElementName = "add";
        public const string AddKeyAttributeName = "key";
        public const string AddValueAttributeName = "value";

        // Sections
        public IDictionary<string, SectionSettings> Sections { get; set; }

        // Section Settings
        public class SectionSettings
        {
            public string Name { get; set; }
            /// <summary>
            /// A default Dictionary compares keys ordinally and case-sensitively, so "Port" and
            /// "port" are separate settings.
            /// </summary>
            public IDictionary<string, string> Settings = new Dictionary<string, string>();

            /// <summary>
            /// A duplicate key is ignored and the first value stays, which is how LoadAllSections
            /// keeps the first of repeated keys in a section; a null key makes ContainsKey throw.
            /// </summary>
            public void Add(string key, string value)
            {
                if (!Settings.ContainsKey(key))
                {
                    Settings.Add(key, value);
                }
            }

            /// <summary>
            /// Only existing keys change; an unknown key is silently ignored, so new keys must go
            /// through Add.
            /// </summary>
            public void Update(string key, string value)
            {
                if (Settings.ContainsKey(key))
                {
                    Settings[key] = value;
                }
            }

            /// <summary>
            /// Removing an absent key does nothing.
            /// </summary>
            public void Remove(string key)
            {
                if (Settings.ContainsKey(key))
                {
                    Settings.Remove(key);
                }
            }

            /// <summary>
            /// A null result can mean either a missing key or a value that was stored as null.
            /// </summary>
            public string Get(string key)
            {
                string value = null;
                if (Settings.ContainsKey(key))
                {
                    value = Settings[key];
                }
                return value;
            }

            public bool DoesExist(string key)
            {
                return Settings.ContainsKey(key);
            }
        }

        /// <summary>
        /// Root of the loaded or created XML; each load replaces it and Save writes it. It stays
        /// null until a file is loaded or a section is created.
        /// </summary>
        private XElement ConfigElement { get; set; }

        public string FileName { get; set; }

        public ApplicationSettingsHelper(string fileName) : this(fileName, false)
        {
            
        }

        public ApplicationSettingsHelper(string fileName, bool createFile)
        {
            FileInfo fileInfo = null;
           if (fileName == null)
            {
                Assembly assembly = Assembly.GetEntryAssembly();
                // For a Location of C:\Apps\Tool.exe, the text after the last backslash is
                // Tool.exe, giving the path C:\Apps\Tool.exe.Config.
                string assemblyName = assembly.Location.Substring(assembly.Location.LastIndexOf("\\") + 1);
                fileInfo = new FileInfo(assembly.Location);

                // Build Configuration File Name
                fileName = Path.Combine(fileInfo.Directory.FullName, string.Format("{0}.Config", assemblyName));
            }

            // Create Sections
            Sections = new Dictionary<string, SectionSettings>();

            // Sections is created before any load or CreateSection call because both add entries
            // to it.
            FileName = fileName;

            // Get File Info
            fileInfo = new FileInfo(FileName);

            // If Not Exits - Create
            if (createFile && !fileInfo.Exists)
            {
                // The empty file must exist before Save, because Save writes only when the file
                // already exists; otherwise the new appSettings section would stay in memory only.
                CreateFile(fileName);

                // Create App Settings Section
                CreateSection();

                Save();
            }
            else
            {
                // When the file is absent and createFile is false, loading does nothing, leaving
                // Sections empty and ConfigElement null.
                LoadAllSections();
            }
        }

        #region CreateFile Method
        public void CreateFile(string fileName)
        {
            // Existence is tested on the FileName property, while the file created is at the
            // fileName argument; the constructor passes the same path to both.
            FileInfo fileInfo = new FileInfo(FileName);

            // If Not Exits - Create
            if (!fileInfo.Exists)
            {
                FileStream fileStream = null;
                try
                {
                    fileStream = File.Create(fileName);
                }
                finally
                {
                    // Closing the stream releases the handle, so a later Save can overwrite the
                    // zero-length file.
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream = null;
                    }
                }
            }
        }
        #endregion

        #region Create Section Method
        /// <summary>
        /// A configuration root is created when none exists yet, and the section is appended to
        /// it. Sections.Add throws if the name is already registered.
        /// </summary>
        public void CreateSection(string sectionName)
        {
            // An existing root is reused, so sections created one after another end up under the
            // same configuration element.
            ConfigElement = ConfigElement ?? new XElement("configuration");

            // Append Section Element
            var sectionElement = new XElement(sectionName);
            ConfigElement.Add(sectionElement);

            // Add New Section
            Sections.Add(sectionName, new SectionSettings { Name = sectionName });
        }

        public void CreateSection()
        {
            CreateSection(AppSettingsSection);
        }
        #endregion

        #region Load Settings Methods
        public void LoadSettings()
        {
            LoadSettings(AppSettingsSection);
        }

        public void LoadSettings(string section)
        {
            FileInfo fileInfo = new FileInfo(FileName);

            // Exists
            if (fileInfo.Exists)
            {
                try
                {
                    // Reloading replaces the whole tree, discarding section elements added by
                    // CreateSection that were not yet saved.
                    ConfigElement = XElement.Load(FileName);

                    // Select Section Element
                    var appSettingsElement = ConfigElement.Elements(section).FirstOrDefault();
                    // A file without this section returns quietly and leaves Sections untouched.
                    if (appSettingsElement == null)
                    {
                        return;
                    }

                    var item = new SectionSettings { Name = section };

                    // An already-loaded section is merged: keys from the file overwrite in-memory
                    // values, and keys held only in memory remain.
                    if (!Sections.ContainsKey(item.Name))
                    {
                        Sections.Add(section, item);
                    }
                    else
                    {
                        item = Sections[item.Name];
                    }

                    // Load Items
                    foreach (var element in appSettingsElement.Elements(AddElementName))
                    {
                        // An add element lacking either attribute makes FirstOrDefault return null
                        // and .Value throw; the catch below rethrows a plain Exception carrying
                        // only the original message.
                        string key = element.Attributes(AddKeyAttributeName).FirstOrDefault().Value;
                        string value = element.Attributes(AddValueAttributeName).FirstOrDefault().Value;

                        if (!item.Settings.ContainsKey(key))
                        {
                            item.Add(key, value);
                        }
                        else
                        {
                            item.Update(key, value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Handle Errors
                    throw new Exception(string.Format("An error occurred while reading from the configuration file: {0}", ex.Message));
                }
            }
        }

        public void LoadAllSections()
        {
            FileInfo fileInfo = new FileInfo(FileName);

            if (fileInfo.Exists)
            {
                try
                {
                    ConfigElement = XElement.Load(FileName);
                    // Clearing first means the dictionary reflects only the file, and any unsaved
                    // in-memory changes are dropped.
                    Sections.Clear();

                    foreach (var sectionNameElement in ConfigElement.Elements())
                    {
                        // A section failing the check is skipped entirely rather than reported, so
                        // its settings are not available through the helpers.
                        if (VerifyCorrectFormat(sectionNameElement))
                        {
                            var settings = new SectionSettings { Name = sectionNameElement.Name.LocalName };

                            // Two top-level elements with the same local name make Add throw,
                            // which surfaces as a read error.
                            Sections.Add(sectionNameElement.Name.LocalName, settings);


                            // Load Items
                            foreach (var element in sectionNameElement.Elements(AddElementName))
                            {
                                try
                                {
                                    string key = element.Attributes(AddKeyAttributeName).FirstOrDefault().Value;
                                    string value = element.Attributes(AddValueAttributeName).FirstOrDefault().Value;

                                    settings.Add(key, value);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception(string.Format("An error occurred while reading from the configuration file: {0}", ex.Message));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Handle Errors
                    throw new Exception(string.Format("An error occurred while reading from the configuration file: {0}", ex.Message));
                }
            }
        }
        #endregion

        #region Correct Format Verification
        public bool VerifyCorrectFormat(XElement sectionNameElement)
        {
            // Starting at true lets a section with no add elements pass and load as an empty
            // section.
            bool result = true;

            foreach (var element in sectionNameElement.Elements(AddElementName))
            {
                result = element.Attribute(AddKeyAttributeName) != null && element.Attribute(AddValueAttributeName) != null;

                // Only the first add element is checked. A section whose first entry has both
                // attributes but whose second lacks value passes here and then throws during
                // loading.
                break;
            }

            return result;
        }
        #endregion


        public void Save()
        {
            FileInfo fileInfo = new FileInfo(FileName);

            // File Exists
            if (fileInfo.Exists)
            {
                // Only sections present as elements in the XML tree are written; an entry put into
                // Sections without a matching element is never saved.
                foreach (var sectionNameElement in ConfigElement.Elements())
                {
                    SectionSettings section = null;

                    // Get Settings For Section
                    if (Sections.ContainsKey(sectionNameElement.Name.LocalName))
                    {
                        section = Sections[sectionNameElement.Name.LocalName];
                    }

                    // Elements with no dictionary entry, such as sections skipped by the format
                    // check, are written back unchanged.
                    if (section != null)
                    {
                        // Clear Elements
                        sectionNameElement.Elements(AddElementName).Remove();

                        // Add Elements
                        foreach (string key in section.Settings.Keys)
                        {
                            // The rebuilt add elements follow any remaining non-add children, in
                            // the dictionary's enumeration order rather than their original file
                            // order.
                            var addElement = new XElement(AddElementName);
                            var addKeyAttribute = new XAttribute(AddKeyAttributeName, key);
                            var addValueAttribute = new XAttribute(AddValueAttributeName, section.Settings[key]);

                            addElement.Add(addKeyAttribute);
                            addElement.Add(addValueAttribute);

                            sectionNameElement.Add(addElement);
                        }
                    }
                }

                // The whole tree is written, overwriting the file, including sections that were
                // not modified.
                ConfigElement.Save(FileName);
            }
        }

        #region AppSettings Helpers
        /// <summary>
        /// The appSettings helpers index Sections directly and throw KeyNotFoundException when no
        /// appSettings section was loaded or created.
        /// </summary>
        public void AddSetting(string key, string value)
        {
            Sections[AppSettingsSection].Add(key, value);
        }

        public void RemoveSetting(string key)
        {
            Sections[AppSettingsSection].Remove(key);
        }

        public void UpdateSetting(string key, string value)
        {
            Sections[AppSettingsSection].Update(key, value);
        }

        public string GetSetting(string key)
        {
            return Sections[AppSettingsSection].Get(key);
        }
        #endregion

        #region Other Sections Helpers
        /// <summary>
        /// The section-name overloads do nothing for an unknown section instead of throwing.
        /// </summary>
        public void AddSetting(string sectionName, string key, string value)
        {
            if (Sections.ContainsKey(sectionName))
            {
                Sections[sectionName].Add(key, value);
            }
        }

        public void RemoveSetting(string sectionName, string key)
        {
            if (Sections.ContainsKey(sectionName))
            {
                Sections[sectionName].Remove(key);
            }
        }

        public void UpdateSetting(string sectionName, string key, string value)
        {
            if (Sections.ContainsKey(sectionName))
            {
                Sections[sectionName].Update(key, value);
            }
        }

        public string GetSetting(string sectionName, string key)
        {
            if (Sections.ContainsKey(sectionName))
            {
                return Sections[sectionName].Get(key);
            }

            // An unknown section gives null, the same result as a missing key.
            return null;
        }
        #endregion

        #region Exists & Get Methods
        public bool DoesSectionExist()
        {
            return Sections.ContainsKey(AppSettingsSection);
        }

        public bool DoesSectionExist(string sectionName)
        {
            return Sections.ContainsKey(sectionName);
        }

        public bool DoesSectionKeyExist(string key)
        {
            return DoesSectionKeyExist(AppSettingsSection, key);
        }

        /// <summary>
        /// The result is false when either the section or the key is missing.
        /// </summary>
        public bool DoesSectionKeyExist(string sectionName, string key)
        {
            bool exists = false;
            if (Sections.ContainsKey(sectionName))
            {
                exists = Sections[sectionName].DoesExist(key);
            }

            return exists;
        }

        public IDictionary<string, string> GetSectionSettings()
        {
            return GetSectionSettings(AppSettingsSection);
        }

        public IDictionary<string, string> GetSectionSettings(string sectionName)
        {
            // A fresh copy is returned, so editing it does not change the stored settings; it is
            // empty when the section is missing.
            IDictionary<string, string> result = new Dictionary<string, string>();

            if (Sections.ContainsKey(sectionName))
            {
                var section = Sections[sectionName];

                // Keys are inserted in order of the default string comparer, so "a2" comes before
                // "b1".
                foreach (string key in section.Settings.Keys.OrderBy(k => k))
                {
                    result.Add(key, section.Settings[key]);

                }
            }

            return result;
        }
        #endregion
    }
}
