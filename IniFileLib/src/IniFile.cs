/*
 * Reads and writes settings as section/key values through IniFile, with one class per group of
 * settings. ServerInfo and SheetLayoutInfo each hold their own IniFile, while SignatureInfo and
 * SmartCardInfo use the m_infoFile they inherit from InfoFile. Each Read method copies keys into
 * fields, with a fallback for each key, and callers work through the properties. The matching
 * Write stores every key of its group, so a group should be read before a partial change is
 * written. SheetLabels loads label records from the server's InternalSystemVariables but writes
 * added, edited and deleted ones to its INI file as pipe-joined fields, and IndividualLabel scales
 * their sizes by 100 in each direction.
 */
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using TORLEVO.Enterprise.Common.Services;

namespace IniFileLib
{
    /// <summary>
    /// Keeps every key in the "Server" section, split into four groups that each have a Read and
    /// Write pair: general (Read/Write), printer, batch printer and mag stripe. A Write stores
    /// every key of its group from the fields, so any field that was never loaded or set is written
    /// with its default of null, false or 0.
    /// </summary>
    public class ServerInfo
    {
        /// <summary>
        /// The one IniFile handle that every Read and Write of this instance goes through.
        /// </summary>
        private IniFile m_infoFile;

        private string m_directory;
        private string m_queDirectory;
        private int m_batch;
        private bool m_usePreview;
        private bool m_usePortrait;
        private bool m_useFingerPrint;
        private bool m_useSignature;
        private bool m_useSmartCard;
        private bool m_useDirTree;
        private bool m_useSheet;

        /// <summary>
        /// Mag stripe group, loaded by ReadMag and stored by WriteMag.
        /// </summary>
        private string m_magDevice;
        private string m_magPref1;
        private string m_magPref2;
        private string m_magPref3;
        private string m_magSuf1;
        private string m_magSuf2;
        private string m_magSuf3;

        /// <summary>
        /// Each field without a suffix belongs to the printer group, and its twin ending in 2
        /// belongs to the batch printer group.
        /// </summary>
        private bool m_textAsGraphics;
        private bool m_textAsGraphics2;
        private int m_colOffset;
        private int m_colOffset2;
        private int m_rowOffset;
        private int m_rowOffset2;
        private int m_dpi;
        private int m_dpi2;
        private string m_selectedPrinter;
        private string m_selectedPrinter2;
        private bool m_printerSmartCard;
        private bool m_batchSmartCard;
        private bool m_writemagstripedirect;

        private string _importExportPath;

        private bool m_bShowSplash;

        /// <summary>
        /// The printer methods also spell this out as the literal "Server"; the two must stay equal
        /// for those keys to share the section.
        /// </summary>
        private string section = "Server";

        /// <summary>
        /// Opens the INI file named by CCUREIDFilePaths.idInfoFile; the other constructor takes any
        /// path.
        /// </summary>
        public ServerInfo()
        {
            CCUREIDFilePaths filePath = new CCUREIDFilePaths();
            m_infoFile = new IniFile(filePath.idInfoFile);
        }

        public ServerInfo(string filePath)
        {
            m_infoFile = new IniFile(filePath);
        }

        /// <summary>
        /// Writes the general group. Booleans go through Convert.ToInt16, so true is stored as 1
        /// and false as 0, which matches Read, where any non-zero integer counts as true.
        /// WriteBatch and WriteDirTree also write the BatchPrinter and DirTree keys.
        /// </summary>
        public void Write()
        {
            m_infoFile.WriteString(section, "IdServerPath", m_directory);
            m_infoFile.WriteString(section, "ImportExportPath", _importExportPath);
            m_infoFile.WriteInt(section, "EnableLayoutPreview", Convert.ToInt16(m_usePreview));
            m_infoFile.WriteInt(section, "BatchPrinter", m_batch);
            m_infoFile.WriteInt(section, "Portrait", Convert.ToInt16(m_usePortrait));
            m_infoFile.WriteInt(section, "FingerPrint", Convert.ToInt16(m_useFingerPrint));
            m_infoFile.WriteInt(section, "Signature", Convert.ToInt16(m_useSignature));
            m_infoFile.WriteInt(section, "SmartCard", Convert.ToInt16(m_useSmartCard));
            m_infoFile.WriteInt(section, "DirTree", Convert.ToInt16(m_useDirTree));
            m_infoFile.WriteString(section, "QueueDir", m_queDirectory);
            m_infoFile.WriteInt(section, "SheetPrinter", Convert.ToInt16(m_useSheet));
            m_infoFile.WriteInt(section, "ShowDesignerSplash", Convert.ToInt16(m_bShowSplash));
        }

        /// <summary>
        /// Writes the printer group and pairs with ReadPrinter. SelectedPrinter is stored as held,
        /// so a name that ReadPrinter cut at its comma is written back cut.
        /// </summary>
        public void WritePrinter()
        {
            m_infoFile.WriteInt(section, "TextAsGraphics", Convert.ToInt16(m_textAsGraphics));
            m_infoFile.WriteInt(section, "ColOffset", m_colOffset);
            m_infoFile.WriteInt(section, "RowOffset", m_rowOffset);
            m_infoFile.WriteInt(section, "BitmapDPI", m_dpi);
            m_infoFile.WriteString("Server", "SelectedPrinter", m_selectedPrinter);
            m_infoFile.WriteInt(section, "PrinterSmartCard", Convert.ToInt16(m_printerSmartCard));
        }

