/*
 * Keeps one badge design in memory and moves it between disk, screen and editing. The layout in
 * _badgeData holds the badge-wide settings and the object entries, while two lists hold the
 * BadgeObject instances for the front and rear sides. Load must run after the constructor and
 * before AddObject, DeleteObject or Save, because it creates _fileData and both side lists. It
 * reads the layout either through the import/export layout class or, in 9000 mode without an
 * import, through the badge data class, then upgrades old versions and resolves the background
 * image paths. In 9000 mode, field names and bracketed names inside expressions are mapped between
 * two parallel name tables, forward on load and backward on save, and Save rebuilds an
 * import/export layout from _badgeData, copying images beside the target when exporting.
 * DrawBackground paints one side's image or gradient and then its border, and the path helpers
 * search folders and a fixed extension list for image files.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using CCUREIDBadgeData;
using IniFileLib;
using CCUREIDImportExportFile;
using FileData = IniFileLib.FileData;
using IniFile = IniFileLib.IniFile;

namespace CCUREIDBadge
{
	/// <summary>
	/// Most public properties below read and write _badgeData directly, so they show whichever
	/// layout Load left in that field; CreateObject hands this instance to every object it builds.
	/// </summary>
	public class BadgeHeader
	{
		/// <summary>
		/// badge portrait size width in inches
		/// </summary>
		public const float BADGE_PORT_DEF_INCHES_WIDTH = 2.125f;
		/// <summary>
		/// badge portrait size height in inches
		/// </summary>
		public const float BADGE_PORT_DEF_INCHES_HEIGHT = 3.375f;
		/// <summary>
		/// badge landscape size width in inches
		/// </summary>
		public const float BADGE_LAND_DEF_INCHES_WIDTH = 3.375f;
		/// <summary>
		/// badge landscape size height in inches
		/// </summary>
		public const float BADGE_LAND_DEF_INCHES_HEIGHT = 2.125f;
		/// <summary>
		/// badge portrait size width in centimeters
		/// </summary>
		public const float BADGE_PORT_DEF_METRIC_WIDTH = 5.397f;
		/// <summary>
		/// badge portrait size height in centimeters
		/// </summary>
		public const float BADGE_PORT_DEF_METRIC_HEIGHT = 8.572f;
		/// <summary>
		/// badge landscape size width in centimeters
		/// </summary>
		public const float BADGE_LAND_DEF_METRIC_WIDTH = 8.572f;
		/// <summary>
		/// badge landscape size height in centimeters
		/// </summary>
		public const float BADGE_LAND_DEF_METRIC_HEIGHT = 5.397f;
		/// <summary>
		/// badge portrait (and landscape) maximum size in inches
		/// </summary>
		public const float BADGE_PORT_MAX_INCHES_WIDTH = 11.0f;
		/// <summary>
		/// badge portrait (and landscape) maximum size in inches
		/// </summary>
		public const float BADGE_PORT_MAX_INCHES_HEIGHT = 11.0f;
		/// <summary>
		/// badge portrait (and landscape) maximum size in inches
		/// </summary>
		public const float BADGE_LAND_MAX_INCHES_WIDTH = 11.0f;
		/// <summary>
		/// badge portrait (and landscape) maximum size in inches
		/// </summary>
		public const float BADGE_LAND_MAX_INCHES_HEIGHT = 11.0f;
		/// <summary>
		/// badge maximum display size in inches
		/// </summary>
		public const float BADGE_MAX_INCHES_DISPLAY = 4.0f;
		/// <summary>
		/// badge maximum size in inches
		/// </summary>
		public const float BADGE_MAX_INCHES = 11.0f;
		/// <summary>
		/// badge portrait (and landscape) maximum size in centimeters
		/// </summary>
		public const float BADGE_PORT_MAX_METRIC_WIDTH = 27.94f;
		/// <summary>
		/// badge portrait (and landscape) maximum size in centimeters
		/// </summary>
		public const float BADGE_PORT_MAX_METRIC_HEIGHT = 27.94f;
		/// <summary>
		/// badge portrait (and landscape) maximum size in centimeters
		/// </summary>
		public const float BADGE_LAND_MAX_METRIC_WIDTH = 27.94f;
		/// <summary>
		/// badge portrait (and landscape) maximum size in centimeters
		/// </summary>
		public const float BADGE_LAND_MAX_METRIC_HEIGHT = 27.94f;
		/// <summary>
		/// badge maximum display size in centimeters
		/// </summary>
		public const float BADGE_MAX_METRIC_DISPLAY = 10.16f;
		/// <summary>
		/// badge maximum size in centimeters
		/// </summary>
		public const float BADGE_MAX_METRIC = 27.94f;
		/// <summary>
		/// min width of badge in inches, used for card data entry to check for too small a badge
		/// </summary>
		public const float BADGE_MIN_INCHES_WIDTH = 0.5f;
		/// <summary>
		/// min height of badge in inches
		/// </summary>
		public const float BADGE_MIN_INCHES_HEIGHT = 0.5f;
		/// <summary>
		/// min width of badge is metric, used for card data entry to check for too small a badge
		/// </summary>
		public const float BADGE_MIN_METRIC_WIDTH = 1.27f;
		/// <summary>
		/// min height of badge in centimeters
		/// </summary>
		public const float BADGE_MIN_METRIC_HEIGHT = 1.27f;
		/// <summary>
		/// magnetic stripe distance from the edge of card in inches
		/// </summary>
		public const float MAGSTRIPE_EDGE_INCHES = 0.1875f;
		/// <summary>
		/// magnetic stripe distance from the left side of card in inches
		/// </summary>
		public const float MAGSTRIPE_LEFT_INCHES = 0.293f;
		/// <summary>
		/// magnetic stripe height in inches
		/// </summary>
		public const float MAGSTRIPE_HEIGHT_INCHES = 0.171875f;
		/// <summary>
		/// magnetic stripe width in inches
		/// </summary>
		public const float MAGSTRIPE_WIDTH_INCHES = 0.171875f;
		/// <summary>
		/// magnetic stripe distance from the edge of card in mm
		/// </summary>
		public const float MAGSTRIPE_EDGE_METRIC = 5.664f;
		/// <summary>
		/// magnetic stripe distance from the left side of card in mm
		/// </summary>
		public const float MAGSTRIPE_LEFT_METRIC = 7.44f;
		/// <summary>
		/// magnetic stripe height in mm
		/// </summary>
		public const float MAGSTRIPE_HEIGHT_METRIC = 6.0f;
		/// <summary>
		/// magnetic stripe width in mm
		/// </summary>
		public const float MAGSTRIPE_WIDTH_METRIC = 6.0f;
		/// <summary>
		/// default image names
		/// </summary>
		public const string DEFAULT_MISSING_IMAGE = @"\MissingObject.bmp";
		/// <summary>
		/// default image names
		/// </summary>
		public const string DEFAULT_DYNAMIC_IMAGE = @"\Dynamic.bmp";
		/// <summary>
		/// default image names
		/// </summary>
		public const string DEFAULT_PORTRAIT_IMAGE = @"\Portrait.bmp";
		/// <summary>
		/// default image names
		/// </summary>
		public const string DEFAULT_SIGNATURE_IMAGE = @"\Signature.bmp";
        /// <summary>
        /// CCURE ID 9000 sample data file for previewing
        /// </summary>
        public const string CCURE_ID_SAMPLE_DATA = @"\SampleData.dat";
        /// <summary>
        /// CCURE ID 9000 person data file for previewing
        /// </summary>
        public const string CCURE_ID_PERSON_DATA = @"\Person.dat";

        /// <summary>
        /// Passed as the options argument of the error and overwrite dialogs in Load, CopyToStcBck
        /// and CopyBitmap; the value is cast from an integer rather than taken from a named
        /// MessageBoxOptions member.
        /// </summary>
        public const MessageBoxOptions MB_ON_TOP = (MessageBoxOptions)0x1000;

		#region Public Data Structures

		/// <summary>
		/// Groups the same border settings that the per-side Badge*Border* properties hold
		/// separately: style, thickness in each direction, one colour per edge and whether the
		/// border is drawn around the image.
		/// </summary>
		public struct BorderInfo 
		{
			public BorderTypesEnum Type;
			public int Height;
			public int Width;
			public Color ColorBottom;
			public Color ColorLeft;
			public Color ColorRight;
			public Color ColorTop;
            public bool DrawAround;
		}

		/// <summary>
		/// Groups gradient settings for a background; the per-side properties carry the type, blend
		/// colour and blend value separately, with the base colour in Badge*BGColor.
		/// </summary>
		public struct GradientInfo 
		{
			public GradientTypesEnum Type;
			public Color BackColor;
			public Color BlendColor;
			public int BlendValue;
            public int TransparentValue;
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Layout being edited: every Badge* property forwards here, and Load either fills it in
		/// place or, in 9000 mode with Exist or Save, replaces it with a freshly loaded layout.
		/// </summary>
		private CCUREIDBadgeData.BadgeLayout _badgeData;
		/// <summary>
		/// Created by Load from its dataPath and processID; DeleteObject and the Design-mode field
		/// check call it, so both need Load to have run first.
		/// </summary>
		private FileData _fileData;
		/// <summary>
		/// Localised strings for every dialog in the class, looked up by key such as the error
		/// title key used with each failure message.
		/// </summary>
		private ResourceManager _resources;
		/// <summary>
		/// Badge file path; GetStcBckDirs takes its name part up to the first dot to name the Bck
		/// and Stc image folders on the server.
		/// </summary>
		private string _badgePath = "";
		/// <summary>
		/// Server folder read in the constructor; GetStcBckDirs appends Bck\ or Stc\ straight onto
		/// it, while the dynamic image and portrait searches add their own backslash.
		/// </summary>
		private string _badgingServerPath = "";
		/// <summary>
		/// Decides which placeholder GetImageFilePath falls back to: Design, SM_PREVIEW and Sample
		/// each get different defaults, and other modes get an empty path.
		/// </summary>
		private StartupMode _badgeMode = StartupMode.Design;
		/// <summary>
		/// Name the layout gave for the front background before Load resolves it to a full path;
		/// after an import outside 9000 mode it holds the copied file's path.
		/// </summary>
		private string _badgeFrontImageName = "";
		/// <summary>
		/// Cached preview of the front; Load sets it back to null so no preview of the previous
		/// layout remains.
		/// </summary>
		private Bitmap _badgeFrontImageBitmap = null;
		private string _badgeRearImageName = "";
		private Bitmap _badgeRearImageBitmap = null;
		/// <summary>
		/// BadgeObject instances whose Side is "0"; AddObject and DeleteObject keep this list and
		/// _badgeData in step.
		/// </summary>
		private ArrayList _frontBadgeObjects = null;
		/// <summary>
		/// BadgeObject instances on any Side other than "0", including an empty Side.
		/// </summary>
		private ArrayList _rearBadgeObjects = null;
		private int _colOffset;							//	column offset from left of screen
		private int _rowOffset;							//	row offset from top of screen
		private bool _isCcure9000;						//	the configuration file says CCURE 9000 Imported files
        private int _ccure9000BadgeId;                  //  identifies the badge in CCURE 9000
        /// <summary>
        /// Base folder tried for dynamic images instead of _badgingServerPath when in 9000 mode and
        /// importing.
        /// </summary>
        private string _importExportPath = "";
        /// <summary>
        /// From the server settings; when true and a folder is given, CheckImageFilePath searches
        /// the nested folder that BuildDirTreePath derives from the file name instead of the folder
        /// itself.
        /// </summary>
        private bool _useDirTree;
        /// <summary>
        /// Field names on the import/export side, matched by position with _9000DynamicNames:
        /// GetXlatedName finds a name's index in one array and returns the entry at the same index
        /// in the other, so both arrays must keep the same length and order; matching is exact and
        /// case-sensitive.
        /// </summary>
        private string[] _800DynamicNames = new string[]
            {
             "Last_Name",
             "First_Name",
             "M.I.",
             "Card_#",
             "Person_Type",
             "Organizational_Category",
             "Organizational_Id",
             "Org_Association_Category",
             "Personnel_Identifier",
             "Activation",
             "Expiration",
             "Facility_Code",
             "Issue_Code",
             "Agendy_Code",
             "System_Code",
             "Credential_Series",
             "Credential_Issue",
             "Card_int1",
             "Card_int2",
             "Card_int3",
             "Card_int4",
             "MagTrack1",
             "MagTrack2",
             "MagTrak3"
            };
        /// <summary>
        /// Names used in 9000 mode, entry i pairing with entry i of _800DynamicNames; for example
        /// "Card_#" at index 3 maps to "CardNumber" and back.
        /// </summary>
        private string[] _9000DynamicNames = new string[]
            {
                "LastName",
                "FirstName",
                "MiddleName",
                "CardNumber",
                "PersonnnelType",
                "OrganizationalCategory",
                "OrganizationalIdentifier",
                "AssociationCategory",
                "PersonnelIdentifier",
                "ActivationDateTime",
                "ExpirationDateTime",
                "FacilityCode",
                "IssueCode",
                "AgencyCode",
                "SystemCode",
                "CredentialSeries",
                "CredentialIssue",
                "CardInt1",
                "CardInt2",
                "CardInt3",
                "CardInt4",
                "MagTrack1",
                "MagTrack2",
                "MagTrack3"
            };

		/// <summary>
		/// First folder searched for dynamic portraits outside 9000 mode, read from the info file
		/// under "Portrait".
		/// </summary>
		private string _portraitPath;
		/// <summary>
		/// First folder searched for dynamic signatures outside 9000 mode, read under "Signature".
		/// </summary>
		private string _signaturePath;
		/// <summary>
		/// Read from the info file under "Fingerprint" in the same way as the other two paths.
		/// </summary>
		private string _fingerprintPath;

		#endregion

		#region Constructor

		/// <summary>
		/// Stores the badge path, mode flag, badge id and the layout to edit, then reads server
		/// settings, the language strings and the image folders; the side lists and _fileData stay
		/// null until Load.
		/// </summary>
		public BadgeHeader(string path, bool isCcure9000, int ccure9000BadgeId, CCUREIDBadgeData.BadgeLayout badge)
		{
			_badgePath = path;
			_isCcure9000 = isCcure9000;
            _ccure9000BadgeId = ccure9000BadgeId;
            _badgeData = badge;

            // The server settings supply both the badging server folder and the directory tree
            // switch used by every later image search.
            IniFileLib.ServerInfo serverInfo = new ServerInfo();
            serverInfo.Read();
			_badgingServerPath = serverInfo.directory;
			// Fixed base folder, used only by the Dynamic Image lookup when importing in 9000
			// mode.
			_importExportPath = @"F:\CCURE800\Badging\";
            _useDirTree = serverInfo.useDirTree;

            MiscRoutines aMisc = new MiscRoutines();
			string appName = "CCUREIDBadge.Strings";
			// Every message box in the class takes its text from this manager, so it must be
			// loaded before Load or any copy can report a problem.
			_resources = aMisc.GetLanguageResource(appName);

			IniFileLib.InfoFile infoFile = new InfoFile();
			_portraitPath = infoFile.ReadPath("Portrait");
			_fingerprintPath = infoFile.ReadPath("Fingerprint");
			_signaturePath = infoFile.ReadPath("Signature");
		}

		#endregion

		#region Public Member Functions

        /// <summary>
        /// Prepares the badge for editing or preview: sets the scale from the ini file, creates
        /// fresh side lists, loads the layout and its objects unless mode is SM_NEW, upgrades old
        /// versions and resolves both background images. type picks BDG or SWB reading; a non-empty
        /// importInto marks an import and is the badge path beside which copied images are placed;
        /// mode drives both the missing-field check and the placeholder images.
        /// </summary>
        public void Load(StartupMode mode, BadgeTypes type, string dataPath, string importInto, int processID)
        {
            // load info from ccureid.ini
            CCUREIDFilePaths filePaths = new CCUREIDFilePaths();
            IniFile iniFile = new IniFile(filePaths.iniFile);

            // Must exist before the object loop, which checks dynamic field names against it in
            // Design mode.
            _fileData = new FileData(dataPath, processID);

            // get the ifMetric setting
            int ifMetric = iniFile.ReadInt("SETUP", "ifMetric", 0);

            // if ifMetric is 0 then set scaling to mm
            if (ifMetric == 0)
            {
                // The scale set here only survives when no layout copy follows: CopyLayoutForLoad
                // overwrites BadgeScale from the source, and the 9000 Exist and Save modes replace
                // _badgeData entirely, so it stays for SM_NEW and for the other 9000 modes.
                _badgeData.BadgeScale = ScaleMode.SCALE_MILLS;
            }
            else
            {
                // else, set to inches
                _badgeData.BadgeScale = ScaleMode.SCALE_INCHES;
            }


			// set the mode
			_badgeMode = mode;
			// Recreated on every call, so objects from an earlier Load are dropped from both
			// lists.
			_frontBadgeObjects = new ArrayList();
			_rearBadgeObjects = new ArrayList();

			// if new file, nothing else to do
			if (mode == StartupMode.SM_NEW) 
			{
				// Returning here skips the version upgrade and background lookup, leaving both
				// image names empty.
				return;
			}

			// Import/export route, taken for every badge outside 9000 mode and for any import; in
			// 9000 mode without an import the badge data class reads the file itself.
			if (!_isCcure9000 | importInto != "") 
			{
				// new way of loading badge
				CCUREIDImportExportFile.BadgeLayout aLayout = null;
				if (type == BadgeTypes.BADGE_TYPE_BDG)
				{
					aLayout = CCUREIDImportExportFile.BadgeLayout.LoadBDG(_badgePath);
				}
				else
				{
					// The SWB file is checked before it is read; BDG files are read without this
					// check.
					CCUREIDImportExportFile.BadgeLayout.CheckSWBFile(_badgePath);
                    aLayout = CCUREIDImportExportFile.BadgeLayout.LoadSWB(_badgePath);
				}
				// Header settings are copied first; the object copy then adds each object to
				// _badgeData with names from OBJECT001 upward.
				CopyLayoutForLoad(aLayout);
				CopyObjectsForLoad(aLayout, type, importInto, mode);				
			}
			else
			{
				// check for exist or save mode: need to obtain image names dynamically instead of badge file
                if (mode == StartupMode.Exist | mode == StartupMode.Save)
                {
                    // Exist and Save replace the constructor's layout with one read from
                    // _badgePath; Design and other modes keep the layout that was passed in.
                    _badgeData = CCUREIDBadgeData.BadgeLayout.LoadSWB(_badgePath, mode);
                }

				BadgeObject newObj;
				bool found = false;
				// Names start at OBJECT001 and only kept objects advance ndx, so names stay
				// contiguous: with three entries where the second is dropped, they become
				// OBJECT001 and OBJECT002.
				int ndx = 1;
				for (int i = 0; i < _badgeData.ObjectCount; i++) 
				{
					// check for dynamic data that is no longer in the CCURE database
					if ((mode == StartupMode.Design) && 
						(_badgeData[i].TextSource == TextSourceEnum.DynamicText) && 
						(!_fileData.CheckDataName(GetXlatedName(true, _badgeData[i].TextDynamicTag, ref found))))
					{
						MessageBox.Show((_resources.GetString("FieldText") + " [" +
							_badgeData[i].TextDynamicTag + "]" + 
							_resources.GetString("DoesntExistText")),
							_resources.GetString("CCureIdError.Text"), MessageBoxButtons.OK, 
							MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						// The entry is only marked here, because deleting inside this forward loop
						// would shift the later indices and skip an entry; the reverse loop below
						// removes every marked one.
						_badgeData[i].Name = "DELETE";
					}
					else
					{
						// CreateObject prepares a blank object; the layout entry's settings are
						// then read into it by the BDG or SWB loader.
						newObj = CreateObject(_badgeData[i].ControlType);
                        if (type == BadgeTypes.BADGE_TYPE_BDG)
                        {
                            newObj.LoadBDGObject(_badgeData[i], _badgeMode, importInto);
                        }
                        else
                        {
                            newObj.LoadSWBObject(_badgeData[i], _badgeMode, importInto);
                        }
						// addTo is false because the entry already sits in _badgeData; AddObject
						// still renames the object's data to OBJECTnnn.
						AddObject(newObj, ndx, false);
						ndx++;
					}
				}
				// Runs backwards so deleting an entry does not move the entries still to be
				// checked.
				for (int i = _badgeData.ObjectCount - 1; i >= 0; i--)
				{
					if (_badgeData[i].Name == "DELETE")
					{
						_badgeData.DeleteObject(_badgeData[i]);
					}
				}
			}

			// check for updates to the file format: call ProcessVersionUpgrads
			ProcessVersionUpgrades();

			// process the background images
			_badgeFrontImageName = _badgeData.BadgeFrontImagePath;
			// On import the front background is copied: in 9000 mode into the server's Bck folder
			// named after this badge, with the returned path ignored so the name is kept;
			// otherwise into a Bck folder beside importInto, and the name becomes the copied
			// file's path, or empty if the copy failed or there was no image.
			if (importInto != "") 
			{
				if (_isCcure9000) 
				{
					CopyToStcBck(_badgePath, _badgeFrontImageName, CCureIDControlTypes.Background);
				}
				else
				{
					_badgeFrontImageName = CopyBitmap(importInto, _badgeFrontImageName, CCureIDControlTypes.Background);
				}
			}

			// Resolved through the Background search: the server Bck folder first, then the name
			// itself if it already ends in a listed extension; empty when neither exists.
			_badgeData.BadgeFrontImagePath = GetImageFilePath(_badgeFrontImageName, "Background", importInto);
            // A name that could not be resolved is reported, and the stored path stays empty, so
            // DrawBackground paints the gradient instead of an image.
            if (_badgeData.BadgeFrontImagePath == "" & _badgeFrontImageName != "")
            {
                MessageBox.Show(_badgeFrontImageName + " " + _resources.GetString("BackgroundImageMissingFront.Text"),
                    _resources.GetString("CCureIdError.Text"), MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MB_ON_TOP);
            }

            // Same steps for the rear background, with its own message text.
            _badgeRearImageName = _badgeData.BadgeRearImagePath;
			if (importInto != "") 
			{
				if (_isCcure9000) 
				{
					CopyToStcBck(_badgePath, _badgeRearImageName, CCureIDControlTypes.Background);
				}
				else
				{
					_badgeRearImageName = CopyBitmap(importInto, _badgeRearImageName, CCureIDControlTypes.Background);
				}
			}

			_badgeData.BadgeRearImagePath = GetImageFilePath(_badgeRearImageName, "Background", importInto);
            if (_badgeData.BadgeRearImagePath == "" & _badgeRearImageName != "")
            {
                MessageBox.Show(_badgeRearImageName + " " + _resources.GetString("BackgroundImageMissingRear.Text"),
                    _resources.GetString("CCureIdError.Text"), MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MB_ON_TOP);
            }

			// erase the badge preview images
			_badgeFrontImageBitmap = null;
			_badgeRearImageBitmap = null;
		}

		/// <summary>
		/// Writes the current layout as an SWB file at badgePath through the import/export layout
		/// class. With isExport, background and static images are copied into Bck and stc folders
		/// beside badgePath and the saved paths point at the copies; without it, image paths are
		/// written as they are. In 9000 mode field names are mapped back to the import/export names
		/// on the way.
		/// </summary>
		public void Save(string badgePath, bool isExport)
		{
			CCUREIDImportExportFile.BadgeLayout aFile = new CCUREIDImportExportFile.BadgeLayout();
            // The header goes first, so the background paths checked below are the ones just
            // copied from _badgeData.
            CopyLayoutForSave(aFile);

			if (isExport) 
			{
				// copy the background image, if any, to Bck directory and rename to file name
				// if this is 9000 or 800 from 9000, the image name was pulled from the sql server
				// else it's a local name
				if (aFile.BadgeFrontImagePath != "") 
				{
					// For example badgePath C:\Out\Lobby.swb and image D:\Pics\logo.bmp give
					// C:\Out\Bck\Lobby\logo.bmp; a failed copy stores an empty path.
					aFile.BadgeFrontImagePath = CopyBitmap(badgePath, aFile.BadgeFrontImagePath, CCureIDControlTypes.Background);
				}
				if (aFile.BadgeRearImagePath != "") 
				{
					aFile.BadgeRearImagePath = CopyBitmap(badgePath, aFile.BadgeRearImagePath, CCureIDControlTypes.Background);
				}
			}

			// copy objects to all kinds of wierd objects and take care of images and fonts
			if (isExport)
			{
				// The export path doubles as the target for copied static images; passing an empty
				// string turns that copying off.
				CopyObjectsForSave(aFile, badgePath);
			}
			else
			{
				CopyObjectsForSave(aFile, "");
			}
			
			// write objects to file
			CCUREIDImportExportFile.BadgeLayout.SaveSWB(badgePath, aFile);
		}

		/// <summary>
		/// add new object to badge
		/// </summary>
		/// <param name="obj">new object to add</param>
		/// <param name="ndx">object name index</param>
		public void AddObject(BadgeObject obj, int ndx, bool addTo) 
		{
			string newName = "";
			// An index of zero or less does nothing at all: the object is neither named nor stored
			// in any list.
			if (ndx > 0) 
			{
				// Three-digit zero padding: ndx 7 gives OBJECT007, while 1234 gives OBJECT1234
				// since PadLeft never shortens.
				newName = "OBJECT" + ndx.ToString().PadLeft(3, '0');
				obj.ObjectData.Name = newName;

				// insert the object into one of the arrays
				if (obj.Side == "0") 
				{
					// Side "0" means front; every other value goes to the rear list.
					_frontBadgeObjects.Add(obj);
				}
				else
				{
					_rearBadgeObjects.Add(obj);
				}

				// and set it in the CCURE object
				if (addTo)
				{
					// Load passes false because the entry is already in the layout;
					// CopyObjectsForLoad passes true so the new object's data joins _badgeData.
					_badgeData.AddObject(obj.ObjectData);
				}
			}
		}

		/// <summary>
		/// Removes an object from its side list and from the layout, unless _fileData reports that
		/// the object's BGImagePath is still used for this badge id; then it warns, changes nothing
		/// and returns false. Needs Load to have created _fileData.
		/// </summary>
		public bool DeleteObject(BadgeObject obj) 
		{
			if (_fileData.CheckForImages(_ccure9000BadgeId, obj.BGImagePath))
			{
				MessageBox.Show(_resources.GetString("InUsedImageError.Text"),
					_resources.GetString("CCureIDWarning.Text"),
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			else
			{
				// remove it from the array
				if (obj.Side == "0")
				{
					_frontBadgeObjects.Remove(obj);
				}
				else
				{
					_rearBadgeObjects.Remove(obj);
				}
				// and from CCURE
				_badgeData.DeleteObject(obj.ObjectData);
			}
			return true;
		}
		
		/// <summary>
		/// Resolves an image name to a file path with a search order chosen by ImageType, which
		/// must be one of the six literal strings below; any other string returns empty.
		/// Placeholders are the application's startup folder joined with the DEFAULT_*_IMAGE names,
		/// each of which begins with a backslash. An empty result means nothing was found and the
		/// current mode has no placeholder.
		/// </summary>
		public string GetImageFilePath(string imageName, string ImageType, string importInto) 
		{
			string filePath = "";
			string appPath = Application.StartupPath;
			switch (ImageType) 
			{
				// this one is found in the badging server directory, if not there, default missing image
				case "Background":
					// Looks for the file name in the server's Bck folder named after this badge,
					// for example S:\Srv\Bck\Lobby\logo.bmp, then accepts the name as given; a hit
					// comes back upper-cased, and Background never falls back to a placeholder, so
					// Load can report the gap.
					filePath = CheckStcBckDirs(_badgePath, imageName, CCureIDControlTypes.Background);
					if ("" == filePath) 
					{
						filePath = CheckImageFilePath("", imageName, importInto);
					}
					break;
				case "Static Image":
					// Same search in the Stc folder; only Design and SM_PREVIEW substitute the
					// missing-object image, and other modes get empty.
					filePath = CheckStcBckDirs(_badgePath, imageName, CCureIDControlTypes.StaticImage);
					if ("" == filePath) 
					{
						filePath = CheckImageFilePath("", imageName, importInto);
					}
					if ("" == filePath && 
                        (StartupMode.Design == _badgeMode | StartupMode.SM_PREVIEW == _badgeMode)) 
					{
						filePath = appPath + DEFAULT_MISSING_IMAGE;
					}
					break;
				case "Static Portrait":
					// Only the name itself is tried, so it must already carry a listed extension;
					// Sample mode substitutes the default portrait.
					filePath = CheckImageFilePath("", imageName, importInto);
					if ("" == filePath &&     
						StartupMode.Sample == _badgeMode) 
					{
						filePath = appPath + DEFAULT_PORTRAIT_IMAGE;
					}
					break;
				case "Static Signature":
					filePath = CheckImageFilePath("", imageName, importInto);
					if ("" == filePath &&     
						StartupMode.Sample == _badgeMode) 
					{
						filePath = appPath + DEFAULT_SIGNATURE_IMAGE;
					}
					break;
				case "Dynamic Image":
					// Badges outside 9000 mode and all imports search folders; plain 9000 mode
					// takes the name as the path without checking that the file exists.
					if (!_isCcure9000 | importInto != "") 
					{
						// The base is the server folder, or the fixed import folder when importing
						// in 9000 mode; Images below it is tried before the base itself. With the
						// directory tree off, base S:\Srv and name 12345 first try
						// S:\Srv\Images\12345.JPG, then .JPEG, .TIF, .BMP and .WMF.
						string tryPath = _badgingServerPath;
						if (_isCcure9000 & importInto != "")
						{
							tryPath = _importExportPath;
						}
						filePath = CheckImageFilePath(tryPath + "\\Images\\", imageName, importInto);
						if ("" == filePath) 
						{
							filePath = CheckImageFilePath(tryPath + "\\", imageName, importInto);
						}
						if ("" == filePath) 
						{
							// Design gets the dynamic placeholder and SM_PREVIEW the
							// missing-object image; other modes, Sample included, keep an empty
							// path.
							if (StartupMode.Design == _badgeMode) 
							{
								filePath = appPath + DEFAULT_DYNAMIC_IMAGE;
							}
							else if (StartupMode.SM_PREVIEW == _badgeMode) 
							{
								filePath = appPath + DEFAULT_MISSING_IMAGE;
							}
						}
					}
					else
					{
						filePath = imageName;
						// A blank or single-space name counts as no image and gets the same
						// mode-based placeholder.
						if ("" == filePath || " " == filePath) 
						{
							if (StartupMode.Design == _badgeMode) 
							{
								filePath = appPath + DEFAULT_DYNAMIC_IMAGE;
							}
							else if (StartupMode.SM_PREVIEW == _badgeMode) 
							{
								filePath = appPath + DEFAULT_MISSING_IMAGE;
							}
						}
					}
					break;
				case "Dynamic Portrait":
					// Outside 9000 mode: the portrait folder, then the server folder; in 9000 mode
					// the name is returned as the path even during an import, unlike Dynamic
					// Image.
					if (!_isCcure9000) 
					{
						filePath = CheckImageFilePath(_portraitPath, imageName, importInto);
						if ("" == filePath) 
						{
							filePath = CheckImageFilePath(_badgingServerPath + "\\", imageName, importInto);
						}
						if ("" == filePath) 
						{
							if (StartupMode.Design == _badgeMode) 
							{
								filePath = appPath + DEFAULT_PORTRAIT_IMAGE;
							}
							else if (StartupMode.SM_PREVIEW == _badgeMode) 
							{
								filePath = appPath + DEFAULT_MISSING_IMAGE;
							}
						}
					}
					else
					{
						filePath = imageName;
					}
					break;
				case "Dynamic Signature":
					// Same order as Dynamic Portrait, with the signature folder searched first.
					if (!_isCcure9000) 
					{
						filePath = CheckImageFilePath(_signaturePath, imageName, importInto);
						if ("" == filePath) 
						{
							filePath = CheckImageFilePath(_badgingServerPath + "\\", imageName, importInto);
						}
						if ("" == filePath) 
						{
							if (StartupMode.Design == _badgeMode) 
							{
								filePath = appPath + DEFAULT_SIGNATURE_IMAGE;
							}
							else if (StartupMode.SM_PREVIEW == _badgeMode) 
							{
								filePath = appPath + DEFAULT_MISSING_IMAGE;
							}
						}
					}
					else
					{
						filePath = imageName;
					}
					break;
			}
			return filePath;
		}

		/// <summary>
		/// Copies an image into the server's Bck or Stc folder for badgeFile through BitmapData and
		/// returns what BitmapData.Copy returns; declining to overwrite returns the target path,
		/// and any failure is reported and returns empty.
		/// </summary>
		public string CopyToStcBck(string badgeFile, string sourcePath, CCureIDControlTypes type) 
		{
			string ext = "";
			string newPath = "";

			// Returns the folder and, through ext, the full target path: server S:\Srv\, badge
			// Lobby.swb and image D:\Pics\logo.bmp give S:\Srv\Bck\Lobby and
			// S:\Srv\Bck\Lobby\logo.bmp.
			newPath = GetStcBckDirs(badgeFile, sourcePath, type, ref ext);
			// Outside 9000 mode the target folder is created on disk first; in 9000 mode the copy
			// goes through BitmapData with the badge id and the layout's partition and no folder
			// is created here.
			if (!_isCcure9000) 
			{
				try 
				{
					if (!Directory.Exists(newPath)) 
					{
						Directory.CreateDirectory(newPath);
					}
				}
				catch (Exception e) 
				{
					MessageBox.Show(e.Message + " " + newPath,
						_resources.GetString("CCureIdError.Text"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MB_ON_TOP);
					return "";
				}
			}

			string result = ext;
			try 
			{
				// When the target already exists the copy happens only on Yes; on No the target
				// path is returned unchanged.
				if (IniFileLib.BitmapData.Exists(ext)) 
				{
					DialogResult resp = MessageBox.Show((ext + " " +
						_resources.GetString("OverwriteImage.Text")), "CCUREIDDesign",
						MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MB_ON_TOP);
					if (DialogResult.Yes == resp) 
					{
						result = IniFileLib.BitmapData.Copy(sourcePath, ext, _ccure9000BadgeId, this._badgeData.PartitionID);
					}
				}
				else 
				{
					result = IniFileLib.BitmapData.Copy(sourcePath, ext, _ccure9000BadgeId, this._badgeData.PartitionID);
				}
			}
			catch (Exception e) 
			{
				MessageBox.Show(e.Message + "  " + sourcePath + " : " + ext,
					_resources.GetString("CCureIdError.Text"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MB_ON_TOP);
				return "";
			}

			return result;
		}

		/// <summary>
		/// Same as the full overload with canPrintWhiteBackground false.
		/// </summary>
		public void DrawBackground(bool frontSide, Graphics grMain, 
			int xOffSet, int yOffSet, int width, int height)
		{
			DrawBackground(frontSide, grMain, xOffSet, yOffSet, width, height, false);
		}

		/// <summary>
		/// Paints one side into the given rectangle of grMain: the side's image, plain colour or
		/// gradient, then its border on top. Settings are read through the Badge* properties, so
		/// after Load the image path is already resolved; an image that fails to load shows a
		/// warning and returns before the border is drawn.
		/// </summary>
		public void DrawBackground(bool frontSide, Graphics grMain, 
			int xOffSet, int yOffSet, int width, int height, bool canPrintWhiteBackground)
		{
			int imgWd = width;
			int imgHt = height;
			int imgXOff = xOffSet;
			int imgYOff = yOffSet;
			string imgFile;
			bool imgFit;
			bool imgPrint;
			int imgGhostValue;
			Color imgBGColor;
			BorderTypesEnum borType;
			int borWidth;
			int borHeight;
            bool borDrawAround = false;
			Color blendColor;
			int blendValue;
			GradientTypesEnum grType;
			if (frontSide)
			{
				imgFile = BadgeFrontImagePath;
				imgFit = BadgeFrontImageFit;
				imgPrint = BadgeFrontImagePrint;
				imgGhostValue = BadgeFrontImageGhostValue;
				imgBGColor = BadgeFrontBGColor;
				borType = BadgeFrontBorderType;
				borWidth = BadgeFrontBorderWidth;
				borHeight = BadgeFrontBorderHeight;
                borDrawAround = BadgeFrontBorderDrawAround;
				blendColor = BadgeFrontGradientBlendColor;
				blendValue = BadgeFrontGradientBlendValue;
				grType = BadgeFrontGradientType;
			}
			else
			{
				imgFile = BadgeRearImagePath;
				imgFit = BadgeRearImageFit;
				imgPrint = BadgeRearImagePrint;
				imgGhostValue = BadgeRearImageGhostValue;
				imgBGColor = BadgeRearBGColor;
				borType = BadgeRearBorderType;
				borWidth = BadgeRearBorderWidth;
				borHeight = BadgeRearBorderHeight;
                borDrawAround = BadgeRearBorderDrawAround;
				blendColor = BadgeRearGradientBlendColor;
				blendValue = BadgeRearGradientBlendValue;
				grType = BadgeRearGradientType;
			}

			// bias the image position and size if drawn around
			if (borType != BorderTypesEnum.None & (borHeight != 0 | borWidth != 0))
			{
				// A border drawn around shrinks the image area on every side. Pixel borders use
				// the width on all four edges: a 200 by 300 area at 10,10 with width 4 becomes 192
				// by 292 at 14,14. Other types use the width left and right and the height top and
				// bottom: width 4 and height 6 give 192 by 288 at 14,16.
				if (borDrawAround)
				{
					if (borType == BorderTypesEnum.Pixel)
					{
						imgXOff = imgXOff + borWidth;
						imgYOff = imgYOff + borWidth;
						imgHt = imgHt - (borWidth * 2);
						imgWd = imgWd - (borWidth * 2);
					}
					else
					{
						imgXOff = imgXOff + borWidth;
						imgYOff = imgYOff + borHeight;
						imgHt = imgHt - (borHeight * 2);
						imgWd = imgWd - (borWidth * 2);
					}
				}
			}

			Bitmap bit = null;
			Graphics gr = null;

			if (imgFile != "") 
			{
				// if we want to print the image is, else print the entire thing
				if (imgPrint) 
				{
					// load the image
					bit = new IniFileLib.BitmapData(imgFile).Load();
					if (bit==null)
					{
						MessageBox.Show(_resources.GetString("BItmapLoadError.Text"), 
							_resources.GetString("CCureIDWarning.Text"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);
						return;
					}
					// set the ghosting level and constrain to written text at that level
					if (imgGhostValue != 0) 
					{
						// Ghosting fades the image toward white: the matrix scales only alpha by 1
						// - ghost/100, and the result is drawn onto a white-cleared bitmap of the
						// same size. Ghost 30 gives alpha 0.7, so 70 percent image over 30 percent
						// white, and the faded copy replaces bit.
						float percentageOfWhite = (imgGhostValue/100.0f);
						float percentageOfColor = 1.0f - percentageOfWhite;
						float[][] ptsArray ={ 
												 new float[] {1, 0, 0, 0, 0},
												 new float[] {0, 1, 0, 0, 0},
												 new float[] {0, 0, 1, 0, 0},
												 new float[] {0, 0, 0, percentageOfColor, 0},
												 new float[] {0, 0, 0, 0, 1}
											 };
						ColorMatrix clrMatrix = new ColorMatrix(ptsArray); 
						ImageAttributes imgAttributes = new ImageAttributes();
						imgAttributes.SetColorMatrix(clrMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
						Rectangle rec = new Rectangle(0, 0, bit.Width, bit.Height); 
						Bitmap bmReturn = new Bitmap(bit.Width, bit.Height); 
						gr = Graphics.FromImage(bmReturn); 
						gr.Clear(Color.White);
						gr.DrawImage(bit, rec, 0, 0, bit.Width, bit.Height, GraphicsUnit.Pixel, imgAttributes);
						// A clone is kept so bmReturn can be disposed straight away.
						bit = (Bitmap)bmReturn.Clone(); 
						bmReturn.Dispose(); 
						imgAttributes.Dispose();
					}
					// if fit to card, use specified size else preserve aspect
					if (imgFit) 
					{
						// Fit stretches the image over the image area, whatever its aspect ratio.
						grMain.DrawImage(bit,imgXOff,imgYOff,imgWd,imgHt);
					}
					else
					{
						RectangleF fillRec;
						// Otherwise the gradient is painted first, over the full width and height
						// from the shifted origin, and the image is drawn at its own pixel size
						// onto a transparent bitmap the size of the image area, so larger images
						// are cropped at the right and bottom and smaller ones let the gradient
						// show around them.
						fillRec = new RectangleF(imgXOff, imgYOff, width, height);
						MiscRoutines.ProcessGradient(grMain, fillRec, 
							imgBGColor, blendColor, blendValue, 0, grType, canPrintWhiteBackground);
						Bitmap newImage = new Bitmap(imgWd, imgHt);
						gr = Graphics.FromImage(newImage);
						gr.DrawImage(bit, 0, 0,
							bit.Width, bit.Height);
						grMain.DrawImage(newImage,imgXOff,imgYOff,imgWd,imgHt);
						newImage.Dispose();
					}
				}
				else 
				{
					// With printing turned off the image itself is not drawn; the image area is
					// filled with the plain background colour, without gradient.
					bit = new Bitmap(imgWd, imgHt);
					gr = Graphics.FromImage(bit);
					gr.Clear(imgBGColor);
					grMain.DrawImage(bit,imgXOff,imgYOff,imgWd,imgHt);
				}
			}
			else 
			{
				RectangleF fillRec;
				fillRec = new RectangleF(imgXOff, imgYOff, width, height);
				// No image: the whole area gets the gradient built from the background and blend
				// colours.
				MiscRoutines.ProcessGradient(grMain, fillRec, imgBGColor, blendColor, blendValue, 0, grType, canPrintWhiteBackground);
			}
			// Borders use the original rectangle and come after the fill, so they sit on top of
			// whatever was painted.
			Rectangle borRec = new Rectangle(xOffSet, yOffSet, width, height);
            DoBorders(frontSide, grMain, borRec);
			if (bit != null) 
			{
				bit.Dispose();
			}
			if (gr != null) 
			{
				gr.Dispose();
			}
		}

		/// <summary>
		/// Stretches the image at imagePath over the given rectangle; an empty path draws nothing,
		/// and an exception from DrawImage, for example when the image does not load, is caught and
		/// discarded so the stripe area stays unpainted.
		/// </summary>
		public void DrawMagStripe(Graphics grMain, string imagePath,
			int xOffSet, int yOffSet, int width, int height )
		{
			Image bit = null;
			Graphics gr = grMain;
			if (imagePath != "") 
			{
				bit = new IniFileLib.BitmapData(imagePath).Load();
				try 
				{
					gr.DrawImage(bit,xOffSet,yOffSet,width,height);
				}
				catch (Exception ex) 
				{
					string err = ex.Message;		
				}
			}
		}

		/// <summary>
		/// Copies sourcePath into a Bck or stc folder beside badgeFile and returns the new path;
		/// other control types and an empty source return empty. An existing target is overwritten
		/// only after the user says Yes, otherwise its path is returned unchanged; folder or copy
		/// errors are shown and return empty.
		/// </summary>
		public string CopyBitmap(string badgeFile, string sourcePath, CCureIDControlTypes type) 
		{
			if (sourcePath == "") 
			{
				return "";
			}

			string ext = "";
			string newPath = "";
			// The folder is everything up to the last backslash, and the badge name keeps that
			// backslash and loses only its last extension: C:\Out\Lobby.v2.swb gives C:\Out\ and
			// \Lobby.v2. With no backslash both stay empty and the result is a relative Bck\ or
			// stc\ folder.
			int ndx = badgeFile.LastIndexOf(@"\");
			// suck off everything from the right until we go past the \ char
			if (ndx >= 0) 
			{
				newPath = badgeFile.Substring(0, ndx + 1);
				ext = badgeFile.Substring(ndx, badgeFile.Length - ndx);
				ndx = ext.LastIndexOf(".");
				if (ndx >= 0) 
				{
					ext = ext.Substring(0, ndx);
				}
			}

			if (type == CCureIDControlTypes.Background) 
			{
				// For example C:\Out\ and \Lobby give C:\Out\Bck\Lobby\; static images go to
				// C:\Out\stc\Lobby\ instead.
				newPath = newPath + "Bck" + ext +  @"\";
			} 
			else if (type == CCureIDControlTypes.StaticImage) 
			{
				newPath = newPath + "stc" + ext + @"\";
			}
            else
			{
				return "";
			}
			// get the file/image name
			ndx = sourcePath.LastIndexOf(@"\");
			if (ndx >= 0) 
			{
				ext = newPath + sourcePath.Substring(ndx + 1);
			} 
			else 
			{
				ext = newPath + sourcePath;
			}
			try 
			{
				if (!Directory.Exists(newPath)) 
				{
					Directory.CreateDirectory(newPath);
				}
			}
			catch (Exception e) 
			{
				MessageBox.Show(e.Message + " " + newPath,
					_resources.GetString("CCureIdError.Text"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MB_ON_TOP);
				return "";
			}

			try 
			{
				// if the image file is there offer to overwrite
				if (File.Exists(ext)) 
				{
					DialogResult resp = MessageBox.Show((ext + " " +
						_resources.GetString("OverwriteImage.Text")), "CCUREIDDesign",
						MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MB_ON_TOP);
					// otherwise nothing to do, return 
					if (DialogResult.Yes != resp) 
					{
						return ext;
					}
                }

                // In 9000 mode the source is read through BitmapData and written with Bitmap.Save;
                // when BitmapData reports no such source nothing is written, yet the target path
                // is still returned. Otherwise the file is copied with overwrite on.
                if (_isCcure9000)
                {
                    if (IniFileLib.BitmapData.Exists(sourcePath))
                    {
                        Bitmap aBitmap = new IniFileLib.BitmapData(sourcePath).Load();
                        aBitmap.Save(ext);
                    }
                }
                else
                {
                    File.Copy(sourcePath, ext, true);
                }
			}
			catch (Exception e) 
			{
				MessageBox.Show(e.Message + "  " + sourcePath + " : " + ext,
					_resources.GetString("CCureIdError.Text"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MB_ON_TOP);
				return "";
			}
			return ext;
		}

		#endregion

		#region Private Functions

		/// <summary>
		/// Looks for an image's file name in the server's Bck or Stc folder for badgeFile; the
		/// built path is checked through CheckImageFilePath without a folder, so it must end in a
		/// listed extension and comes back upper-cased if found.
		/// </summary>
		private string CheckStcBckDirs(string badgeFile, string imageFile, CCureIDControlTypes type) 
		{
			string path = "";
			GetStcBckDirs(badgeFile, imageFile, type, ref path);
			return CheckImageFilePath("", path, "");
		}

		/// <summary>
		/// Builds the server folder for a badge's backgrounds, static images or shared images,
		/// returns that folder and puts the target path in filePath. The badge name is cut at its
		/// first dot, while CopyBitmap cuts at the last: Lobby.v2.swb gives Lobby here. For
		/// CCureIDControlTypes.Image, filePath is only the image's name without extension; for
		/// other types it is the folder, a backslash and the image's file name.
		/// </summary>
		private string GetStcBckDirs(string badgeFile, string imageFile, CCureIDControlTypes type, ref string filePath) 
		{
			int ndx;
			string result = "";

			// get the file extension
			string badgeFileExt = badgeFile;
			ndx = badgeFileExt.LastIndexOf(@"\");
			if (ndx >= 0) 
			{
				badgeFileExt = badgeFileExt.Substring(ndx + 1);
			}
			ndx = badgeFileExt.IndexOf(".");
			if (ndx >= 0) 
			{
				badgeFileExt = badgeFileExt.Substring(0, ndx);
			}

			if (type == CCureIDControlTypes.Background) 
			{
				// With server S:\Srv\ this gives S:\Srv\Bck\Lobby; no separator is inserted
				// between the server path and Bck.
				result = _badgingServerPath + @"Bck\" + badgeFileExt;
			} 
			else if (type == CCureIDControlTypes.StaticImage)
			{
				result = _badgingServerPath + @"Stc\" + badgeFileExt;
			}
            else
			{
				result = _badgingServerPath + @"Images\";
			}

			// get the filename
			ndx = imageFile.LastIndexOf(@"\");
			if (ndx >= 0) 
			{
				filePath = imageFile.Substring(ndx + 1);
			}
			else 
			{
				filePath = imageFile;
			}

			// image file names are kept without the extension
			if (type == CCureIDControlTypes.Image) 
			{
				ndx = filePath.LastIndexOf(".");
				if (ndx >= 0) 
				{
					filePath = filePath.Substring(0, ndx);
				}
			}
			else 
			{
				filePath = result + @"\" + filePath;
			}
			return result;
		}
		
		/// <summary>
		/// Returns the first existing image path, or empty. With a folder, the name gets each
		/// listed extension in turn, JPG first and WMF last; without a folder, the upper-cased name
		/// is accepted only if it already ends in one of them. Existence goes through
		/// BitmapData.Exists unless importing, when File.Exists is used and any exception counts as
		/// not found.
		/// </summary>
		private string CheckImageFilePath(string fileDir, string fileName, string importInto) 
		{
			string imgPath;
            string extns = ".JPG;.JPEG;.TIF;.BMP;.WMF";
            string[] extnsArray;
			int Idx = 0;
			bool fileFound = false;
			extnsArray = extns.Split(';');
			string tryDir = fileDir;

			if ((fileDir != "") & _useDirTree) 
			{
				// The tree lookup swaps the folder for the nested one BuildDirTreePath derives
				// from the name; for names of three characters or fewer it returns empty, so the
				// search falls into the no-folder branch below.
				tryDir = BuildDirTreePath(fileName, fileDir);
			}
			while (Idx < extnsArray.Length) 
			{
				// lookup the name and extension
				if (tryDir != "") 
				{
					imgPath = tryDir + fileName + (string)extnsArray.GetValue(Idx);
				}
				else 
				{
					// Upper-casing makes the extension test case-insensitive, and a hit is
					// returned in upper case; on a miss the loop moves to the next extension
					// without checking for a file.
					fileName = fileName.ToUpper();
					if (fileName.EndsWith((string)extnsArray.GetValue(Idx))) 
					{
						imgPath = fileName;
					}
					else 
					{
						Idx++;
						tryDir = fileDir;
						if ((fileDir != "") & _useDirTree) 
						{
							tryDir = BuildDirTreePath(fileName, fileDir);
						}
						continue;
					}
				}
				// Outside an import the lookup goes through BitmapData; during an import the plain
				// file system is asked.
				if (importInto == "") 
				{
					fileFound = IniFileLib.BitmapData.Exists(imgPath);
				}
				else 
				{
					try 
					{
						fileFound = File.Exists(imgPath);
					}
					catch 
					{
						fileFound = false;
					}
				}
				if (fileFound) 
				{
					return imgPath;
				}
				Idx++;
			}
			return "";
		}
		
		/// <summary>
		/// Draws the side's border with its type, thickness and four edge colours through
		/// MiscRoutines.ProcessBorders; a None type draws nothing.
		/// </summary>
		private void DoBorders(bool frontSide, Graphics grMain, Rectangle rec)
		{
			if (frontSide)
			{
				if (BadgeFrontBorderType != BorderTypesEnum.None)
				{
					MiscRoutines.ProcessBorders(grMain, rec, BadgeFrontBorderType,
						BadgeFrontBorderHeight, BadgeFrontBorderWidth,
						BadgeFrontBorderColorBottom, BadgeFrontBorderColorLeft,
						BadgeFrontBorderColorRight, BadgeFrontBorderColorTop);
				}
			}
			else
			{
				if (BadgeRearBorderType != BorderTypesEnum.None)
				{
					MiscRoutines.ProcessBorders(grMain, rec, BadgeRearBorderType,
						BadgeRearBorderHeight, BadgeRearBorderWidth,
						BadgeRearBorderColorBottom, BadgeRearBorderColorLeft,
						BadgeRearBorderColorRight, BadgeRearBorderColorTop);
				}
			}
		}

		/// <summary>
		/// Brings objects of layouts older than version 3 to the version 3 meaning of the
		/// transparency and saturation settings. Text and list objects with a transparent back
		/// colour get a background transparency of 100; image, portrait and signature objects
		/// marked transparent get 100 too. Changes go to the entries in _badgeData.
		/// </summary>
		public void ProcessVersionUpgrades() 
		{
			CCUREIDBadgeData.BadgeObjectData aBad = null;
			for (int i = 0; i < _badgeData.ObjectCount; i++) 
			{
				aBad = _badgeData[i];
				if (BadgeVersion < 3) 
				{
					switch (aBad.ControlType) 
					{
						case CCureIDControlTypes.Text:
						case CCureIDControlTypes.List:
							if (aBad.BackColor == Color.Transparent) 
							{
								aBad.BackgroundTransparentValue = 100;
							}
							break;
						case CCureIDControlTypes.StaticImage:
						case CCureIDControlTypes.Portrait:
						case CCureIDControlTypes.Signature:
						case CCureIDControlTypes.Image:
							// update tje transparency level to 100% its to use tolerance to adjust how much
							if (aBad.Transparent) 
							{
								aBad.BackgroundTransparentValue = 100;
							}
							// tweak the sharpen level
							if (aBad.SaturationValue == 0) 
							{
								// A saturation of 0 in an older layout becomes 20; a non-zero
								// value is kept.
								aBad.SaturationValue = 20;
							}
							break;
					}
				}
			}
			BadgeVersion = 3;	// version 3 adds background transparent tolerence and makes the alpha level the foreground transparent level
		}

        
		/// <summary>
		/// Derives a nested folder from a file name: the name is padded on the left with
		/// underscores to a multiple of three characters, the top folder is a letter giving the
		/// number of levels, A for one and B for two, and each level is the next three characters.
		/// 12345 becomes _12345, one level, giving dir\A\_12\; 1234567 becomes __1234567 and gives
		/// dir\B\__1\234\. Names of three characters or fewer return empty.
		/// </summary>
		private string BuildDirTreePath(string fileName, string dirPath) 
		{
			string newPath = dirPath;
			int len = fileName.Length;
            int i;
 	

            string retFileName = "";
            if (len > 3)
            {
                len = len % 3;

                string paddedFileName = fileName;
                if (len != 0)
                {
                    for (i = 0; i < 3 - len; i++)
                    {
                        paddedFileName = "_" + paddedFileName;
                    }
                }

                len = paddedFileName.Length;

                int folderLevels = System.Convert.ToInt32(len / 3 - 1);
                if (!newPath.EndsWith(@"\"))
                {
                    newPath = newPath + @"\";
                }
                newPath = newPath + Convert.ToChar(64 + folderLevels).ToString();
                // The loop stops one chunk short of the end, so the last three characters never
                // become a folder; 123456 gives only A\123\.
                for (i = 0; i <= folderLevels - 1; i++)
                {
                    retFileName = paddedFileName.Substring((i * 3), 3);
                    newPath = newPath + @"\" + retFileName;
                }
                retFileName = newPath + @"\";
            }
            else
            {
                retFileName = "";
            }
            return retFileName;

        }

		/// <summary>
		/// In 9000 mode, rewrites each bracketed field name outside double quotes through
		/// GetXlatedName and keeps all other text, brackets included; outside 9000 mode or for an
		/// empty string it returns the input. With to9000 true, [Last_Name] &amp; " [x]" becomes
		/// [LastName] &amp; " [x]", since the quoted brackets are skipped. Unknown names are kept
		/// as they are.
		/// </summary>
		private string XlateDynamicExpression(bool to9000, string expression)
		{
            if (!_isCcure9000)
            {
                return expression;
            }

			if (expression == "") 
			{
				return expression;
			}
			string retStr = "";
			string tokenStr = "";
			bool inQuote = false;
			bool inBracket = false;
			bool found = false;
			int bracketStart = 0;
			int bracketEnd = 0;
			int nonDynStart = 0;
			for (int i = 0; i < expression.Length; i++) 
			{
				// Each quote toggles the state, so brackets between a pair of quotes are literal
				// text.
				if (expression[i] == '\"') 
				{
					inQuote = !inQuote;
				}
				if (!inQuote) 
				{
					if (expression[i] == '[') 
					{
						bracketStart = i + 1;
						inBracket = true;
					}
					else if (expression[i] == ']') 
					{
						bracketEnd = i;
						if (inBracket) 
						{
							// get the non dynamic part
							retStr = retStr + expression.Substring(nonDynStart, bracketStart - nonDynStart);
							// get the variable name
							tokenStr = expression.Substring(bracketStart, bracketEnd - bracketStart);
							retStr = retStr + GetXlatedName(to9000, tokenStr, ref found);
							bracketStart = bracketEnd + 1;
							nonDynStart = bracketEnd;
							inBracket = false;
						}
					}
				}
			}
			// save the remainder of the string
			retStr = retStr + expression.Substring(nonDynStart, expression.Length - nonDynStart);
			return retStr;
		}

		/// <summary>
		/// Maps one field name between the two tables: to9000 looks it up in _800DynamicNames and
		/// returns the 9000 name at the same index, false goes the other way. found is true on a
		/// match and also whenever no lookup happens, outside 9000 mode or for an empty name; an
		/// unmatched name comes back unchanged with found false, which the mag stripe copies use to
		/// fall back to expression translation.
		/// </summary>
		private string GetXlatedName(bool to9000, string name, ref bool found)
		{
            found = true;
            if (!_isCcure9000)
            {
                return name;
            }

			if (name == "") 
			{
				return name;
			}

			string retStr = name;
			found = false;
			if (to9000)
			{
				for (int i = 0; i < _800DynamicNames.Length; i++)
				{
					if (name == _800DynamicNames[i])
					{
						retStr = _9000DynamicNames[i];
						found = true;
						break;
					}
				}
			}
			else
			{
				for (int i = 0; i < _9000DynamicNames.Length; i++)
				{
					if (name == _9000DynamicNames[i])
					{
						retStr = _800DynamicNames[i];
						found = true;
						break;
					}
				}
			}
			return retStr;
		}

		/// <summary>
		/// Copies every badge-wide setting from the import/export layout into _badgeData. Each mag
		/// stripe content is first treated as a single field name and, if not in the table, as an
		/// expression: Card_# becomes CardNumber, while [Card_#] misses as a name and becomes
		/// [CardNumber] through expression translation. Outside 9000 mode all contents are kept as
		/// read.
		/// </summary>
		private void CopyLayoutForLoad(CCUREIDImportExportFile.BadgeLayout source) 
		{
			BadgeHeader destin = this;
			bool found = false;
			destin._badgeData.BadgeScale = source.BadgeScale;
			destin._badgeData.BadgeNbrSides = source.BadgeNbrSides;
			destin._badgeData.BadgeOrientation = source.BadgeOrientation;
			destin._badgeData.BadgeHeight = source.BadgeHeight;
			destin._badgeData.BadgeWidth = source.BadgeWidth;
			destin._badgeData.BadgeFrontBGColor = source.BadgeFrontBGColor;
			destin._badgeData.BadgeFrontImagePath = source.BadgeFrontImagePath;
			destin._badgeData.BadgeFrontImageFit = source.BadgeFrontImageFit;
			destin._badgeData.BadgeFrontImageGhostValue = source.BadgeFrontImageGhostValue;
			destin._badgeData.BadgeFrontImagePrint = source.BadgeFrontImagePrint;
			destin._badgeData.BadgeRearBGColor = source.BadgeRearBGColor;
			destin._badgeData.BadgeRearImagePath = source.BadgeRearImagePath;
			destin._badgeData.BadgeRearImageFit = source.BadgeRearImageFit;
			destin._badgeData.BadgeRearImageGhostValue = source.BadgeRearImageGhostValue;
			destin._badgeData.BadgeRearImagePrint = source.BadgeRearImagePrint;
			destin._badgeData.BadgeMag1Encode = source.BadgeMag1Encode;
			destin._badgeData.BadgeMag1Contents = GetXlatedName(true, source.BadgeMag1Contents, ref found);
			if (!found)
			{
				destin._badgeData.BadgeMag1Contents = 
					XlateDynamicExpression(true, source.BadgeMag1Contents);
			}
			destin._badgeData.BadgeMag2Encode = source.BadgeMag2Encode;
			destin._badgeData.BadgeMag2Contents = GetXlatedName(true, source.BadgeMag2Contents, ref found);
			if (!found)
			{
				destin._badgeData.BadgeMag2Contents = 
					XlateDynamicExpression(true, source.BadgeMag2Contents);
			}
			destin._badgeData.BadgeMag3Encode = source.BadgeMag3Encode;
			destin._badgeData.BadgeMag3Contents = GetXlatedName(true, source.BadgeMag3Contents, ref found);
			if (!found)
			{
				destin._badgeData.BadgeMag3Contents = 
					XlateDynamicExpression(true, source.BadgeMag3Contents);
			}
			destin._badgeData.BadgeMagOrientation = source.BadgeMagOrientation;
			destin._badgeData.BadgeScreenDPI_X = source.BadgeScreenDPI_X;
			destin._badgeData.BadgeScreenDPI_Y = source.BadgeScreenDPI_Y;

			destin._badgeData.BadgeFrontBorderWidth = source.BadgeFrontBorderWidth;
			destin._badgeData.BadgeFrontBorderHeight = source.BadgeFrontBorderHeight;
			destin._badgeData.BadgeFrontBorderColorTop = source.BadgeFrontBorderColorTop;
			destin._badgeData.BadgeFrontBorderColorBottom = source.BadgeFrontBorderColorBottom;
			destin._badgeData.BadgeFrontBorderColorLeft = source.BadgeFrontBorderColorLeft;
			destin._badgeData.BadgeFrontBorderColorRight = source.BadgeFrontBorderColorRight;
			destin._badgeData.BadgeFrontBorderType = source.BadgeFrontBorderType;
            destin._badgeData.BadgeFrontBorderDrawAround = source.BadgeFrontBorderDrawAround;
			destin._badgeData.BadgeRearBorderWidth = source.BadgeRearBorderWidth;
			destin._badgeData.BadgeRearBorderHeight = source.BadgeRearBorderHeight;
			destin._badgeData.BadgeRearBorderColorTop = source.BadgeRearBorderColorTop;
			destin._badgeData.BadgeRearBorderColorBottom = source.BadgeRearBorderColorBottom;
			destin._badgeData.BadgeRearBorderColorLeft = source.BadgeRearBorderColorLeft;
			destin._badgeData.BadgeRearBorderColorRight = source.BadgeRearBorderColorRight;
			destin._badgeData.BadgeRearBorderType = source.BadgeRearBorderType;
            destin._badgeData.BadgeRearBorderDrawAround = source.BadgeRearBorderDrawAround;

			destin._badgeData.BadgeFrontGradientBlendColor = source.BadgeFrontGradientBlendColor;
			destin._badgeData.BadgeFrontGradientBlendValue = source.BadgeFrontGradientBlendValue;
			destin._badgeData.BadgeFrontGradientType = source.BadgeFrontGradientType;
			destin._badgeData.BadgeRearGradientBlendColor = source.BadgeRearGradientBlendColor;
			destin._badgeData.BadgeRearGradientBlendValue = source.BadgeRearGradientBlendValue;
			destin._badgeData.BadgeRearGradientType = source.BadgeRearGradientType;
			// The file's own version is copied, so ProcessVersionUpgrades can tell whether its
			// objects need converting.
			destin._badgeData.BadgeVersion = source.BadgeVersion;
		}

		/// <summary>
		/// Mirror of CopyLayoutForLoad: copies the badge-wide settings out of _badgeData and maps
		/// mag stripe names and expressions back to the import/export names, so in 9000 mode names
		/// found in the tables are written as they were read.
		/// </summary>
		private void CopyLayoutForSave(CCUREIDImportExportFile.BadgeLayout destin) 
		{
			bool found = false;
			destin.BadgeScale = this._badgeData.BadgeScale;
			destin.BadgeNbrSides = this._badgeData.BadgeNbrSides;
			destin.BadgeOrientation = this._badgeData.BadgeOrientation;
			destin.BadgeHeight = this._badgeData.BadgeHeight;
			destin.BadgeWidth = this._badgeData.BadgeWidth;
			destin.BadgeFrontBGColor = this._badgeData.BadgeFrontBGColor;
			destin.BadgeFrontImagePath = this._badgeData.BadgeFrontImagePath;
			destin.BadgeFrontImageFit = this._badgeData.BadgeFrontImageFit;
			destin.BadgeFrontImageGhostValue = this._badgeData.BadgeFrontImageGhostValue;
			destin.BadgeFrontImagePrint = this._badgeData.BadgeFrontImagePrint;
			destin.BadgeRearBGColor = this._badgeData.BadgeRearBGColor;
			destin.BadgeRearImagePath = this._badgeData.BadgeRearImagePath;
			destin.BadgeRearImageFit = this._badgeData.BadgeRearImageFit;
			destin.BadgeRearImageGhostValue = this._badgeData.BadgeRearImageGhostValue;
			destin.BadgeRearImagePrint = this._badgeData.BadgeRearImagePrint;
			destin.BadgeMag1Encode = this._badgeData.BadgeMag1Encode;
			destin.BadgeMag1Contents = GetXlatedName(false, _badgeData.BadgeMag1Contents, ref found);
			if (!found)
			{
				destin.BadgeMag1Contents = 
					XlateDynamicExpression(false, this._badgeData.BadgeMag1Contents);
			}
			destin.BadgeMag2Encode = this._badgeData.BadgeMag2Encode;
			destin.BadgeMag2Contents = GetXlatedName(false, _badgeData.BadgeMag2Contents, ref found);
			if (!found)
			{
				destin.BadgeMag2Contents = 
					XlateDynamicExpression(false, this._badgeData.BadgeMag2Contents);
			}
			destin.BadgeMag3Encode = this._badgeData.BadgeMag3Encode;
			destin.BadgeMag3Contents = GetXlatedName(false, _badgeData.BadgeMag3Contents, ref found);
			if (!found)
			{
				destin.BadgeMag3Contents = 
					XlateDynamicExpression(false, this._badgeData.BadgeMag3Contents);
			}
			destin.BadgeMagOrientation = this._badgeData.BadgeMagOrientation;
			destin.BadgeScreenDPI_X = this._badgeData.BadgeScreenDPI_X;
			destin.BadgeScreenDPI_Y = this._badgeData.BadgeScreenDPI_Y;

			destin.BadgeFrontBorderWidth = this._badgeData.BadgeFrontBorderWidth;
			destin.BadgeFrontBorderHeight = this._badgeData.BadgeFrontBorderHeight;
			destin.BadgeFrontBorderColorTop = this._badgeData.BadgeFrontBorderColorTop;
			destin.BadgeFrontBorderColorBottom = this._badgeData.BadgeFrontBorderColorBottom;
			destin.BadgeFrontBorderColorLeft = this._badgeData.BadgeFrontBorderColorLeft;
			destin.BadgeFrontBorderColorRight = this._badgeData.BadgeFrontBorderColorRight;
			destin.BadgeFrontBorderType = this._badgeData.BadgeFrontBorderType;
            destin.BadgeFrontBorderDrawAround = this._badgeData.BadgeFrontBorderDrawAround;
			destin.BadgeRearBorderWidth = this._badgeData.BadgeRearBorderWidth;
			destin.BadgeRearBorderHeight = this._badgeData.BadgeRearBorderHeight;
			destin.BadgeRearBorderColorTop = this._badgeData.BadgeRearBorderColorTop;
			destin.BadgeRearBorderColorBottom = this._badgeData.BadgeRearBorderColorBottom;
			destin.BadgeRearBorderColorLeft = this._badgeData.BadgeRearBorderColorLeft;
			destin.BadgeRearBorderColorRight = this._badgeData.BadgeRearBorderColorRight;
			destin.BadgeRearBorderType = this._badgeData.BadgeRearBorderType;
            destin.BadgeRearBorderDrawAround = this._badgeData.BadgeRearBorderDrawAround;

			destin.BadgeFrontGradientBlendColor = this._badgeData.BadgeFrontGradientBlendColor;
			destin.BadgeFrontGradientBlendValue = this._badgeData.BadgeFrontGradientBlendValue;
			destin.BadgeFrontGradientType = this._badgeData.BadgeFrontGradientType;
			destin.BadgeRearGradientBlendColor = this._badgeData.BadgeRearGradientBlendColor;
			destin.BadgeRearGradientBlendValue = this._badgeData.BadgeRearGradientBlendValue;
			destin.BadgeRearGradientType = this._badgeData.BadgeRearGradientType;
			destin.BadgeVersion = this._badgeData.BadgeVersion;
		}

		/// <summary>
		/// Turns each object entry of the import/export layout into a BadgeObject, copies its
		/// settings, translates its field names and expressions, loads it, copies static images on
		/// import and adds it to a side list and to _badgeData. In Design mode a dynamic text entry
		/// whose field _fileData does not know is reported and left out; since it never reaches
		/// _badgeData, no clean-up pass is needed, unlike the 9000 branch of Load.
		/// </summary>
		private void CopyObjectsForLoad(
			CCUREIDImportExportFile.BadgeLayout source, 
			BadgeTypes type, string importInto, StartupMode mode) 
		{
			bool found = false;
			BadgeObject newObj;
			CCUREIDImportExportFile.BadgeObjectData data;
			int ndx = 1;
			for (int i = 0; i < source.ObjectCount; i++) 
			{
				data = source[i];
				// check for dynamic data that is no longer in the CCURE database
				if ((mode == StartupMode.Design) && 
					(data.TextSource == TextSourceEnum.DynamicText) && 
					(!_fileData.CheckDataName(GetXlatedName(true, data.TextDynamicTag, ref found))))
				{
					MessageBox.Show((_resources.GetString("FieldText") + " [" +
						data.TextDynamicTag + "]" + 
						_resources.GetString("DoesntExistText")),
						_resources.GetString("CCureIdError.Text"), MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
				else
				{
					newObj = CreateObject(data.ControlType);
					newObj.ControlType = data.ControlType;
					newObj.BCBGMode = data.BCBGMode;
					newObj.BCCaptionText = data.BCCaptionText;
					newObj.BCCaptionSource = data.BCCaptionSource;
					// Only the caption source in use keeps a value: a dynamic tag is translated
					// and the expression cleared, an expression is translated and the tag cleared,
					// and any other source clears both.
					if (newObj.BCCaptionSource == BCCaptionSourceEnum.DynamicText)
					{
						newObj.BCCaptionDynamicTag = GetXlatedName(true, data.BCCaptionDynamicTag, ref found);
						newObj.BCCaptionExpression = "";
					}
					else if (newObj.BCCaptionSource == BCCaptionSourceEnum.Expression)
					{
						newObj.BCCaptionExpression = XlateDynamicExpression(true, data.BCCaptionExpression);
						newObj.BCCaptionDynamicTag = "";
					}
					else
					{
						newObj.BCCaptionExpression = "";
						newObj.BCCaptionDynamicTag = "";
					}
					newObj.BCCaptionTextColor = data.BCCaptionTextColor;
					newObj.BCCaptionAlignment = data.BCCaptionAlignment;
					newObj.BCCaptionFontName = data.BCCaptionFontName;
					newObj.BCCaptionFontSize = data.BCCaptionFontSize;
					newObj.BCCaptionFontBold = data.BCCaptionFontBold;
					newObj.BCCaptionFontItalic = data.BCCaptionFontItalic;
					newObj.BCCaptionFontUnderline = data.BCCaptionFontUnderline;
					newObj.BCData = data.BCData;
					newObj.BCColorBG = data.BCColorBG;
					newObj.BCColorFG = data.BCColorFG;
					newObj.BCExpression = data.BCExpression;
					// An empty barcode expression means the data comes from BCDataField, which is
					// translated; otherwise the expression is translated and BCDataField is set to
					// "=".
					if (data.BCExpression == "") 
					{
						newObj.BCDataField = GetXlatedName(true, data.BCDataField, ref found);
						newObj.BCExpression = "";
					}
					else 
					{
						newObj.BCExpression = XlateDynamicExpression(true, data.BCExpression);
						newObj.BCDataField = "=";
					}
					newObj.BCHasCaption = data.BCHasCaption;
					newObj.BCHeight = data.BCHeight;
					newObj.BCMagPct = data.BCMagPct;
					newObj.BCMaskResinBlack = data.BCMaskResinBlack;
					newObj.BCSymbology = data.BCSymbology;
					newObj.BCWidth = data.BCWidth;
					newObj.BackgroundDetect = data.BackgroundDetect;
					newObj.BGDetectColorNew = data.BGDetectColorNew;
					newObj.BGDetectColorOld = data.BGDetectColorOld;
					newObj.BGDetectToleranceLevel = data.BGDetectToleranceLevel;
					newObj.BGDetectSubstitutionType = data.BGDetectSubstitutionType;
					newObj.BGDetectColorSelected = data.BGDetectColorSelected;
					newObj.BGDetectColorSource = data.BGDetectColorSource;
					newObj.Ghosted = data.Ghosted;
					newObj.GhostingValue = data.GhostingValue;
					newObj.Transparent = data.Transparent;
					newObj.TransparencyValue = data.TransparencyValue;
					newObj.Grayscale = data.Grayscale;
					newObj.GrayscaleValue = data.GrayscaleValue;
					newObj.Brightness = data.Brightness;
					newObj.Contrast = data.Contrast;
					newObj.RedValue = data.RedValue;
					newObj.GreenValue = data.GreenValue;
					newObj.BlueValue = data.BlueValue;
					newObj.HueValue = data.HueValue;
					newObj.SaturationValue = data.SaturationValue;
					newObj.SharpenRadius = data.SharpenRadius;
					newObj.SharpenDepth = data.SharpenDepth;
					newObj.BorderColorBottom = data.BorderColorBottom;
					newObj.BorderColorLeft = data.BorderColorLeft;
					newObj.BorderColorRight = data.BorderColorRight;
					newObj.BorderColorTop = data.BorderColorTop;
					newObj.BorderHeight = data.BorderHeight;
					newObj.BorderType = data.BorderType;
					newObj.BorderWidth = data.BorderWidth;
                    newObj.BorderDrawAround = data.BorderDrawAround;
					newObj.BackColor = data.BackColor;
					newObj.Side = data.Side;
					newObj.Enabled = data.Enabled;
					newObj.Visible = data.Visible;
					newObj.Left = data.Left;
					newObj.Top = data.Top;
					newObj.Width = data.Width;
					newObj.Height = data.Height;
					newObj.Aspect = data.Aspect;
					newObj.AspectH = data.AspectH;
					newObj.AspectV = data.AspectV;
					newObj.BGImagePath = data.BGImagePath;
					newObj.ImageDisplayAngle = data.ImageDisplayAngle;
					// Dynamic file name fields are translated whatever the text source; unmatched
					// names pass through unchanged.
					newObj.FilenameDynamic = GetXlatedName(true, data.FilenameDynamic, ref found);
					newObj.FilenameDynamicTag = GetXlatedName(true, data.FilenameDynamicTag, ref found);
					newObj.FilenameStatic = data.FilenameStatic;
					newObj.ForeColor = data.ForeColor;
					newObj.FontBold = data.FontBold;
					newObj.FontColor = data.FontColor;
					newObj.FontItalic = data.FontItalic;
					newObj.FontUnderlined = data.FontUnderlined;
					newObj.FontName = data.FontName;
					newObj.FontSize = data.FontSize;
					newObj.TextAlignH = data.TextAlignH;
					newObj.TextAlignV = data.TextAlignV;
					newObj.TextAngle = data.TextAngle;
					newObj.TextAutoFitStyle = data.TextAutoFitStyle;
					newObj.TextBGStyle = data.TextBGStyle;
					newObj.Text = data.Text;
					newObj.TextSource = data.TextSource;
					// Text follows the same rule as the barcode caption, with DatabaseField
					// translated alongside the tag or the expression.
					if (newObj.TextSource == TextSourceEnum.DynamicText)
					{
						newObj.TextDynamicTag = GetXlatedName(true, data.TextDynamicTag, ref found);
						newObj.DatabaseField = GetXlatedName(true, data.DatabaseField, ref found);
						newObj.TextExpression = "";
					}
					else if (newObj.TextSource == TextSourceEnum.Expression)
					{
						newObj.TextExpression = XlateDynamicExpression(true, data.TextExpression);
						newObj.DatabaseField = XlateDynamicExpression(true, data.DatabaseField);
						newObj.TextDynamicTag = "";
					}
					else
					{
						newObj.TextExpression = "";
						newObj.DatabaseField = "";
						newObj.TextDynamicTag = "";
					}
					newObj.TextWrapStyle = data.TextWrapStyle;
					newObj.TextAsGraphic = data.TextAsGraphic;
					newObj.BackgroundTransparentValue = data.BackgroundTransparentValue;
					newObj.GradientBlendColor = data.GradientBlendColor;
					newObj.GradientBlendValue = data.GradientBlendValue;
					newObj.GradientType = data.GradientType;
					newObj.EdgeDetectValue = data.EdgeDetectValue;
                    // The object loads from its own ObjectData, which now holds the settings
                    // copied above.
                    if (type == BadgeTypes.BADGE_TYPE_BDG)
                    {
                        newObj.LoadBDGObject(newObj.ObjectData, _badgeMode, importInto);
                    }
                    else
                    {
                        newObj.LoadSWBObject(newObj.ObjectData, _badgeMode, importInto);
                    }

					// if importing, copy static image and update the link
					if (importInto != "") 
					{
						// On import, static images of image, portrait and signature objects with a
						// static file name are copied. In 9000 mode the copy goes to the server's
						// Stc folder and only BGImagePath is updated; otherwise it goes to an stc
						// folder beside importInto and FilenameStatic gets the same new path.
						if ((newObj.ControlType == CCureIDControlTypes.StaticImage) ||
							(newObj.ControlType == CCureIDControlTypes.Portrait) ||
							(newObj.ControlType == CCureIDControlTypes.Signature) ||
							(newObj.ControlType == CCureIDControlTypes.Image)) 
						{
							if (newObj.FilenameStatic != "")
							{
								if (_isCcure9000) 
								{
									newObj.BGImagePath = 
										CopyToStcBck(_badgePath, newObj.BGImagePath, CCureIDControlTypes.StaticImage);
								}
								else
								{
									newObj.BGImagePath = 
										CopyBitmap(importInto, newObj.BGImagePath, CCureIDControlTypes.StaticImage);
									newObj.FilenameStatic = newObj.BGImagePath;
								}
							}
						}
					}

					// true also adds the object's data to _badgeData, making it part of what Save
					// writes and what ProcessVersionUpgrades visits.
					AddObject(newObj, ndx, true);
					ndx++;
				}
			}
		}
		
		/// <summary>
		/// Builds one import/export object entry per _badgeData entry, in layout order, mapping
		/// names back with to9000 false. A non-empty exportFrom is the export target path: static
		/// images of image, portrait and signature objects are then copied into an stc folder
		/// beside it and both BGImagePath and FilenameStatic point at the copy.
		/// </summary>
		private void CopyObjectsForSave(CCUREIDImportExportFile.BadgeLayout bil, string exportFrom) 
		{
			bool found = false;
			CCUREIDBadgeData.BadgeLayout badge = _badgeData;
			CCUREIDBadgeData.BadgeObjectData data;
			CCUREIDImportExportFile.BadgeObjectData newObj;
			for (int i = 0; i < badge.ObjectCount; i++) 
			{
				data = badge[i];
				newObj = new CCUREIDImportExportFile.BadgeObjectData();
				newObj.ControlType = data.ControlType;
				newObj.BCBGMode = data.BCBGMode;
				newObj.BCCaptionText = data.BCCaptionText;
				newObj.BCCaptionSource = data.BCCaptionSource;
				if (newObj.BCCaptionSource == BCCaptionSourceEnum.DynamicText)
				{
					newObj.BCCaptionDynamicTag = GetXlatedName(false, data.BCCaptionDynamicTag, ref found);
					newObj.BCCaptionExpression = "";
				}
				else if (newObj.BCCaptionSource == BCCaptionSourceEnum.Expression)
				{
					newObj.BCCaptionExpression = XlateDynamicExpression(false, data.BCCaptionExpression);
					newObj.BCCaptionDynamicTag = "";
				}
				else
				{
					newObj.BCCaptionExpression = "";
					newObj.BCCaptionDynamicTag = "";
				}
				newObj.BCCaptionTextColor = data.BCCaptionTextColor;
				newObj.BCCaptionAlignment = data.BCCaptionAlignment;
				newObj.BCCaptionFontName = data.BCCaptionFontName;
				newObj.BCCaptionFontSize = data.BCCaptionFontSize;
				newObj.BCCaptionFontBold = data.BCCaptionFontBold;
				newObj.BCCaptionFontItalic = data.BCCaptionFontItalic;
				newObj.BCCaptionFontUnderline = data.BCCaptionFontUnderline;
				newObj.BCData = data.BCData;
				newObj.BCColorBG = data.BCColorBG;
				newObj.BCColorFG = data.BCColorFG;
				newObj.BCExpression = data.BCExpression;
				if (data.BCExpression == "") 
				{
					newObj.BCDataField = GetXlatedName(false, data.BCDataField, ref found);
					newObj.BCExpression = "";
				}
				else 
				{
					newObj.BCExpression = XlateDynamicExpression( false, data.BCExpression);
					newObj.BCDataField = "=";
				}
				newObj.BCHasCaption = data.BCHasCaption;
				newObj.BCHeight = data.BCHeight;
				newObj.BCMagPct = data.BCMagPct;
				newObj.BCMaskResinBlack = data.BCMaskResinBlack;
				newObj.BCSymbology = data.BCSymbology;
				newObj.BCWidth = data.BCWidth;
				newObj.BackgroundDetect = data.BackgroundDetect;
				newObj.BGDetectColorNew = data.BGDetectColorNew;
				newObj.BGDetectColorOld = data.BGDetectColorOld;
				newObj.BGDetectToleranceLevel = data.BGDetectToleranceLevel;
				newObj.BGDetectSubstitutionType = data.BGDetectSubstitutionType;
				newObj.BGDetectColorSelected = data.BGDetectColorSelected;
				newObj.BGDetectColorSource = data.BGDetectColorSource;
				newObj.Ghosted = data.Ghosted;
				newObj.GhostingValue = data.GhostingValue;
				newObj.Transparent = data.Transparent;
				newObj.TransparencyValue = data.TransparencyValue;
				newObj.Grayscale = data.Grayscale;
				newObj.GrayscaleValue = data.GrayscaleValue;
				newObj.Brightness = data.Brightness;
				newObj.Contrast = data.Contrast;
				newObj.RedValue = data.RedValue;
				newObj.GreenValue = data.GreenValue;
				newObj.BlueValue = data.BlueValue;
				newObj.HueValue = data.HueValue;
				newObj.SaturationValue = data.SaturationValue;
				newObj.SharpenRadius = data.SharpenRadius;
				newObj.SharpenDepth = data.SharpenDepth;
				newObj.BorderColorBottom = data.BorderColorBottom;
				newObj.BorderColorLeft = data.BorderColorLeft;
				newObj.BorderColorRight = data.BorderColorRight;
				newObj.BorderColorTop = data.BorderColorTop;
				newObj.BorderHeight = data.BorderHeight;
				newObj.BorderType = data.BorderType;
				newObj.BorderWidth = data.BorderWidth;
                newObj.BorderDrawAround = data.BorderDrawAround;
				newObj.BackColor = data.BackColor;
				newObj.Side = data.Side;
				newObj.Enabled = data.Enabled;
				newObj.Visible = data.Visible;
				newObj.Left = data.Left;
				newObj.Top = data.Top;
				newObj.Width = data.Width;
				newObj.Height = data.Height;
				newObj.Aspect = data.Aspect;
				newObj.AspectH = data.AspectH;
				newObj.AspectV = data.AspectV;
				newObj.BGImagePath = data.BGImagePath;
				newObj.ImageDisplayAngle = data.ImageDisplayAngle;
				newObj.FilenameDynamic = GetXlatedName(false, data.FilenameDynamic, ref found);
				newObj.FilenameDynamicTag = GetXlatedName(false, data.FilenameDynamicTag, ref found);
				newObj.FilenameStatic = data.FilenameStatic;
				newObj.ForeColor = data.ForeColor;
				newObj.FontBold = data.FontBold;
				newObj.FontColor = data.FontColor;
				newObj.FontItalic = data.FontItalic;
				newObj.FontUnderlined = data.FontUnderlined;
				newObj.FontName = data.FontName;
				newObj.FontSize = data.FontSize;
				newObj.TextAlignH = data.TextAlignH;
				newObj.TextAlignV = data.TextAlignV;
				newObj.TextAngle = data.TextAngle;
				newObj.TextAutoFitStyle = data.TextAutoFitStyle;
				newObj.TextBGStyle = data.TextBGStyle;
				newObj.Text = data.Text;
				newObj.TextSource = data.TextSource;
				if (newObj.TextSource == TextSourceEnum.DynamicText)
				{
					newObj.TextDynamicTag = GetXlatedName(false, data.TextDynamicTag, ref found);
					newObj.DatabaseField = GetXlatedName(false, data.DatabaseField, ref found);
					newObj.TextExpression = "";
				}
				else if (newObj.TextSource == TextSourceEnum.Expression)
				{
					newObj.TextExpression = XlateDynamicExpression(false, data.TextExpression);
					newObj.DatabaseField = XlateDynamicExpression(false, data.DatabaseField);
					newObj.TextDynamicTag = "";
				}
				else
				{
					newObj.TextExpression = "";
					newObj.DatabaseField = "";
					newObj.TextDynamicTag = "";
				}
				newObj.TextWrapStyle = data.TextWrapStyle;
				newObj.TextAsGraphic = data.TextAsGraphic;
				newObj.BackgroundTransparentValue = data.BackgroundTransparentValue;
				newObj.GradientBlendColor = data.GradientBlendColor;
				newObj.GradientBlendValue = data.GradientBlendValue;
				newObj.GradientType = data.GradientType;
				newObj.EdgeDetectValue = data.EdgeDetectValue;

				if (exportFrom != "") 
				{
					// covert .stc/.bsc image path
					if ((newObj.ControlType == CCureIDControlTypes.StaticImage) ||
						(newObj.ControlType == CCureIDControlTypes.Portrait) ||
						(newObj.ControlType == CCureIDControlTypes.Signature) ||
						(newObj.ControlType == CCureIDControlTypes.Image)) 
					{
						if (newObj.FilenameStatic != "") 
						{
							newObj.BGImagePath = 
								CopyBitmap(exportFrom, newObj.BGImagePath, 
								CCureIDControlTypes.StaticImage);
							newObj.FilenameStatic = newObj.BGImagePath;
						}
					}
				}
				// The OBJECTnnn name given by AddObject is written out unchanged.
				newObj.Name = data.Name;
				// Capacity grows ten slots ahead whenever index i would reach it, and Insert at i
				// keeps the saved order the same as the layout order; an Insert error is caught
				// and that entry is left out.
				if (bil.BadgeList.Capacity <= i) 
				{
					bil.BadgeList.Capacity = i + 10;
				}
				try 
				{
					bil.BadgeList.Insert(i, newObj);
				}
				catch(Exception e) 
				{
					string err = e.Message;
				}
			}
		}
		
		/// <summary>
		/// Picks the BadgeObject subclass for a control type and passes this header to it: Text and
		/// List share TextObject, Image and StaticImage share ImageObject, and any type not listed
		/// also becomes a TextObject. The object is always initialised in Design mode; callers then
		/// load the stored settings into it.
		/// </summary>
		private BadgeObject CreateObject(CCureIDControlTypes ctrlType) 
		{
			BadgeObject newObj = null;
			switch (ctrlType) 
			{
				case CCureIDControlTypes.Text:
				case CCureIDControlTypes.List:
					newObj = new TextObject(this);
					break;
				case CCureIDControlTypes.Barcode:
					newObj = new BarcodeObject(this);
					break;
				case CCureIDControlTypes.Image:
				case CCureIDControlTypes.StaticImage:
					newObj = new ImageObject(this);
					break;
				case CCureIDControlTypes.Portrait:
					newObj = new PortraitObject(this);
					break;
				case CCureIDControlTypes.Signature:
					newObj = new SignatureObject(this);
					break;
				default:
					newObj = new TextObject(this);
					break;
			}
			newObj.NewObject(StartupMode.Design);
			return newObj;
		}

        #endregion

        #region Public Properties

        /// <summary>
        /// Changing the badge path changes the Bck and Stc folders that later image lookups and
        /// copies use.
        /// </summary>
        public string BadgePath 
		{
			set { _badgePath = value; }
			get { return _badgePath; }
		}

		public StartupMode BadgeMode 
		{
			set { _badgeMode = value; }
			get { return _badgeMode; }
		}

		/// <summary>
		/// Replaces the field data Load created; DeleteObject and the Design-mode field check use
		/// whatever is set here.
		/// </summary>
		public FileData FileData 
		{
			set { _fileData = value; }
			get { return _fileData; }
		}

		public ResourceManager Resources 
		{
			set { _resources = value; }
			get { return _resources; }
		}

		/// <summary>
		/// After Load this holds the name before resolution, while BadgeFrontImagePath holds the
		/// resolved path.
		/// </summary>
		public string BadgeFrontImageName 
		{
			set { _badgeFrontImageName = value; }
			get { return _badgeFrontImageName; }
		}

		public Bitmap BadgeFrontImageBitmap 
		{
			set { _badgeFrontImageBitmap = value; }
			get { return _badgeFrontImageBitmap; }
		}

		public string BadgeRearImageName 
		{
			set { _badgeRearImageName = value; }
			get { return _badgeRearImageName; }
		}

		public Bitmap BadgeRearImageBitmap 
		{
			set { _badgeRearImageBitmap = value; }
			get { return _badgeRearImageBitmap; }
		}

		/// <summary>
		/// Setting a new list bypasses AddObject, so _badgeData is not updated to match.
		/// </summary>
		public ArrayList FrontBadgeObjects 
		{
			set { _frontBadgeObjects = value; }
			get { return _frontBadgeObjects; }
		}

		public ArrayList RearBadgeObjects 
		{
			set { _rearBadgeObjects = value; }
			get { return _rearBadgeObjects; }
		}

		public int colOffset 
		{
			set { _colOffset = value; }
			get { return _colOffset; }
		}

		public int rowOffset 
		{
			set { _rowOffset = value; }
			get { return _rowOffset; }
		}

		/// <summary>
		/// From here on each property reads and writes _badgeData, so values follow the layout Load
		/// left there and are what Save writes.
		/// </summary>
		public ScaleMode BadgeScale 
		{
			set { _badgeData.BadgeScale = value; }
			get { return _badgeData.BadgeScale; }
		}

		public int BadgeNbrSides 
		{
			set { _badgeData.BadgeNbrSides = value; }
			get { return _badgeData.BadgeNbrSides; }
		}

		public BadgeOrientation BadgeOrientation 
		{
			set { _badgeData.BadgeOrientation = value; }
			get { return _badgeData.BadgeOrientation; }
		}

		public float BadgeHeight 
		{
			set { _badgeData.BadgeHeight = value; }
			get { return _badgeData.BadgeHeight; }
		}

		public float BadgeWidth 
		{
			set { _badgeData.BadgeWidth = value; }
			get { return _badgeData.BadgeWidth; }
		}

		public Color BadgeFrontBGColor 
		{
			set { _badgeData.BadgeFrontBGColor = value; }
			get { return _badgeData.BadgeFrontBGColor; }
		}

		/// <summary>
		/// DrawBackground draws an image only when this is non-empty; Load stores the resolved full
		/// path or empty here.
		/// </summary>
		public string BadgeFrontImagePath 
		{
			set { _badgeData.BadgeFrontImagePath = value; }
			get { return _badgeData.BadgeFrontImagePath; }
		}

		public bool BadgeFrontImageFit 
		{
			set { _badgeData.BadgeFrontImageFit = value; }
			get { return _badgeData.BadgeFrontImageFit; }
		}

		/// <summary>
		/// Percentage toward white used by DrawBackground; 0 turns ghosting off.
		/// </summary>
		public int BadgeFrontImageGhostValue 
		{
			set { _badgeData.BadgeFrontImageGhostValue = value; }
			get { return _badgeData.BadgeFrontImageGhostValue; }
		}

		public bool BadgeFrontImagePrint 
		{
			set { _badgeData.BadgeFrontImagePrint = value; }
			get { return _badgeData.BadgeFrontImagePrint; }
		}

		public Color BadgeRearBGColor 
		{
			set { _badgeData.BadgeRearBGColor = value; }
			get { return _badgeData.BadgeRearBGColor; }
		}

		public string BadgeRearImagePath 
		{
			set { _badgeData.BadgeRearImagePath = value; }
			get { return _badgeData.BadgeRearImagePath; }
		}

		public bool BadgeRearImageFit 
		{
			set { _badgeData.BadgeRearImageFit = value; }
			get { return _badgeData.BadgeRearImageFit; }
		}

		public int BadgeRearImageGhostValue 
		{
			set { _badgeData.BadgeRearImageGhostValue = value; }
			get { return _badgeData.BadgeRearImageGhostValue; }
		}

		public bool BadgeRearImagePrint 
		{
			set { _badgeData.BadgeRearImagePrint = value; }
			get { return _badgeData.BadgeRearImagePrint; }
		}

		public bool BadgeMag1Encode 
		{
			set { _badgeData.BadgeMag1Encode = value; }
			get { return _badgeData.BadgeMag1Encode; }
		}

		/// <summary>
		/// In 9000 mode this holds 9000 field names, or expressions using them, once Load has run
		/// through the import/export route.
		/// </summary>
		public string BadgeMag1Contents 
		{
			set { _badgeData.BadgeMag1Contents = value; }
			get { return _badgeData.BadgeMag1Contents; }
		}

		public bool BadgeMag2Encode 
		{
			set { _badgeData.BadgeMag2Encode = value; }
			get { return _badgeData.BadgeMag2Encode; }
		}

		public string BadgeMag2Contents 
		{
			set { _badgeData.BadgeMag2Contents = value; }
			get { return _badgeData.BadgeMag2Contents; }
		}

		public bool BadgeMag3Encode 
		{
			set { _badgeData.BadgeMag3Encode = value; }
			get { return _badgeData.BadgeMag3Encode; }
		}

		public string BadgeMag3Contents 
		{
			set { _badgeData.BadgeMag3Contents = value; }
			get { return _badgeData.BadgeMag3Contents; }
		}

		public bool BadgeMagOrientation 
		{
			set { _badgeData.BadgeMagOrientation = value; }
			get { return _badgeData.BadgeMagOrientation; }
		}

		public int BadgeScreenDPI_X 
		{
			set { _badgeData.BadgeScreenDPI_X = value; }
			get { return _badgeData.BadgeScreenDPI_X; }
		}

		public int BadgeScreenDPI_Y 
		{
			set { _badgeData.BadgeScreenDPI_Y = value; }
			get { return _badgeData.BadgeScreenDPI_Y; }
		}

		public int BadgeFrontBorderWidth 
		{
			set { _badgeData.BadgeFrontBorderWidth = value; }
			get { return _badgeData.BadgeFrontBorderWidth; }
		}

		public int BadgeFrontBorderHeight 
		{
			set { _badgeData.BadgeFrontBorderHeight = value; }
			get { return _badgeData.BadgeFrontBorderHeight; }
		}

		public Color BadgeFrontBorderColorTop 
		{
			set { _badgeData.BadgeFrontBorderColorTop = value; }
			get { return _badgeData.BadgeFrontBorderColorTop; }
		}

		public Color BadgeFrontBorderColorBottom 
		{
			set { _badgeData.BadgeFrontBorderColorBottom = value; }
			get { return _badgeData.BadgeFrontBorderColorBottom; }
		}

		public Color BadgeFrontBorderColorLeft 
		{
			set { _badgeData.BadgeFrontBorderColorLeft = value; }
			get { return _badgeData.BadgeFrontBorderColorLeft; }
		}

		public Color BadgeFrontBorderColorRight 
		{
			set { _badgeData.BadgeFrontBorderColorRight = value; }
			get { return _badgeData.BadgeFrontBorderColorRight; }
		}

		/// <summary>
		/// None turns off both the border and the image shrinking in DrawBackground.
		/// </summary>
		public BorderTypesEnum BadgeFrontBorderType 
		{
			set { _badgeData.BadgeFrontBorderType = value; }
			get { return _badgeData.BadgeFrontBorderType; }
		}

        /// <summary>
        /// When true and the border has a non-zero size, DrawBackground fits the image inside the
        /// border instead of under it.
        /// </summary>
        public bool BadgeFrontBorderDrawAround
        {
            set { _badgeData.BadgeFrontBorderDrawAround = value; }
            get { return _badgeData.BadgeFrontBorderDrawAround; }
        }

		public int BadgeRearBorderWidth 
		{
			set { _badgeData.BadgeRearBorderWidth = value; }
			get { return _badgeData.BadgeRearBorderWidth; }
		}

		public int BadgeRearBorderHeight 
		{
			set { _badgeData.BadgeRearBorderHeight = value; }
			get { return _badgeData.BadgeRearBorderHeight; }
		}

		public Color BadgeRearBorderColorTop 
		{
			set { _badgeData.BadgeRearBorderColorTop = value; }
			get { return _badgeData.BadgeRearBorderColorTop; }
		}

		public Color BadgeRearBorderColorBottom 
		{
			set { _badgeData.BadgeRearBorderColorBottom = value; }
			get { return _badgeData.BadgeRearBorderColorBottom; }
		}

		public Color BadgeRearBorderColorLeft
		{
			set { _badgeData.BadgeRearBorderColorLeft = value; }
			get { return _badgeData.BadgeRearBorderColorLeft; }
		}

		public Color BadgeRearBorderColorRight 
		{
			set { _badgeData.BadgeRearBorderColorRight = value; }
			get { return _badgeData.BadgeRearBorderColorRight; }
		}

		public BorderTypesEnum BadgeRearBorderType 
		{
			set { _badgeData.BadgeRearBorderType = value; }
			get { return _badgeData.BadgeRearBorderType; }
		}

        public bool BadgeRearBorderDrawAround
        {
            set { _badgeData.BadgeRearBorderDrawAround = value; }
            get { return _badgeData.BadgeRearBorderDrawAround; }
        }

		public GradientTypesEnum BadgeFrontGradientType 
		{
			set { _badgeData.BadgeFrontGradientType = value; }
			get { return _badgeData.BadgeFrontGradientType; }
		}

		public Color BadgeFrontGradientBlendColor 
		{
			set { _badgeData.BadgeFrontGradientBlendColor = value; }
			get { return _badgeData.BadgeFrontGradientBlendColor; }
		}

		public int BadgeFrontGradientBlendValue 
		{
			set { _badgeData.BadgeFrontGradientBlendValue = value; }
			get { return _badgeData.BadgeFrontGradientBlendValue; }
		}

		public GradientTypesEnum BadgeRearGradientType 
		{
			set { _badgeData.BadgeRearGradientType = value; }
			get { return _badgeData.BadgeRearGradientType; }
		}

		public Color BadgeRearGradientBlendColor 
		{
			set { _badgeData.BadgeRearGradientBlendColor = value; }
			get { return _badgeData.BadgeRearGradientBlendColor; }
		}

		public int BadgeRearGradientBlendValue 
		{
			set { _badgeData.BadgeRearGradientBlendValue = value; }
			get { return _badgeData.BadgeRearGradientBlendValue; }
		}

        /// <summary>
        /// ProcessVersionUpgrades reads this to decide whether to convert objects and then sets it.
        /// </summary>
        public int BadgeVersion
        {
            set { _badgeData.BadgeVersion = value; }
            get { return _badgeData.BadgeVersion; }
        }

		#endregion

	}
}
