/*
 * Keeps a static cache of smart card template names, each paired with a parsed template tree, and
 * converts between that tree and the XML held in each server template object's XmlTemplateData.
 * Loading walks the XML and builds the template, then its sectors with their blocks, then its
 * files, replacing stored key keywords with localized labels. Saving rebuilds the XML and turns
 * the labels back into keywords. The constructor and EnumerateNames rebuild the cache from the
 * data service, SaveTemplate persists and patches cache entries, and LoadTemplate(name) and
 * FindTemplateDataByName only read the cache. The cache is shared by every instance, while the key
 * labels belong to each instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace IniFileLib
{
    /// <summary>
    /// Instances differ only in their resource-derived key labels; all of them read and rebuild the
    /// same static name cache.
    /// </summary>
    public class SmartCardTemplates
    {
        /// <summary>
        /// Written as its integer value into the Source attribute of Block and File elements and
        /// cast back from that integer on load.
        /// </summary>
        public enum BlockSource
        {
            None = 0,
            Field = 1,
            Format = 2,
            CSN = 3,
        }

        /// <summary>
        /// Stored as its integer value in the Operation attribute. Block parsing falls back to None
        /// on unreadable text, while a bad File value aborts the whole parse.
        /// </summary>
        public enum OperationTypes
        {
            None = 0,
            EnrollAscii = 1,
            EnrollHex = 2,
            ProgramAscii = 3,
            ProgramHex = 4,
        }

        /// <summary>
        /// Combined as a bit mask even without a Flags attribute, for example Mifare | DESFire =
        /// 0x2 | 0x8 = 10. The same integer goes into template.Attribute and the XML Attributes
        /// attribute, and the Default bit makes SaveTemplate refuse to save.
        /// </summary>
        public enum SmartcardAttributes
        {
            None = 0,
            Default = 0x1,
            Mifare = 0x2,
            iClass = 0x4,
            DESFire = 0x8,
            PROX = 0x10,
            EV1 = 0x20
        }

        private const string SMARTCARD_XML_FILE = "Templates.xml";

        /// <summary>
        /// Static, so the constructor, EnumerateNames and SaveTemplate of any instance all change
        /// the list every instance searches.
        /// </summary>
        static List<SmartCardNameData> _smartCardNames = new List<SmartCardNameData>();
        private ResourceManager _resources;

        /// <summary>
        /// Keywords stored in the XML in place of a key value; only exact matches are swapped for
        /// labels on load and back on save.
        /// </summary>
        private const string _LORMEZAKey = "$SHWKey";
        private const string _MifareReadKey = "$MifareReadKey";
        private const string _MifareWriteKey = "$MifareWriteKey";
        private const string _TransportKey = "$TransportKey";
        private const string _CardNumber = "$CardNumber";

        /// <summary>
        /// Labels used in memory and shown to the user. They start equal to the keywords, so
        /// without resources the load and save translations leave values unchanged.
        /// </summary>
        private string _LORMEZAKeyTranslated = _LORMEZAKey;
        private string _MifareReadKeyTranslated = _MifareReadKey;
        private string _MifareWriteKeyTranslated = _MifareWriteKey;
        private string _TransportKeyTranslated = _TransportKey;

        /// <summary>
        /// Resolves the localized key labels once, then loads every server template into the shared
        /// name cache. If resources is null, the labels stay the keywords themselves.
        /// </summary>
        public SmartCardTemplates(string filePath, ResourceManager resources)
        {
            _resources = resources;

            if (_resources != null)
            {
                // The labels must be set before the templates below are parsed, because
                // LoadTemplateData swaps keywords for these labels as it reads.
                _LORMEZAKeyTranslated          = _resources.GetString("SHWKey.Text");
                _MifareReadKeyTranslated   = _resources.GetString("MifareReadKey.Text");
                _MifareWriteKeyTranslated  = _resources.GetString("MifareWriteKey.Text");
                _TransportKeyTranslated    = _resources.GetString("TransportKey.Text");
            }

            //get the smart card names stored in the DB
            IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(SmartCardTemplate), null, null) as IDataServiceCollection;
            // If the lookup yields no collection, the cache is not cleared and keeps what an
            // earlier load put there.
            if (collection != null)
            {
                _smartCardNames.Clear();

                foreach (ISmartCardTemplate template in collection)
                {
                    SmartCardNameData nameData = new SmartCardNameData();

                    //translate protected smart cards
                    if (template.Protected) nameData.name = CoreUtilities.GetTranslatedStringFromResourceId(typeof(SmartCardTemplate), template.Name, CultureInfo.CurrentUICulture);
                    else nameData.name = template.Name;
                    nameData.attributes = (SmartcardAttributes)template.Attribute;
                    // LoadTemplateData returns null for unreadable or invalid XML. The entry is
                    // still cached with null data, which SaveTemplate later fills in for a
                    // matching name.
                    nameData.data = LoadTemplateData(template.XmlTemplateData);
                    if (nameData.data != null)
                        nameData.data.dataObject = template;

                    // Duplicates are filtered by SmartCardNameData equality here, whereas
                    // EnumerateNames adds every template without this check.
                    if (!_smartCardNames.Contains(nameData))
                          _smartCardNames.Add(nameData);
                }
                // The collection is disposed only after every entry has been built from it.
                collection.Dispose();
            }
        }

        /// <summary>
        /// Creates a blank template around a new server object, with an empty sector list and a
        /// null file list (BuildTemplateData tolerates the null file list). It returns null when a
        /// multi-server environment places the new object in a global partition, so callers must
        /// check the result.
        /// </summary>
        public SmartCardTemplateData LoadTemplate()
        {
            ISmartCardTemplate newTemplate = ClientServerConnection.Instance.CreateObject(typeof(ISmartCardTemplate)) as ISmartCardTemplate;
            //don't allow adding templates to global partitions, requirement for MA is they can only create templates in their own partition
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && CoreAppServerPartitions.GlobalPartitions.Contains(newTemplate.PartitionID))
            {
                // The rejected object is disposed before the error is shown, so nothing keeps a
                // handle to it after the null return.
                newTemplate.Dispose();
                MessageBox.Show(Properties.Resources.GlobalTemplateNotAllowed, Properties.Resources.CCUREIDSetup, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            SmartCardTemplateData templateData = new SmartCardTemplateData
                                                     {
                                                         dataObject = newTemplate,
                                                         sectors = new List<SmartCardSectorData>()
                                                     };
            return templateData;
        }

        /// <summary>
        /// The query matches the stored name through the "name = ?" parameter; if nothing matches,
        /// nothing happens. The static cache is left as it was, so a deleted template stays listed
        /// until the cache is rebuilt.
        /// </summary>
        public void DeleteTemplate(string templateName)
        {
            SmartCardTemplate template = ClientServerConnection.Instance.FindObject(typeof(SmartCardTemplate), "name = ?", templateName) as SmartCardTemplate;
            
            if (template != null)
            {
                //delete this record...
                template.MarkForDeletion = true;
                // Setting MarkForDeletion and then persisting is what removes the record on the
                // server.
                ClientServerConnection.Instance.PersistObject(template);
            }
        }

        /// <summary>
        /// Writes the in-memory tree back as XML into a server object and persists it. If the name
        /// changed, it saves to a new object instead. It then attaches the parsed result to any
        /// cache entry of that name that had no data yet.
        /// </summary>
        public void SaveTemplate(SmartCardTemplateData templateData)
        {
            // Any template carrying the Default bit is never saved; for example, attributes 3
            // (Default | Mifare) return here with nothing written.
            if ((templateData.attributes & SmartcardAttributes.Default) != 0)
                return;

            if (templateData.dataObject != null)
            {
                XmlDocument document = new XmlDocument();
                // The XML is built before the target object is chosen. The element is never
                // appended to the document, and only its OuterXml is used.
                XmlElement documentElement = BuildTemplateData(document, templateData);

                ISmartCardTemplate template = templateData.dataObject;
                // Clearing Protected means the next enumeration shows this template under its raw
                // stored name instead of a translated one.
                template.Protected = false;
                //check if template object is loaded from db or created new from UI
                if (!String.IsNullOrEmpty(template.Name) && string.Compare(template.Name, templateData.name) != 0)
                {
                    template = ClientServerConnection.Instance.CreateObject(typeof(ISmartCardTemplate)) as ISmartCardTemplate;
                    if (template == null)
                        return;
                    // In a multi-server environment a new copy created in a global partition is
                    // moved to the partition of the object it was copied from.
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && CoreAppServerPartitions.GlobalPartitions.Contains(template.PartitionID))   //requirement for MA is they can only create templates in their own partition
                        template.PartitionID = templateData.dataObject.PartitionID;
                }
                template.XmlTemplateData = documentElement.OuterXml;
                template.Name = templateData.name;
                template.Attribute = (int)templateData.attributes;
                ClientServerConnection.Instance.PersistObject(template);

                //set the dataobject, the next time the template is loaded, it will have the dataObject already
                int nameCount = _smartCardNames.Count;
                // Only entries with this exact name (ordinal ==) whose data is still null get the
                // freshly parsed tree. Entries that already hold data keep their earlier tree.
                for (int i = 0; i < nameCount; i++)
                {
                    SmartCardNameData nameData = _smartCardNames[i];
                    if (nameData.name == templateData.name && nameData.data == null)
                    {
                        nameData.data = LoadTemplateData(template.XmlTemplateData);
                        nameData.data.dataObject = template;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the static cache from every server template and returns it. If the lookup
        /// yields no collection, it returns the previous cache unchanged.
        /// </summary>
        public List<SmartCardNameData> EnumerateNames()
        {
            IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(SmartCardTemplate), null, null) as IDataServiceCollection;
            if (collection != null)
            {
                _smartCardNames.Clear();

                foreach (ISmartCardTemplate template in collection)
                {
                    SmartCardNameData nameData = new SmartCardNameData
                                                     {
                                                         attributes = (SmartcardAttributes)template.Attribute
                                                     };
                    
                    //translate protected smart cards
                    if (template.Protected) nameData.name = CoreUtilities.GetTranslatedStringFromResourceId(typeof(SmartCardTemplate), template.Name, CultureInfo.CurrentUICulture);
                    else nameData.name = template.Name;
                    //attempt to load the template data
                    nameData.data = LoadTemplateData(template.XmlTemplateData);
                    if (nameData.data != null)
                        nameData.data.dataObject = template;
                    _smartCardNames.Add(nameData);
                }
                collection.Dispose();
            }
            // The static list itself is returned, not a copy, so changes a caller makes to it
            // change the shared cache.
            return _smartCardNames;
        }

        /// <summary>
        /// Returns the cached tree by reference, so edits change the cached data. The result is
        /// null both for an unknown name and for a known template whose XML failed to parse.
        /// </summary>
        public SmartCardTemplateData LoadTemplate(string templateName)
        {
            SmartCardNameData nameData = FindTemplateDataByName(templateName);
            if (nameData != null)
                return nameData.data;

            return null;
        }

        /// <summary>
        /// Linear search with String.Compare, which is culture-sensitive and case-sensitive; the
        /// first entry with an equal name wins, and null is returned if none matches.
        /// </summary>
        public SmartCardNameData FindTemplateDataByName(string templateName)
        {
            for (int i = 0; i < _smartCardNames.Count; i++)
            {
                if (String.Compare(templateName, _smartCardNames[i].name) == 0)
                    return _smartCardNames[i];
            }

            return null;
        }

        #region private function

        /// <summary>
        /// Parses template XML into a SmartCardTemplateData tree by streaming its elements in
        /// document order. It returns null for unreadable XML, for a non-numeric template or file
        /// number, and for any exception while reading attributes. It returns whatever tree was
        /// built when the input ends or a second Template element appears.
        /// </summary>
        private SmartCardTemplateData LoadTemplateData(string xmlTemplateData)
        {
            SmartCardSectorData sectorData = null;
            SmartCardBlockData blockData = null;
            SmartCardTemplateData templateData = null;
            SmartCardFile fileData = null;

            XmlDocument doc = new XmlDocument();
            try
            {
                // Any load failure, including empty or null input, makes the whole template null
                // instead of partly filled.
                doc.LoadXml(xmlTemplateData);
            }
            catch (Exception)
            {
                return null;
            }
            // The reader walks nodes in document order, so a Sector's Block children arrive right
            // after that Sector.
            XmlNodeReader reader = new XmlNodeReader(doc);

            bool keepReading = true, readSuccess = true;
            // These hold raw attribute text between reading and converting, and they are reused
            // from one element to the next.
            string templateName = "", attributes = "", pgmAID = "", pgmMAD = "", sectorNumber = "";
            string confirmData = "", pgmRead = "", pgmWrite = "", smartFrame = "", smartPIN = "";
            string blockOP = "", blockSource = "";

            while (keepReading)
            {
                try
                {
                    readSuccess = reader.Read();            
                }
                catch
                {
                    return null;
                }
                // At the end of input the result is whatever was built, which is null if no
                // Template element was seen.
                if (!readSuccess) return templateData;

                XmlNodeType nodeType = reader.NodeType;
                if (nodeType == XmlNodeType.Element)
                {
                    // Elements with any other name are skipped without error.
                    switch (reader.Name)
                    {
                        case "Template":
                            // Only the first Template element is used. A second one ends the loop,
                            // so its sectors and files are never read.
                            if (templateData != null)
                            {
                                keepReading = false;
                                continue;
                            }

                            try
                            {
                                templateName = reader.GetAttribute("Name");
                            }
                            catch
                            {
                                return null;
                            }
                            templateData = new SmartCardTemplateData {sectors = new List<SmartCardSectorData>(), files = new List<SmartCardFile>(), name = templateName};
                            try
                            {
                                attributes = reader.GetAttribute("Attributes");
                                templateData.csn = reader.GetAttribute("CSN");
                                templateData.madReadKey = reader.GetAttribute("Mad_Read_Key");
                                templateData.madWriteKey = reader.GetAttribute("Mad_Write_Key");
                                templateData.newMadReadKey = reader.GetAttribute("New_Mad_Read_Key");
                                templateData.newMadWriteKey = reader.GetAttribute("New_Mad_Write_Key");
                                pgmMAD = reader.GetAttribute("Pgm_Mad");
                                confirmData = reader.GetAttribute("Confirm_Data");
                                templateData.currentCMK = reader.GetAttribute("Current_CMK");
                                templateData.currentAPPMK = reader.GetAttribute("Current_APPMK");
                                templateData.currentAPPVK = reader.GetAttribute("Current_APPVK");
                                templateData.currentOCPSK = reader.GetAttribute("Current_OCPSK");
                                templateData.currentGMAK = reader.GetAttribute("Current_GMAK");
                                // GetAttribute gives null for a missing attribute and
                                // Convert.ToInt32(null) gives 0, so missing numbers read as 0.
                                // Text such as "abc" throws and the catch below returns null.
                                templateData.currentAPPVKNo = Convert.ToInt32(reader.GetAttribute("Current_APPVKNo"));
                                templateData.newCMK = reader.GetAttribute("New_CMK");
                                templateData.newAPPMK = reader.GetAttribute("New_APPMK");
                                templateData.newAPPVK = reader.GetAttribute("New_APPVK");
                                templateData.newOCPSK = reader.GetAttribute("New_OCPSK");
                                templateData.newGMAK = reader.GetAttribute("New_GMAK");
                                templateData.newAPPVKNo = Convert.ToInt32(reader.GetAttribute("New_APPVKNo"));
                                templateData.currentCMKState = Convert.ToInt32(reader.GetAttribute("Current_CMK_State"));
                                templateData.currentAPPMKState = Convert.ToInt32(reader.GetAttribute("Current_APPMK_State"));
                                templateData.currentAPPVKState = Convert.ToInt32(reader.GetAttribute("Current_APPVK_State"));
                                templateData.currentOCPSKState = Convert.ToInt32(reader.GetAttribute("Current_OCPSK_State"));
                                templateData.currentGMAKState = Convert.ToInt32(reader.GetAttribute("Current_GMAK_State"));
                                templateData.newCMKState = Convert.ToInt32(reader.GetAttribute("New_CMK_State"));
                                templateData.newAPPMKState = Convert.ToInt32(reader.GetAttribute("New_APPMK_State"));
                                templateData.newAPPVKState = Convert.ToInt32(reader.GetAttribute("New_APPVK_State"));
                                templateData.newOCPSKState = Convert.ToInt32(reader.GetAttribute("New_OCPSK_State"));
                                templateData.newGMAKState = Convert.ToInt32(reader.GetAttribute("New_GMAK_State"));
                                // Only an exact "Y" is true; "N", "y" or a missing attribute all
                                // give false.
                                templateData.useThreeKey = ((reader.GetAttribute("Use_Three_Key") == "Y") ? 1 : 0) != 0;
                                templateData.useDefaultAID = ((reader.GetAttribute("Use_Default_AID") == "Y") ? 1 : 0) != 0;
                                templateData.formatCard = ((reader.GetAttribute("Format_Card") == "Y") ? 1 : 0) != 0;                                
                                templateData.EV1AID = reader.GetAttribute("EV1AID");    
                                // Only the four MAD key fields are swapped from keywords to
                                // labels. The current and new key fields are kept exactly as
                                // stored.
                                TranslateTemplateDefaultKeys(ref templateData);
                                // CSN passes through FileData.GetTranslatedFieldName, which
                                // BuildTemplateData undoes with GetOriginalFieldName on save.
                                templateData.csn = FileData.GetTranslatedFieldName(templateData.csn);

                                
                            }
                            catch
                            {
                                return null;
                            }
                            // Unlike the numbers above, an unreadable Attributes value does not
                            // abort the parse; ProcessAttributes turns it into None.
                            templateData.attributes = ProcessAttributes(attributes);
                            templateData.pgmMad = ((pgmMAD == "Y") ? 1 : 0) != 0;
                            templateData.confirm = ((confirmData == "Y") ? 1 : 0) != 0;

                            break;

                        case "File":
                            // A File element seen before any Template is ignored.
                            if (templateData == null) continue;

                            fileData = new SmartCardFile();

                            try
                            {
                                // A missing or non-numeric file number, operation or source aborts
                                // the whole parse and returns null.
                                fileData.number = Convert.ToInt16(reader.GetAttribute("Number"));
                                fileData.name = reader.GetAttribute("Name");
                                fileData.field = reader.GetAttribute("Field");
                                // The casts do not check the range, so Operation="7" becomes an
                                // OperationTypes value with no named member.
                                fileData.operation = (OperationTypes)Convert.ToInt32(reader.GetAttribute("Operation"));
                                fileData.source = (BlockSource)Convert.ToInt32(reader.GetAttribute("Source"));
                            }

                            catch
                            {
                                return null;
                            }

                            templateData.files.Add(fileData);

                            break;

                        case "Sector":
                            // A Sector element seen before any Template is ignored.
                            if (templateData == null) continue;

                            sectorData = new SmartCardSectorData
                                            {
                                                blocks = new List<SmartCardBlockData>()
                                            };

                            try
                            {
                                sectorNumber = reader.GetAttribute("Number");
                                sectorData.label = reader.GetAttribute("Label");
                                sectorData.aid = reader.GetAttribute("AID");
                                pgmAID = reader.GetAttribute("Pgm_AID");
                                sectorData.readKey = reader.GetAttribute("Sector_Read_Key");
                                sectorData.writeKey = reader.GetAttribute("Sector_Write_Key");
                                sectorData.newReadKey = reader.GetAttribute("New_Sector_Read_Key");
                                sectorData.newWriteKey = reader.GetAttribute("New_Sector_Write_Key");
                                pgmRead = reader.GetAttribute("Pgm_Read_Key");
                                pgmWrite = reader.GetAttribute("Pgm_Write_Key");
                                smartFrame = reader.GetAttribute("Frame");
                                smartPIN = reader.GetAttribute("PIN");
                                // Sector keys get the same keyword-to-label swap as the template's
                                // MAD keys.
                                TranslateSectorDefaultKeys(ref sectorData);
                            }
                            catch
                            {
                                return null;
                            }
                            try
                            {
                                // An unreadable or out-of-range number becomes 0 instead of
                                // failing; for example, "70000" overflows Int16 and is stored as
                                // sector 0.
                                sectorData.number = Convert.ToInt16(sectorNumber);
                            }
                            catch
                            {
                                sectorData.number = 0;
                            }
                            // Each flag is true only for an exact "Y".
                            sectorData.pgmAID = ((pgmAID == "Y") ? 1 : 0) != 0;

                            sectorData.pgmRead = ((pgmRead == "Y") ? 1 : 0) != 0;

                            sectorData.pgmWrite = ((pgmWrite == "Y") ? 1 : 0) != 0;

                            sectorData.smartFrame = ((smartFrame == "Y") ? 1 : 0) != 0;

                            sectorData.smartPIN = ((smartPIN == "Y") ? 1 : 0) != 0;
                            
                            templateData.sectors.Add(sectorData);
                            break;

                        case "Block":
                            // A block attaches to the most recently read sector whatever its place
                            // in the tree. A Block seen before any Sector is ignored.
                            if (sectorData == null) continue;

                            blockData = new SmartCardBlockData();

                            try
                            {
                                // sectorNumber is reused here to hold the block's own Number text.
                                sectorNumber = reader.GetAttribute("Number");
                                blockData.field = reader.GetAttribute("Field");
                                blockOP = reader.GetAttribute("Operation");
                                blockSource = reader.GetAttribute("Source");
                                // The block field gets the same field-name translation as the CSN.
                                TranslateBlockField(ref blockData);
                            }
                            catch
                            {
                                return null;
                            }

                            try
                            {
                                blockData.number = Convert.ToInt16(sectorNumber);
                            }
                            catch
                            {
                                blockData.number = 0;
                            }
                            try
                            {
                                // A missing value converts to 0, which is None anyway; text that
                                // is not a number also falls back to None.
                                blockData.operation = (OperationTypes)Convert.ToInt16(blockOP);
                            }

                            catch
                            {
                                blockData.operation = OperationTypes.None;
                            }
                            try
                            {
                                blockData.source = (BlockSource)Convert.ToInt16(blockSource);
                            }
                            catch
                            {
                                blockData.source = BlockSource.None;
                            }

                            sectorData.blocks.Add(blockData);
                            
                            break;
                    }
                }
            }

            // Reached only after a second Template element stops the loop.
            return templateData;
        }
        /// <summary>
        /// Each of the four MAD key fields is checked against the keywords in turn. An exact match
        /// becomes that keyword's label, and any other value, such as a real key or null, is left
        /// alone. For example, "$TransportKey" becomes _TransportKeyTranslated.
        /// </summary>
        private void TranslateTemplateDefaultKeys(ref SmartCardTemplateData data)
        {
            if (String.Compare(data.madReadKey, _LORMEZAKey) == 0)
                data.madReadKey = _LORMEZAKeyTranslated;
            else if (String.Compare(data.madReadKey, _MifareReadKey) == 0)
                data.madReadKey = _MifareReadKeyTranslated;
            else if (String.Compare(data.madReadKey, _MifareWriteKey) == 0)
                data.madReadKey = _MifareWriteKeyTranslated;
            else if (String.Compare(data.madReadKey, _TransportKey) == 0)
                data.madReadKey = _TransportKeyTranslated;

            if (String.Compare(data.madWriteKey, _LORMEZAKey) == 0)
                data.madWriteKey = _LORMEZAKeyTranslated;
            else if (String.Compare(data.madWriteKey, _MifareReadKey) == 0)
                data.madWriteKey = _MifareReadKeyTranslated;
            else if (String.Compare(data.madWriteKey, _MifareWriteKey) == 0)
                data.madWriteKey = _MifareWriteKeyTranslated;
            else if (String.Compare(data.madWriteKey, _TransportKey) == 0)
                data.madWriteKey = _TransportKeyTranslated;

            if (String.Compare(data.newMadReadKey, _LORMEZAKey) == 0)
                data.newMadReadKey = _LORMEZAKeyTranslated;
            else if (String.Compare(data.newMadReadKey, _MifareReadKey) == 0)
                data.newMadReadKey = _MifareReadKeyTranslated;
            else if (String.Compare(data.newMadReadKey, _MifareWriteKey) == 0)
                data.newMadReadKey = _MifareWriteKeyTranslated;
            else if (String.Compare(data.newMadReadKey, _TransportKey) == 0)
                data.newMadReadKey = _TransportKeyTranslated;

            if (String.Compare(data.newMadWriteKey, _LORMEZAKey) == 0)
                data.newMadWriteKey = _LORMEZAKeyTranslated;
            else if (String.Compare(data.newMadWriteKey, _MifareReadKey) == 0)
                data.newMadWriteKey = _MifareReadKeyTranslated;
            else if (String.Compare(data.newMadWriteKey, _MifareWriteKey) == 0)
                data.newMadWriteKey = _MifareWriteKeyTranslated;
            else if (String.Compare(data.newMadWriteKey, _TransportKey) == 0)
                data.newMadWriteKey = _TransportKeyTranslated;
        }

        /// <summary>
        /// Same keyword-to-label swap as for the MAD keys, applied to the sector's current and new
        /// read and write keys.
        /// </summary>
        private void TranslateSectorDefaultKeys(ref SmartCardSectorData info)
        {
            if (String.Compare(info.readKey, _LORMEZAKey) == 0)
                info.readKey = _LORMEZAKeyTranslated;
            else if (String.Compare(info.readKey, _MifareReadKey) == 0)
                info.readKey = _MifareReadKeyTranslated;
            else if (String.Compare(info.readKey, _MifareWriteKey) == 0)
                info.readKey = _MifareWriteKeyTranslated;
            else if (String.Compare(info.readKey, _TransportKey) == 0)
                info.readKey = _TransportKeyTranslated;
            
            if (String.Compare(info.writeKey, _LORMEZAKey) == 0)
                info.writeKey = _LORMEZAKeyTranslated;
            else if (String.Compare(info.writeKey, _MifareReadKey) == 0)
                info.writeKey = _MifareReadKeyTranslated;
            else if (String.Compare(info.writeKey, _MifareWriteKey) == 0)
                info.writeKey = _MifareWriteKeyTranslated;
            else if (String.Compare(info.writeKey, _TransportKey) == 0)
                info.writeKey = _TransportKeyTranslated;
            
            if (String.Compare(info.newReadKey, _LORMEZAKey) == 0)
                info.newReadKey = _LORMEZAKeyTranslated;
            else if (String.Compare(info.newReadKey, _MifareReadKey) == 0)
                info.newReadKey = _MifareReadKeyTranslated;
            else if (String.Compare(info.newReadKey, _MifareWriteKey) == 0)
                info.newReadKey = _MifareWriteKeyTranslated;
            else if (String.Compare(info.newReadKey, _TransportKey) == 0)
                info.newReadKey = _TransportKeyTranslated;
            
            if (String.Compare(info.newWriteKey, _LORMEZAKey) == 0)
                info.newWriteKey = _LORMEZAKeyTranslated;
            else if (String.Compare(info.newWriteKey, _MifareReadKey) == 0)
                info.newWriteKey = _MifareReadKeyTranslated;
            else if (String.Compare(info.newWriteKey, _MifareWriteKey) == 0)
                info.newWriteKey = _MifareWriteKeyTranslated;
            else if (String.Compare(info.newWriteKey, _TransportKey) == 0)
                info.newWriteKey = _TransportKeyTranslated;
            
        }

        /// <summary>
        /// Reverses the label swap before saving. Labels are tested in a fixed order, so if two
        /// labels are equal the earlier keyword wins, and a real key equal to a label is also saved
        /// as that keyword. Any other value passes through unchanged.
        /// </summary>
        private string TranslateBackToKeyWord(string translatedString)
        {
            if (String.Compare(translatedString, _LORMEZAKeyTranslated) == 0)
                return _LORMEZAKey;

            if (String.Compare(translatedString, _MifareReadKeyTranslated) == 0)
                return _MifareReadKey;

            if (String.Compare(translatedString, _MifareWriteKeyTranslated) == 0)
                return _MifareWriteKey;

            if (String.Compare(translatedString, _TransportKeyTranslated) == 0)
                return _TransportKey;

            return translatedString;
        }

        /// <summary>
        /// Passes the field name through FileData.GetTranslatedFieldName; BuildBlockData reverses
        /// it with GetOriginalFieldName.
        /// </summary>
        private void TranslateBlockField(ref SmartCardBlockData block)
        {
            block.field = FileData.GetTranslatedFieldName(block.field);
        }

        /// <summary>
        /// Builds a detached Template element carrying every template attribute, with Sector
        /// children and then File children. Booleans are written as "Y"/"N" and enums and numbers
        /// as integer text, matching what LoadTemplateData expects.
        /// </summary>
        private XmlElement BuildTemplateData(XmlDocument doc, SmartCardTemplateData templateData)
        {
            // create template element
            XmlElement templateElement = doc.CreateElement("Template");

            XmlAttribute name = doc.CreateAttribute("Name");
            name.Value = templateData.name;
            templateElement.Attributes.Append(name);

            XmlAttribute attributes = doc.CreateAttribute("Attributes");
            attributes.Value = ((int)templateData.attributes).ToString();
            templateElement.Attributes.Append(attributes);

            XmlAttribute csn = doc.CreateAttribute("CSN");
            // The translated CSN field name is turned back into its original name before it is
            // stored.
            csn.Value = FileData.GetOriginalFieldName(templateData.csn);
            templateElement.Attributes.Append(csn);

            XmlAttribute madReadKey = doc.CreateAttribute("Mad_Read_Key");
            // Labels are turned back into keywords, so the stored XML does not depend on the UI
            // language.
            madReadKey.Value = TranslateBackToKeyWord(templateData.madReadKey);
            templateElement.Attributes.Append(madReadKey);

            XmlAttribute madWriteKey = doc.CreateAttribute("Mad_Write_Key");
            madWriteKey.Value = TranslateBackToKeyWord(templateData.madWriteKey);
            templateElement.Attributes.Append(madWriteKey);

            XmlAttribute madNewReadKey = doc.CreateAttribute("New_Mad_Read_Key");
            madNewReadKey.Value = TranslateBackToKeyWord(templateData.newMadReadKey);
            templateElement.Attributes.Append(madNewReadKey);

            XmlAttribute madNewWriteKey = doc.CreateAttribute("New_Mad_Write_Key");
            madNewWriteKey.Value = TranslateBackToKeyWord(templateData.newMadWriteKey);
            templateElement.Attributes.Append(madNewWriteKey);


            XmlAttribute pgmMad = doc.CreateAttribute("Pgm_Mad");
            pgmMad.Value = templateData.pgmMad ? "Y" : "N";
            templateElement.Attributes.Append(pgmMad);

            XmlAttribute confirm = doc.CreateAttribute("Confirm_Data");
            confirm.Value = templateData.confirm ? "Y" : "N";
            templateElement.Attributes.Append(confirm);

            // The current and new key values are written exactly as held. Loading does not
            // translate them either, so they round-trip unchanged.
            XmlAttribute currentCMK = doc.CreateAttribute("Current_CMK");
            currentCMK.Value = templateData.currentCMK;
            templateElement.Attributes.Append(currentCMK);

            XmlAttribute currentAPPMK = doc.CreateAttribute("Current_APPMK");
            currentAPPMK.Value = templateData.currentAPPMK;
            templateElement.Attributes.Append(currentAPPMK);

            XmlAttribute currentAPPVK = doc.CreateAttribute("Current_APPVK");
            currentAPPVK.Value = templateData.currentAPPVK;
            templateElement.Attributes.Append(currentAPPVK);

            // Written as integer text so that Convert.ToInt32 on load reads back the same number.
            XmlAttribute currentAPPVKNo = doc.CreateAttribute("Current_APPVKNo");
            currentAPPVKNo.Value = templateData.currentAPPVKNo.ToString();
            templateElement.Attributes.Append(currentAPPVKNo);

            XmlAttribute currentOCPSK = doc.CreateAttribute("Current_OCPSK");
            currentOCPSK.Value = templateData.currentOCPSK;
            templateElement.Attributes.Append(currentOCPSK);

            XmlAttribute currentGMAK = doc.CreateAttribute("Current_GMAK");
            currentGMAK.Value = templateData.currentGMAK;
            templateElement.Attributes.Append(currentGMAK);

            XmlAttribute newCMK = doc.CreateAttribute("New_CMK");
            newCMK.Value = templateData.newCMK;
            templateElement.Attributes.Append(newCMK);

            XmlAttribute newAPPMK = doc.CreateAttribute("New_APPMK");
            newAPPMK.Value = templateData.newAPPMK;
            templateElement.Attributes.Append(newAPPMK);

            XmlAttribute newAPPVK = doc.CreateAttribute("New_APPVK");
            newAPPVK.Value = templateData.newAPPVK;
            templateElement.Attributes.Append(newAPPVK);

            XmlAttribute newAPPVKNO = doc.CreateAttribute("New_APPVKNo");
            newAPPVKNO.Value = templateData.newAPPVKNo.ToString();
            templateElement.Attributes.Append(newAPPVKNO);

            XmlAttribute newOCPSK = doc.CreateAttribute("New_OCPSK");
            newOCPSK.Value = templateData.newOCPSK;
            templateElement.Attributes.Append(newOCPSK);

            XmlAttribute newGMAK = doc.CreateAttribute("New_GMAK");
            newGMAK.Value = templateData.newGMAK;
            templateElement.Attributes.Append(newGMAK);

            XmlAttribute currentCMKState = doc.CreateAttribute("Current_CMK_State");
            currentCMKState.Value = templateData.currentCMKState.ToString();
            templateElement.Attributes.Append(currentCMKState);

            XmlAttribute currentAPPMKState = doc.CreateAttribute("Current_APPMK_State");
            currentAPPMKState.Value = templateData.currentAPPMKState.ToString();
            templateElement.Attributes.Append(currentAPPMKState);

            XmlAttribute currentAPPVKState = doc.CreateAttribute("Current_APPVK_State");
            currentAPPVKState.Value = templateData.currentAPPVKState.ToString();
            templateElement.Attributes.Append(currentAPPVKState);

            XmlAttribute currentOCPSKState = doc.CreateAttribute("Current_OCPSK_State");
            currentOCPSKState.Value = templateData.currentOCPSKState.ToString();
            templateElement.Attributes.Append(currentOCPSKState);

            XmlAttribute currentGMAKState = doc.CreateAttribute("Current_GMAK_State");
            currentGMAKState.Value = templateData.currentGMAKState.ToString();
            templateElement.Attributes.Append(currentGMAKState);

            XmlAttribute newCMKState = doc.CreateAttribute("New_CMK_State");
            newCMKState.Value = templateData.newCMKState.ToString();
            templateElement.Attributes.Append(newCMKState);

            XmlAttribute newAPPMKState = doc.CreateAttribute("New_APPMK_State");
            newAPPMKState.Value = templateData.newAPPMKState.ToString();
            templateElement.Attributes.Append(newAPPMKState);

            XmlAttribute newAPPVKState = doc.CreateAttribute("New_APPVK_State");
            newAPPVKState.Value = templateData.newAPPVKState.ToString();
            templateElement.Attributes.Append(newAPPVKState);

            XmlAttribute newOCPSKState = doc.CreateAttribute("New_OCPSK_State");
            newOCPSKState.Value = templateData.newOCPSKState.ToString();
            templateElement.Attributes.Append(newOCPSKState);

            XmlAttribute newGMAKState = doc.CreateAttribute("New_GMAK_State");
            newGMAKState.Value = templateData.newGMAKState.ToString();
            templateElement.Attributes.Append(newGMAKState);

            // Written as "Y" or "N", which the loader's exact "Y" test maps back to true or false.
            XmlAttribute useThreeKey = doc.CreateAttribute("Use_Three_Key");
            useThreeKey.Value = templateData.useThreeKey ? "Y" : "N";
            templateElement.Attributes.Append(useThreeKey);

            XmlAttribute useDefaultAID = doc.CreateAttribute("Use_Default_AID");
            useDefaultAID.Value = templateData.useDefaultAID ? "Y" : "N";
            templateElement.Attributes.Append(useDefaultAID);

            XmlAttribute formatCard = doc.CreateAttribute("Format_Card");
            formatCard.Value = templateData.formatCard ? "Y" : "N";
            templateElement.Attributes.Append(formatCard);

            XmlAttribute EV1AID = doc.CreateAttribute("EV1AID");
            EV1AID.Value = templateData.EV1AID;
            templateElement.Attributes.Append(EV1AID);    

            XmlElement element;
            // sectors must not be null here, while files may be null (it is checked below).
            for (int i = 0; i < templateData.sectors.Count; i++)
            {
                element = BuildSectorData(doc, templateData.sectors[i]);
                if(element != null) templateElement.AppendChild(element);
            }
            // A null file list, as left by LoadTemplate(), simply produces no File elements.
            if (templateData.files != null)
            {
                XmlElement fileData;
                for (int i = 0; i < templateData.files.Count; i++)
                {
                    fileData = BuildFileData(doc, templateData.files[i]);
                    if (fileData != null) templateElement.AppendChild(fileData);
                }
            }
            return templateElement;
        }

        /// <summary>
        /// Builds one File element; Operation and Source are stored as integer text.
        /// </summary>
        private XmlElement BuildFileData(XmlDocument doc, SmartCardFile file)
        {
            // create file element
            XmlElement fileElement = doc.CreateElement("File");

            XmlAttribute number = doc.CreateAttribute("Number");
            number.Value = file.number.ToString();
            fileElement.Attributes.Append(number);

            XmlAttribute name = doc.CreateAttribute("Name");
            name.Value = file.name;
            fileElement.Attributes.Append(name);

            XmlAttribute field = doc.CreateAttribute("Field");
            // The file field passes through GetOriginalFieldName on save, although the loader
            // reads File fields without translating them.
            field.Value = FileData.GetOriginalFieldName(file.field);
            fileElement.Attributes.Append(field);

            XmlAttribute operation = doc.CreateAttribute("Operation");
            operation.Value = ((int)file.operation).ToString();
            fileElement.Attributes.Append(operation);

            XmlAttribute source = doc.CreateAttribute("Source");
            source.Value = ((int)file.source).ToString();
            fileElement.Attributes.Append(source);

            return fileElement;
        }

        /// <summary>
        /// Builds one Sector element with its keys turned back into keywords, its flags as "Y"/"N",
        /// and one Block child for each block.
        /// </summary>
        private XmlElement BuildSectorData(XmlDocument doc, SmartCardSectorData sector)
        {
            //create sector element
            XmlElement sectorElement = doc.CreateElement("Sector");
            
            XmlAttribute number = doc.CreateAttribute("Number");
            number.Value = sector.number.ToString();
            sectorElement.Attributes.Append(number);

            XmlAttribute label = doc.CreateAttribute("Label");
            label.Value = sector.label;
            sectorElement.Attributes.Append(label);

            XmlAttribute aid = doc.CreateAttribute("AID");
            aid.Value = sector.aid;
            sectorElement.Attributes.Append(aid);

            XmlAttribute pgmAID = doc.CreateAttribute("Pgm_AID");
            pgmAID.Value = sector.pgmAID ? "Y" : "N";
            sectorElement.Attributes.Append(pgmAID);

            XmlAttribute sectorReadKey = doc.CreateAttribute("Sector_Read_Key");
            // Sector keys are turned back into keywords the same way as the MAD keys.
            sectorReadKey.Value = TranslateBackToKeyWord(sector.readKey);
            sectorElement.Attributes.Append(sectorReadKey);

            XmlAttribute sectorWriteKey = doc.CreateAttribute("Sector_Write_Key");
            sectorWriteKey.Value = TranslateBackToKeyWord(sector.writeKey);
            sectorElement.Attributes.Append(sectorWriteKey);

            XmlAttribute newSectorReadKey = doc.CreateAttribute("New_Sector_Read_Key");
            newSectorReadKey.Value = TranslateBackToKeyWord(sector.newReadKey);
            sectorElement.Attributes.Append(newSectorReadKey);

            XmlAttribute newSectorWriteKey = doc.CreateAttribute("New_Sector_Write_Key");
            newSectorWriteKey.Value = TranslateBackToKeyWord(sector.newWriteKey);
            sectorElement.Attributes.Append(newSectorWriteKey);

            XmlAttribute pgmReadKey = doc.CreateAttribute("Pgm_Read_Key");
            pgmReadKey.Value = sector.pgmRead ? "Y" : "N";
            sectorElement.Attributes.Append(pgmReadKey);

            XmlAttribute pgmWriteKey = doc.CreateAttribute("Pgm_Write_Key");
            pgmWriteKey.Value = sector.pgmWrite ? "Y" : "N";
            sectorElement.Attributes.Append(pgmWriteKey);

            XmlAttribute frame = doc.CreateAttribute("Frame");
            frame.Value = sector.smartFrame ? "Y" : "N";
            sectorElement.Attributes.Append(frame);

            XmlAttribute pin = doc.CreateAttribute("PIN");
            pin.Value = sector.smartPIN ? "Y" : "N";
            sectorElement.Attributes.Append(pin);

            // sector.blocks must not be null; both loading and LoadTemplate-created sectors always
            // get a list.
            for (int i = 0; i < sector.blocks.Count; i++)
            {
                XmlElement blockElement = BuildBlockData(doc, sector.blocks[i]);
                if (blockElement != null) sectorElement.AppendChild(blockElement);
            }

            return sectorElement;
        }

        /// <summary>
        /// Builds one Block element; the loader reads its Number, Operation and Source back with
        /// Convert.ToInt16.
        /// </summary>
        private XmlElement BuildBlockData(XmlDocument doc, SmartCardBlockData block)
        {
            // create block element
            XmlElement blockElement = doc.CreateElement("Block");
            
            XmlAttribute number = doc.CreateAttribute("Number");
            number.Value = block.number.ToString();
            blockElement.Attributes.Append(number);

            XmlAttribute field = doc.CreateAttribute("Field");
            field.Value = FileData.GetOriginalFieldName(block.field);
            blockElement.Attributes.Append(field);

            XmlAttribute operation = doc.CreateAttribute("Operation");
            // The enum is written as integer text, which is what the loader's Convert.ToInt16
            // expects.
            operation.Value = ((int)block.operation).ToString();
            blockElement.Attributes.Append(operation);

            XmlAttribute source = doc.CreateAttribute("Source");
            source.Value = ((int)block.source).ToString();
            blockElement.Attributes.Append(source);
            
            return blockElement;
        }

        /// <summary>
        /// Converts the Attributes text to flags. For example, "10" gives Mifare | DESFire, while
        /// null gives 0 (None) and non-numeric text is caught and returns None.
        /// </summary>
        private SmartcardAttributes ProcessAttributes(string str)
        {
            int attribute;
            try
            {
                attribute = Convert.ToInt32(str);
            }
            catch
            {
                return SmartcardAttributes.None;
            }
            return (SmartcardAttributes)attribute;
        }

        /// <summary>
        /// Finds the first cache entry whose data refers to this exact object; == on
        /// interface-typed operands compares references. On a match it sets index to that position.
        /// Otherwise index is left unchanged and null is returned.
        /// </summary>
        private SmartCardNameData FindTemplateDataByDataObject(ISmartCardTemplate dataObject, ref int index)
        {
            for (int i = 0; i < _smartCardNames.Count; i++)
            {
                if (_smartCardNames[i].data != null && dataObject == _smartCardNames[i].data.dataObject)
                {
                    index = i;
                    return _smartCardNames[i];
                }
            }

            return null;
        }

        #endregion
    }
}