        /// <summary>
        /// Writes the same keys as WritePrinter with a "2" suffix, plus BatchSmartCard in place of
        /// PrinterSmartCard; pairs with ReadBatchPrinter.
        /// </summary>
        public void WriteBatchPrinter()
        {
            m_infoFile.WriteInt(section, "TextAsGraphics2", Convert.ToInt16(m_textAsGraphics2));
            m_infoFile.WriteInt(section, "ColOffset2", m_colOffset2);
            m_infoFile.WriteInt(section, "RowOffset2", m_rowOffset2);
            m_infoFile.WriteInt(section, "BitmapDPI2", m_dpi2);
            m_infoFile.WriteString("Server", "SelectedPrinter2", m_selectedPrinter2);
            m_infoFile.WriteInt(section, "BatchSmartCard", Convert.ToInt16(m_batchSmartCard));
        }

        /// <summary>
        /// Writes the device name, the three numbered prefix and suffix strings, and the
        /// WriteMagStripeDirect flag as 1 or 0.
        /// </summary>
        public void WriteMag()
        {
            m_infoFile.WriteString(section, "MagDevice", m_magDevice);
            m_infoFile.WriteString(section, "MagPrefixTk1", m_magPref1);
            m_infoFile.WriteString(section, "MagPrefixTk2", m_magPref2);
            m_infoFile.WriteString(section, "MagPrefixTk3", m_magPref3);
            m_infoFile.WriteString(section, "MagSuffixTk1", m_magSuf1);
            m_infoFile.WriteString(section, "MagSuffixTk2", m_magSuf2);
            m_infoFile.WriteString(section, "MagSuffixTk3", m_magSuf3);
            m_infoFile.WriteInt(section, "WriteMagStripeDirect", Convert.ToInt16(m_writemagstripedirect));
        }

        /// <summary>
        /// Writes only the DirTree key from the argument and leaves m_useDirTree unchanged. The
        /// useDirTree property therefore shows the old value until Read runs again, and a later
        /// Write stores the field over this value.
        /// </summary>
        public void WriteDirTree(bool val)
        {
            m_infoFile.WriteInt(section, "DirTree", Convert.ToInt16(val));
        }

        /// <summary>
        /// Follows the same pattern as WriteDirTree for BatchPrinter: the file changes but m_batch
        /// does not, and a later Write overwrites the key with m_batch.
        /// </summary>
        public void WriteBatch(int val)
        {
            m_infoFile.WriteInt(section, "BatchPrinter", val);
        }

        /// <summary>
        /// Loads the general group. IdServerPath falls back to CCUREIDFilePaths.badgeDir with a
        /// backslash added, ImportExportPath to a folder derived from the startup path, and
        /// QueueDir to an empty string. ShowDesignerSplash falls back to 1 (true), and every other
        /// flag and BatchPrinter fall back to 0.
        /// </summary>
        public void Read()
        {
            string workPath;

            CCUREIDFilePaths filePath = new CCUREIDFilePaths();
            m_directory = m_infoFile.ReadString(section, "IdServerPath", filePath.badgeDir + "\\");

            // The default import/export path comes from the startup path. It is cut just after
            // "LORMEZASystem", and "\Badging\" is appended. For example, "C:\Apps\LORMEZASystem\Bin" gives
            // "C:\Apps\LORMEZASystem\Badging\".
            workPath = System.Windows.Forms.Application.StartupPath.ToString();
            int index = workPath.IndexOf("LORMEZASystem");
            // The 9 is the length of "LORMEZASystem", so the cut keeps that word. When the word is
            // missing, or the path starts with it (index 0), "\Badging\" is appended to the whole
            // startup path.
            if (index > 0)
                workPath = workPath.Substring(0, (index + 9)) + "\\Badging\\";
            else
                workPath = workPath + "\\Badging\\";

            // The derived workPath is only a fallback; a value already stored under
            // ImportExportPath wins.
            _importExportPath = m_infoFile.ReadString(section, "ImportExportPath", workPath); 
            m_usePreview = Convert.ToBoolean(m_infoFile.ReadInt(section, "EnableLayoutPreview", 0));
            m_batch = m_infoFile.ReadInt(section, "BatchPrinter", 0);
            m_usePortrait = Convert.ToBoolean(m_infoFile.ReadInt(section, "Portrait", 0));
            m_useFingerPrint = Convert.ToBoolean(m_infoFile.ReadInt(section, "FingerPrint", 0));
            m_useSignature = Convert.ToBoolean(m_infoFile.ReadInt(section, "Signature", 0));
            m_useSmartCard = Convert.ToBoolean(m_infoFile.ReadInt(section, "SmartCard", 0));
            m_useDirTree = Convert.ToBoolean(m_infoFile.ReadInt(section, "DirTree", 0));
            m_queDirectory = m_infoFile.ReadString(section, "QueueDir", "");
            m_useSheet = Convert.ToBoolean(m_infoFile.ReadInt(section, "SheetPrinter", 0));
            m_bShowSplash = Convert.ToBoolean(m_infoFile.ReadInt(section, "ShowDesignerSplash", 1));
        }

        /// <summary>
        /// Loads the printer group; the offsets and BitmapDPI fall back to 0 and SelectedPrinter to
        /// an empty string.
        /// </summary>
        public void ReadPrinter()
        {
            // textAsGraphics is set to false on every call rather than loaded from TextAsGraphics,
            // so a stored 1 never reaches the property through this method.
            m_textAsGraphics = false;
            m_colOffset = m_infoFile.ReadInt(section, "ColOffset", 0);
            m_rowOffset = m_infoFile.ReadInt(section, "RowOffset", 0);
            m_dpi = m_infoFile.ReadInt(section, "BitmapDPI", 0);
            m_selectedPrinter = m_infoFile.ReadString("Server", "SelectedPrinter", "");
            // Keeps only the text before the first comma, so "PrinterA,extra" becomes "PrinterA".
            // A comma at index 0, or no comma, leaves the string whole.
            int index = m_selectedPrinter.IndexOf(",");
            if (index > 0)
                m_selectedPrinter = m_selectedPrinter.Substring(0, index);
            m_printerSmartCard = Convert.ToBoolean(m_infoFile.ReadInt(section, "PrinterSmartCard", 0));
        }

        /// <summary>
        /// Loads the batch printer group the same way as ReadPrinter, from the "2"-suffixed keys
        /// and BatchSmartCard.
        /// </summary>
        public void ReadBatchPrinter()
        {
            m_textAsGraphics2 = false;
            m_colOffset2 = m_infoFile.ReadInt(section, "ColOffset2", 0);
            m_rowOffset2 = m_infoFile.ReadInt(section, "RowOffset2", 0);
            m_dpi2 = m_infoFile.ReadInt(section, "BitmapDPI2", 0);
            m_selectedPrinter2 = m_infoFile.ReadString("Server", "SelectedPrinter2", "");
            int index = m_selectedPrinter2.IndexOf(",");
            if (index > 0)
                m_selectedPrinter2 = m_selectedPrinter2.Substring(0, index);
            m_batchSmartCard = Convert.ToBoolean(m_infoFile.ReadInt(section, "BatchSmartCard", 0));
        }

        /// <summary>
        /// Returns the stored SelectedPrinter2 as is, without the comma cut that ReadBatchPrinter
        /// applies, and leaves m_selectedPrinter2 untouched.
        /// </summary>
        public string ReadSelected2()
        {
            return m_infoFile.ReadString("Server", "SelectedPrinter2", "");
        }

        /// <summary>
        /// Loads the mag stripe group. MagDevice falls back to "Other", each prefix and suffix to
        /// an empty string, and WriteMagStripeDirect to false.
        /// </summary>
        public void ReadMag()
        {
            m_magDevice = m_infoFile.ReadString(section, "MagDevice", "Other");
            m_magPref1 = m_infoFile.ReadString(section, "MagPrefixTk1", "");
            m_magPref2 = m_infoFile.ReadString(section, "MagPrefixTk2", "");
            m_magPref3 = m_infoFile.ReadString(section, "MagPrefixTk3", "");
            m_magSuf1 = m_infoFile.ReadString(section, "MagSuffixTk1", "");
            m_magSuf2 = m_infoFile.ReadString(section, "MagSuffixTk2", "");
            m_magSuf3 = m_infoFile.ReadString(section, "MagSuffixTk3", "");
            m_writemagstripedirect = Convert.ToBoolean(m_infoFile.ReadInt(section, "WriteMagStripeDirect", 0));
        }

        /// <summary>
        /// Reads QueueDir straight from the file, so the result can differ from queDirectory if
        /// that property was set but Write has not run yet.
        /// </summary>
        public string ReadQueDir()
        {
            return m_infoFile.ReadString(section, "QueueDir", "");
        }

        #region Properties

        /// <summary>
        /// These properties only get or set the fields; nothing reaches the file until a Write
        /// method runs.
        /// </summary>
        public string directory
        {
            get { return m_directory; }
            set { m_directory = value; }
        }

        public string importExportPath
        {
            get { return _importExportPath; }
            set { _importExportPath = value; }
        }

        public int batch
        {
            get { return m_batch; }
            set { m_batch = value; }
        }

        public bool usePreview
        {
            get { return m_usePreview; }
            set { m_usePreview = value; }
        }

        public bool usePortrait
        {
            get { return m_usePortrait; }
            set { m_usePortrait = value; }
        }

        public bool useFingerPrint
        {
            get { return m_useFingerPrint; }
            set { m_useFingerPrint = value; }
        }

        public bool useSignature
        {
            get { return m_useSignature; }
            set { m_useSignature = value; }
        }

        public bool useSmartCard
        {
            get { return m_useSmartCard; }
            set { m_useSmartCard = value; }
        }

        public bool useDirTree
        {
            get { return m_useDirTree; }
            set { m_useDirTree = value; }
        }

        public string queDirectory
        {
            get { return m_queDirectory; }
            set { m_queDirectory = value; }
        }

        public bool useSheet
        {
            get { return m_useSheet; }
            set { m_useSheet = value; }
        }

        public bool bShowSplash
        {
            get { return m_bShowSplash; }
            set { m_bShowSplash = value; }
        }

        public string magDevice
        {
            get { return m_magDevice; }
            set { m_magDevice = value; }
        }

        public string magPrefix1
        {
            get { return m_magPref1; }
            set { m_magPref1 = value; }
        }

        public string magPrefix2
        {
            get { return m_magPref2; }
            set { m_magPref2 = value; }
        }

        public string magPrefix3
        {
            get { return m_magPref3; }
            set { m_magPref3 = value; }
        }

        public string magSuffix1
        {
            get { return m_magSuf1; }
            set { m_magSuf1 = value; }
        }

        public string magSuffix2
        {
            get { return m_magSuf2; }
            set { m_magSuf2 = value; }
        }

        public string magSuffix3
        {
            get { return m_magSuf3; }
            set { m_magSuf3 = value; }
        }

        public bool textAsGraphics
        {
            get { return m_textAsGraphics; }
            set { m_textAsGraphics = value; }
        }

        public bool textAsGraphics2
        {
            get { return m_textAsGraphics2; }
            set { m_textAsGraphics2 = value; }
        }


        public int colOffset
        {
            get { return m_colOffset; }
            set { m_colOffset = value; }
        }

        public int colOffset2
        {
            get { return m_colOffset2; }
            set { m_colOffset2 = value; }
        }

        public int rowOffset
        {
            get { return m_rowOffset; }
            set { m_rowOffset = value; }
        }

        public int rowOffset2
        {
            get { return m_rowOffset2; }
            set { m_rowOffset2 = value; }
        }

        public int dpi
        {
            get { return m_dpi; }
            set { m_dpi = value; }
        }

        public int dpi2
        {
            get { return m_dpi2; }
            set { m_dpi2 = value; }
        }

        public string selectedPrinter
        {
            get { return m_selectedPrinter; }
            set { m_selectedPrinter = value; }
        }

        public string selectedPrinter2
        {
            get { return m_selectedPrinter2; }
            set { m_selectedPrinter2 = value; }
        }

        public bool printerSmartCard
        {
            get { return m_printerSmartCard; }
            set { m_printerSmartCard = value; }
        }

        public bool batchSmartCard
        {
            get { return m_batchSmartCard; }
            set { m_batchSmartCard = value; }
        }
        public bool writeMagStripeDirect
        {
            get { return m_writemagstripedirect; }
            set { m_writemagstripedirect = value; }
        }

        #endregion
    }

    /// <summary>
    /// Holds IndividualLabel objects whose six size fields carry values 100 times those in the
    /// records. Each record is one string of eleven '|'-separated fields: description, category, a
    /// Y/N flag, height, width, left margin, top margin, horizontal pitch, vertical pitch, columns
    /// and rows. LoadLabels skips any record flagged N, and that is how DeleteLabel hides a label.
    /// </summary>
    public class SheetLabels
    {
        private const string SECTION_LABEL = "Label";
        /// <summary>
        /// The section that AddLabel, UpdateLabel, DeleteLabel and GetNewLabelName use; its keys
        /// are label names such as "Label003".
        /// </summary>
        private const string AVAERY_INI_SECTION = "Avery";

        private IniFile m_infoFile;
        /// <summary>
        /// This list is public and shared with callers. DeleteLabel removes by position, so the
        /// list's order must match whatever indexes callers hold.
        /// </summary>
        public ArrayList m_AllLabels = new ArrayList(); 


        public SheetLabels(string filePath)
        {
            m_infoFile = new IniFile(filePath, filePath);
        }

        /// <summary>
        /// Rebuilds m_AllLabels from the server, not from the INI file. It fetches every
        /// InternalSystemVariables row whose VariableType is "SheetLabelBadgeInfo" and turns each
        /// non-empty StringValue flagged Y into an IndividualLabel. It returns true whether or not
        /// any row is found; a null collection leaves the list empty, because the list was cleared
        /// first.
        /// </summary>
        public bool LoadLabels()
        {
            string strTemp;
            strTemp = "";
            
            if (m_AllLabels.Count > 0)
                m_AllLabels.Clear();

            string strCount = "";

            ApplicationServerClient appServerClient = ApplicationServerClient.Instance;

            string whereClause = "VariableType = ?";
            object[] searchParameters = { "SheetLabelBadgeInfo" };

            IDataServiceCollection myCollection = null;
            // In a multi-server setup the lookup runs inside a ContextActivator for
            // IRouterSwitchContext created with null, which is disposed when the using block ends
            // right after the query. Otherwise the same query runs directly.
            if (appServerClient.IsMultiServerEnvironmentAuthorized)
            {
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    myCollection = ClientServerConnection.Instance.FindCollection(typeof(InternalSystemVariables), whereClause, searchParameters) as IDataServiceCollection;
                }
            }
            else
            {
                myCollection = ClientServerConnection.Instance.FindCollection(typeof(InternalSystemVariables), whereClause, searchParameters) as IDataServiceCollection;
            }

            if (myCollection != null)
            {
                int labelNumber;
                labelNumber = 1;
                foreach (InternalSystemVariables myInternalSystemVariables in myCollection)
                {

                    strCount = labelNumber.ToString();
                    if (strCount.Length == 1)
                        strCount = "00" + labelNumber.ToString();
                    else if (strCount.Length == 2)
                        strCount = "0" + labelNumber.ToString();
                    else
                        strCount = labelNumber.ToString();

                    strTemp = myInternalSystemVariables.StringValue;

                    if (strTemp != "")
                    {
                        // A non-empty value needs at least eleven fields, or GetValue throws
                        // IndexOutOfRangeException. The third field must be exactly "Y", so rows
                        // holding "y" or "N" are dropped.
                        System.Array aryResults = strTemp.Split('|');
                        if (aryResults.GetValue(2).ToString() == "Y")
                        {
                            IndividualLabel oneLabel = new IndividualLabel();
                            // Both name fields take the variable's Name, so UpdateLabel and
                            // DeleteLabel later write under that name as the Avery key.
                            oneLabel.strSectionName = myInternalSystemVariables.Name;
                            oneLabel.strName = myInternalSystemVariables.Name;
                            oneLabel.strDescription = aryResults.GetValue(0).ToString();
                            oneLabel.strCategory = aryResults.GetValue(1).ToString();
                            oneLabel.strHeight = aryResults.GetValue(3).ToString();
                            oneLabel.strWidth = aryResults.GetValue(4).ToString();
                            oneLabel.strLeftmargin = aryResults.GetValue(5).ToString();
                            oneLabel.strTopmargin = aryResults.GetValue(6).ToString();
                            oneLabel.strHorzPitch = aryResults.GetValue(7).ToString();
                            oneLabel.strVertPitch = aryResults.GetValue(8).ToString();
                            oneLabel.strColumns = aryResults.GetValue(9).ToString();
                            oneLabel.strRows = aryResults.GetValue(10).ToString();
                            // Sizes arrive as plain numbers and are scaled up by 100, so a height
                            // of "2.13" becomes "213".
                            oneLabel.ConvertToHundredTimesInch();
                            m_AllLabels.Add(oneLabel);
                            labelNumber++;
                        }
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// Swaps commas for dots, drops the last two characters, and round-trips the rest through
        /// decimal. With '.' as the current culture's decimal separator, "2,2500" gives "2.2500",
        /// then "2.25", then "2.25". Input shorter than two characters makes Substring throw, and
        /// text that is not a number after the cut makes Convert.ToDecimal throw.
        /// </summary>
        public string ConvertValToDigit(string strVal)
        {
            string strTemp = "";
            strTemp = strVal;
            strTemp = strTemp.Replace(',', '.');
            strTemp = strTemp.Substring(0, strTemp.Length - 2);
            strTemp = Convert.ToString(Convert.ToDecimal(strTemp));
            return strTemp;
        }

        /// <summary>
        /// The order of steps matters. Sizes are divided by 100 for the record, and a free Label
        /// key is chosen before the label joins the list, because GetNewLabelName starts counting
        /// at the list size. The record is written with flag Y, and only then are the sizes
        /// multiplied back, so the object in m_AllLabels again holds 100-times values. The record
        /// goes only to the INI file, not to the server rows that LoadLabels reads.
        /// </summary>
        public void AddLabel(IndividualLabel newLabel)
        {

            newLabel.ConvertToInch();
            string strTemp = "";
            string strLabelName = "";
            strLabelName = GetNewLabelName();
            newLabel.strSectionName = strLabelName;
            strTemp = newLabel.strDescription + "|" + newLabel.strCategory + "|Y|" + newLabel.strHeight + "|" +
                newLabel.strWidth + "|" + newLabel.strLeftmargin + "|" + newLabel.strTopmargin + "|" + newLabel.strHorzPitch + "|" +
                newLabel.strVertPitch + "|" + newLabel.strColumns + "|" + newLabel.strRows;
            m_infoFile.WriteString(AVAERY_INI_SECTION, strLabelName, strTemp);

            m_AllLabels.Add(newLabel);
            newLabel.ConvertToHundredTimesInch();
        }

        /// <summary>
        /// Rewrites the record under the label's existing strSectionName with flag Y and leaves
        /// m_AllLabels alone, since the label object is changed in place. A size of "150" is
        /// written as "1.5" and is "150" again in the object afterwards.
        /// </summary>
        public void UpdateLabel(IndividualLabel newLabel)
        {

            newLabel.ConvertToInch();
            string strTemp = "";
            strTemp = newLabel.strDescription + "|" + newLabel.strCategory + "|Y|" + newLabel.strHeight + "|" +
                newLabel.strWidth + "|" + newLabel.strLeftmargin + "|" + newLabel.strTopmargin + "|" + newLabel.strHorzPitch + "|" +
                newLabel.strVertPitch + "|" + newLabel.strColumns + "|" + newLabel.strRows;

            m_infoFile.WriteString(AVAERY_INI_SECTION, newLabel.strSectionName, strTemp);
            newLabel.ConvertToHundredTimesInch();
       }

        /// <summary>
        /// Keeps the key but rewrites its record with flag N, then removes the list entry at index.
        /// The index is not checked against newLabel, so the caller must pass the label's own
        /// position or a different entry is dropped. An index out of range throws only after the
        /// record has already been written.
        /// </summary>
        public void DeleteLabel(IndividualLabel newLabel, int index)
        {
            newLabel.ConvertToInch();
            string strTemp = "";
            strTemp = newLabel.strDescription + "|" + newLabel.strCategory + "|N|" + newLabel.strHeight + "|" +
                newLabel.strWidth + "|" + newLabel.strLeftmargin + "|" + newLabel.strTopmargin + "|" + newLabel.strHorzPitch + "|" +
                newLabel.strVertPitch + "|" + newLabel.strColumns + "|" + newLabel.strRows;

            m_infoFile.WriteString(AVAERY_INI_SECTION, newLabel.strSectionName, strTemp);
            newLabel.ConvertToHundredTimesInch();
            m_AllLabels.RemoveAt(index);
        }

        /// <summary>
        /// Looks for the first Avery key, "Label" plus a number, whose ReadString result with an
        /// empty fallback is empty, starting from the list size and counting up. Numbers below 100
        /// are zero-padded to three digits: with 3 labels it tries "Label003", and if that key
        /// holds a record it tries "Label004". From 1000 on the number is used unpadded, as in
        /// "Label1000".
        /// </summary>
        public string GetNewLabelName()   
        {
            string strTemp = "";
            string strLabelName = "";
            bool FOUND_ONE = true;
            int labelNumber;

            labelNumber = m_AllLabels.Count;
            while (FOUND_ONE)
            {
                strTemp = labelNumber.ToString();
                if (strTemp.Length == 1)
                    strTemp = "00" + labelNumber.ToString();
                else if (strTemp.Length == 2)
                    strTemp = "0" + labelNumber.ToString();
                else
                    strTemp = labelNumber.ToString();
                
                strLabelName = SECTION_LABEL + strTemp;

                strTemp = m_infoFile.ReadString(AVAERY_INI_SECTION, strLabelName, "");
                if (strTemp == "")
                    return strLabelName;
                ++labelNumber;
           }
            return "";
            
        }
    }

    /// <summary>
    /// Holds one sheet label as strings. The two Convert methods scale the six size fields (height,
    /// width, both margins and both pitches), but never columns or rows. Each field is public and
    /// is also wrapped by a property with the same name minus the m_ prefix.
    /// </summary>
    public class IndividualLabel
    {
        public string m_strSectionName = "";
        public string m_strName = "";
        public string m_strDescription = "";
        public string m_strCategory = "";
        public string m_strHeight = "";
        public string m_strWidth = "";
        public string m_strLeftmargin = "";
        public string m_strTopmargin = "";
        public string m_strHorzPitch = "";
        public string m_strVertPitch = "";
        public string m_strColumns = "";
        public string m_strRows = "";


        public void ConvertToInch()
        {
            string strTemp = "";
            strTemp = Convert.ToString(Convert.ToDouble(this.strHorzPitch) / 100);
            this.strHorzPitch = strTemp;
            strTemp = Convert.ToString(Convert.ToDouble(this.strVertPitch) / 100);
            this.strVertPitch = strTemp;
            strTemp = Convert.ToString(Convert.ToDouble(this.strWidth) / 100);
            this.strWidth = strTemp;
            strTemp = Convert.ToString(Convert.ToDouble(this.strHeight) / 100);
            this.strHeight = strTemp;
            strTemp = Convert.ToString(Convert.ToDouble(this.strLeftmargin) / 100);
            this.strLeftmargin = strTemp;
            strTemp = Convert.ToString(Convert.ToDouble(this.strTopmargin) / 100);
            this.strTopmargin = strTemp;
        }

        /// <summary>
        /// Multiplies each size by 100 and rounds it to an int in place, undoing ConvertToInch:
        /// "2.13" becomes "213". Convert.ToInt32 rounds halves to even, so "2.125" becomes "212",
        /// and any fraction finer than a hundredth is lost.
        /// </summary>
        public void ConvertToHundredTimesInch()
        {
            string strTemp = "";
            strTemp = Convert.ToString(Convert.ToInt32(Convert.ToDouble(this.strHorzPitch) * 100));
            this.strHorzPitch = strTemp;
            strTemp = Convert.ToString(Convert.ToInt32(Convert.ToDouble(this.strVertPitch) * 100));
            this.strVertPitch = strTemp;
            strTemp = Convert.ToString(Convert.ToInt32(Convert.ToDouble(this.strWidth) * 100));
            this.strWidth = strTemp;
            strTemp = Convert.ToString(Convert.ToInt32(Convert.ToDouble(this.strHeight) * 100));
            this.strHeight = strTemp;
            strTemp = Convert.ToString(Convert.ToInt32(Convert.ToDouble(this.strLeftmargin) * 100));
            this.strLeftmargin = strTemp;
            strTemp = Convert.ToString(Convert.ToInt32(Convert.ToDouble(this.strTopmargin) * 100));
            this.strTopmargin = strTemp;
        }

        #region Properties
        public string strSectionName
        {
            get { return m_strSectionName; }
            set { m_strSectionName = value; }
        }
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public string strDescription
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }

        public string strCategory
        {
            get { return m_strCategory; }
            set { m_strCategory = value; }
        }

        public string strHorzPitch
        {
            get { return m_strHorzPitch; }
            set { m_strHorzPitch = value; }
        }

        public string strVertPitch
        {
            get { return m_strVertPitch; }
            set { m_strVertPitch = value; }
        }

        public string strWidth
        {
            get { return m_strWidth; }
            set { m_strWidth = value; }
        }

        public string strHeight
        {
            get { return m_strHeight; }
            set { m_strHeight = value; }
        }

        public string strLeftmargin
        {
            get { return m_strLeftmargin; }
            set { m_strLeftmargin = value; }
        }

        public string strTopmargin
        {
            get { return m_strTopmargin; }
            set { m_strTopmargin = value; }
        }

        public string strColumns
        {
            get { return m_strColumns; }
            set { m_strColumns = value; }
        }

        public string strRows
        {
            get { return m_strRows; }
            set { m_strRows = value; }
        }

        #endregion
    }

    /// <summary>
    /// Stores the grid of badges on a sheet in the "SheetLayout" section: the column and row
    /// counts, badge size, the first badge's position, horizontal and vertical spacing, a layout
    /// name and the fill order.
    /// </summary>
    public class SheetLayoutInfo
    {
        private IniFile m_infoFile;

        private int m_badgeColumns;
        private int m_badgeRows;
        private int m_badgeWidth;
        private int m_badgeHeight;
        private int m_horizSpacing;
        private int m_vertSpacing;
        private int m_firstX;
        private int m_firstY;
        private string m_sheetName;
        /// <summary>
        /// True when badges are ordered by columns. It is stored inverted as OrderByRows, so Write
        /// and Read each negate it.
        /// </summary>
        private bool m_colOrder;

        private string section = "SheetLayout";

        public SheetLayoutInfo()
        {
            CCUREIDFilePaths filePath = new CCUREIDFilePaths();
            m_infoFile = new IniFile(filePath.idInfoFile);
        }

        public SheetLayoutInfo(string filePath)
        {
            m_infoFile = new IniFile(filePath);
        }

        /// <summary>
        /// Writes every layout key; OrderByRows gets 1 when colOrder is false and 0 when it is
        /// true.
        /// </summary>
        public void Write()
        {
            m_infoFile.WriteInt(section, "BadgeColumns", m_badgeColumns);
            m_infoFile.WriteInt(section, "BadgeRows", m_badgeRows);
            m_infoFile.WriteString(section, "SheetLayoutName", m_sheetName);
            m_infoFile.WriteInt(section, "BadgeWidth", m_badgeWidth);
            m_infoFile.WriteInt(section, "BadgeHeight", m_badgeHeight);
            m_infoFile.WriteInt(section, "FirstX", m_firstX);
            m_infoFile.WriteInt(section, "FirstY", m_firstY);
            m_infoFile.WriteInt(section, "HorizSpacing", m_horizSpacing);
            m_infoFile.WriteInt(section, "VertSpacing", m_vertSpacing);
            m_infoFile.WriteInt(section, "OrderByRows", Convert.ToInt16(!m_colOrder));
        }

        /// <summary>
        /// Loads the layout. Missing keys give a 1 by 1 grid, a 211 by 337 badge at 0,0, and
        /// spacings of 221 and 347, which are 10 more than the default width and height. A missing
        /// OrderByRows reads as 0, so colOrder defaults to true.
        /// </summary>
        public void Read()
        {
            m_badgeColumns = m_infoFile.ReadInt(section, "BadgeColumns", 1);
            m_badgeRows = m_infoFile.ReadInt(section, "BadgeRows", 1);
            m_sheetName = m_infoFile.ReadString(section, "SheetLayoutName", "");
            m_badgeWidth = m_infoFile.ReadInt(section, "BadgeWidth", 211);
            m_badgeHeight = m_infoFile.ReadInt(section, "BadgeHeight", 337);
            m_firstX = m_infoFile.ReadInt(section, "FirstX", 0);
            m_firstY = m_infoFile.ReadInt(section, "FirstY", 0);
            m_horizSpacing = m_infoFile.ReadInt(section, "HorizSpacing", 221);
            m_vertSpacing = m_infoFile.ReadInt(section, "VertSpacing", 347);
            // The literal "SheetLayout" equals section, so this key comes from the same section as
            // the rest.
            m_colOrder = Convert.ToBoolean(m_infoFile.ReadInt("SheetLayout", "OrderByRows", 0));
            m_colOrder = !m_colOrder;
        }

        #region Properties

        public int badgeColumns
        {
            get { return m_badgeColumns; }
            set { m_badgeColumns = value; }
        }

        public int badgeRows
        {
            get { return m_badgeRows; }
            set { m_badgeRows = value; }
        }

        public string sheetName
        {
            get { return m_sheetName; }
            set { m_sheetName = value; }
        }

        public bool colOrder
        {
            get { return m_colOrder; }
            set { m_colOrder = value; }
        }

        public int badgeWidth
        {
            get { return m_badgeWidth; }
            set { m_badgeWidth = value; }
        }

        public int badgeHeight
        {
            get { return m_badgeHeight; }
            set { m_badgeHeight = value; }
        }

        public int firstX
        {
            get { return m_firstX; }
            set { m_firstX = value; }
        }

        public int firstY
        {
            get { return m_firstY; }
            set { m_firstY = value; }
        }

        public int horizSpacing
        {
            get { return m_horizSpacing; }
            set { m_horizSpacing = value; }
        }

        public int vertSpacing
        {
            get { return m_vertSpacing; }
            set { m_vertSpacing = value; }
        }

        #endregion
    }

    /// <summary>
    /// Stores the signature settings in one section per type string, named "Signature" or
    /// "Signature_" plus the type. Width and height are members inherited from InfoFile, not fields
    /// of this class.
    /// </summary>
    public class SignatureInfo : InfoFile
    {
        private int m_weight;
        private int m_port;
        private string m_tabletType;

        private string m_section = "Signature";
        public SignatureInfo()
            : base()
        {
        }

        public SignatureInfo(string filePath)
            : base(filePath)
        {
        }

        /// <summary>
        /// Builds the section name from type: "" gives "Signature" and "Pad" gives "Signature_Pad".
        /// Null also differs from "", and it gives "Signature_" because concatenating null adds
        /// nothing. Then writes Thickness, Width, Height, TabletType and ComPort.
        /// </summary>
        public void Write(string type)
        {
            string sectionName = m_section;

            if (type != "")
                sectionName = m_section + "_" + type;

            m_infoFile.WriteInt(sectionName, "Thickness", m_weight);
            m_infoFile.WriteInt(sectionName, "Width", width);
            m_infoFile.WriteInt(sectionName, "Height", height);
            m_infoFile.WriteString(sectionName, "TabletType", m_tabletType);
            m_infoFile.WriteInt(sectionName, "ComPort", m_port);
        }

        /// <summary>
        /// Uses the same section-name rule as Write, so a section must be read with the same type
        /// string it was written with. The fallbacks are thickness 3, width 375, height 300, an
        /// empty tablet type and port 1.
        /// </summary>
        public void Read(string type)
        {
            string sectionName = m_section;
            if (type != "")
                sectionName = m_section + "_" + type;

            m_weight = m_infoFile.ReadInt(sectionName, "Thickness", 3);
            width = m_infoFile.ReadInt(sectionName, "Width", 375);
            height = m_infoFile.ReadInt(sectionName, "Height", 300);
            m_tabletType = m_infoFile.ReadString(sectionName, "TabletType", "");
            m_port = m_infoFile.ReadInt(sectionName, "ComPort", 1);
        }

        #region Properties

        public int weight
        {
            get { return m_weight; }
            set { m_weight = value; }
        }

        public int port
        {
            get { return m_port; }
            set { m_port = value; }
        }

        public string tabletType
        {
            get { return m_tabletType; }
            set { m_tabletType = value; }
        }
        

        #endregion Properties
    }

    /// <summary>
    /// Stores one device's settings per section, chosen by DeviceTypes, along with a numbered list
    /// of names saved as Count, Name0, Name1 and so on. The fields hold one device at a time, and
    /// each Read overwrites them.
    /// </summary>
    public class SmartCardInfo : InfoFile
    {
        /// <summary>
        /// Only Wedge, Printer and Batch, with values 0 to 2, index _section in Write and Read. Any
        /// later member indexes past the three-entry array and throws IndexOutOfRangeException.
        /// </summary>
        public enum DeviceTypes
        {
            Wedge,
            Printer,
            Batch,
            // The encoder models the smart card library's devices tell apart by their type; they
            // name no settings section.
            Writer,
            RFID,
            Encode,
            SMARTCARD_DTC400,
            FargoDTC500,
            ProxPCSCDevice,
            MAGICARD_DUALSIDE,
            BadgerPlus,
            BadgerPlusThermal
        };

        /// <summary>
        /// Format flags of a smart card template's attributes: LongCSN_81 reads the card serial
        /// number in its long form.
        /// </summary>
        [Flags]
        public enum FormatAttributes
        {
            None = 0,
            LongCSN_81 = 0x8
        }

        private int _count;
        /// <summary>
        /// Must stay in DeviceTypes order, because the enum value is the array index.
        /// </summary>
        private string[] _section = { "Smartcard_Wedge", "Smartcard_Printer", "Smartcard_Batch" };
        private string _port = "";
        private string _device = "";
        private string _baud = "";
        private string _prompt = "";
        private string _printer = "";
        /// <summary>
        /// The live list exposed by Names. Read clears it in place, so a list a caller handed to
        /// the setter is emptied too.
        /// </summary>
        private List<string> _names = new List<string>();

        public SmartCardInfo()
            : base()
        {
        }

        public SmartCardInfo(string filePath)
            : base(filePath)
        {
        }

        /// <summary>
        /// Writes Count as held, before clamping it to the list size, so the file can record more
        /// names than are written. With Count 3 and two names, Count=3, Name0 and Name1 are
        /// written, and _count becomes 2. Read copes with this by stopping at the first empty name.
        /// </summary>
        public void Write(DeviceTypes type)
        {
            string name;
            int index = (int)type;
            m_infoFile.WriteString(_section[index], "Port", _port);
            m_infoFile.WriteString(_section[index], "Device", _device);
            m_infoFile.WriteString(_section[index], "Baud", _baud);
            m_infoFile.WriteString(_section[index], "Printer", _printer);
            m_infoFile.WriteString(_section[index], "Prompt", _prompt);
            m_infoFile.WriteInt(_section[index], "Count", _count);
            if (_count > _names.Count)
                _count = _names.Count;
            for (int i=0; i < _count; i++)
            {
                name = "Name" + i.ToString();
                m_infoFile.WriteString(_section[index], name, _names[i]);        
            }
        }

        /// <summary>
        /// Loads the section for type. The fallbacks are empty Port, Device and Printer, Baud
        /// "57600", Prompt "N" and Count 0. Names are read from Name0 upward until Count is reached
        /// or a name reads empty, and _count is then set to the number actually found. So Count 3
        /// with only Name0 and Name1 stored gives two names and a count of 2.
        /// </summary>
        public void Read(DeviceTypes type)
        {
            int index = (int)type;
            string name;
            string value;
            int count2 = 0;
            _port = m_infoFile.ReadString(_section[index], "Port", "");
            _device = m_infoFile.ReadString(_section[index], "Device", "");
            _baud = m_infoFile.ReadString(_section[index], "Baud", "57600");
            _printer = m_infoFile.ReadString(_section[index], "Printer", "");
            _prompt = m_infoFile.ReadString(_section[index], "Prompt", "N");
            _count = m_infoFile.ReadInt(_section[index], "Count", 0);
            _names.Clear();
            for (int i=0; i < _count; i++)
            {
                name = "Name" + i.ToString();
                value = m_infoFile.ReadString(_section[index], name, "");
                if (value == "")
                    break;
                // Names replace any held from an earlier read.
                _names.Add(value);
                count2++;
            }
            _count = count2;
        }

        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public string Device
        {
            get { return _device; }
            set { _device = value; }
        }

        public string Printer
        {
            get { return _printer; }
            set { _printer = value; }
        }

        public string Baud
        {
            get { return _baud; }
            set { _baud = value; }
        }

        public string Prompt 
        { 
            get { return _prompt; }
            set { _prompt = value; }
        }

        /// <summary>
        /// Can be set above Names.Count; Write then clamps it before writing the names.
        /// </summary>
        public int Count 
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Returns the held list itself, not a copy, so edits made through it are what Write
        /// stores.
        /// </summary>
        public List<string> Names 
        {
            get { return _names; }
            set { _names = value; }
        }
     }
}
