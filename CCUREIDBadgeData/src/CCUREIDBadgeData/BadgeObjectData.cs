using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;


[assembly: CLSCompliant(true)]

/// ///////////////////////////////////////////////////////////////////////////
/// <summary> CCURE BadgeData </summary>
namespace CCUREIDBadgeData
{
    /// <summary>
    /// The BadgeObject class represents a CCURE IDbadge object, derived from a basic DataServiceObject.
    /// </summary>
	/// 
    [CLSCompliant(false)]
    [Guid("298AEC75-BB9B-4e61-9DA8-1889E6F5730C")]
	[PersistentClassAttribute("BadgeObjectData", false)]
	[ClassDescriptionAttribute(typeof(BadgeObjectData), "BadgeObjectDescription")]
	[DataContractAttribute(Namespace="CCUREIDBadgeData")]
	public partial class BadgeObjectData:LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, IBadgeObjectData, IComparable<BadgeObjectData>
	{
        #region Badge Object Type Constants

        /// <summary>
        /// These type names are string constants, separate from the CCureIDControlTypes enum stored
        /// in ControlType. CTRL_TYPE_TEXT is also used as the storage key of the Text property, so
        /// changing its value changes which column Text reads and writes.
        /// </summary>
        public const string CTRL_TYPE_TEXT = "Text";
        public const string CTRL_TYPE_STATIC_TEXT = "Static Text";
        public const string CTRL_TYPE_BARCODE = "Barcode";
        public const string CTRL_TYPE_IMAGE = "Image";
        public const string CTRL_TYPE_STATIC_IMAGE = "Static Image";
        public const string CTRL_TYPE_PORTRAIT = "Portrait";
        public const string CTRL_TYPE_SIGNATURE = "Signature";

        #endregion


        #region Override protected methods

        /// <summary>
        /// Runs before the object is persisted. It requires an owning layout, derives ParentID and
        /// a fallback Name from that layout, and stamps the modification fields. With no aggregate
        /// it throws, so a badge object can only be saved through its layout.
        /// </summary>
        protected override void Validate()
        {
            // Only an aggregate supplies the parent key, and the layout name is needed below to
            // build a default Name.
            if (Aggregate != null)
            {
                // The first value of the aggregate's object key becomes ParentID. This relies on
                // that value being a boxed int, otherwise the unboxing cast throws
                // InvalidCastException. ParentID is overwritten on every validation, so a value
                // set by hand or copied by CopyTo does not survive a save under a different
                // layout.
                ParentID = (int)Aggregate.ObjectKey.Values[0];

                // make sure we have a name - this is not populated by Badge Designer 3.0 - 
                // only by 3.1 and above
                if ((Name == "") || (Name == null))
                {
                    Name = string.Format("{0}: {1}", (Aggregate as BadgeLayout).Name, ObjectID);
                }
            }
            else if (Aggregate == null)
            {
                // The resource key and the OperationNotAllowed reason code let callers tell this
                // refusal apart from other data service failures. The object's ID is passed as the
                // message argument.
                throw new DataServiceException("AddingOfBadgeObjectsNotAllowed", typeof (BadgeLayout), new object[]{this.ObjectID}) {ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed};
            }

            // The modifier ID is always written as 1, whoever performs the change. These fields
            // are marked NoAuditDetail, so stamping them adds no detail lines to the audit entry.
            this.LastModifiedByID = 1;
            // Local time, not UTC, so stored timestamps follow the clock and time zone of the
            // machine that validates.
            this.LastModifiedTime = System.DateTime.Now;
        }

        /// <summary>
        /// Copies every appearance, position and content setting onto another badge object.
        /// ObjectID, Name, GUID and the LastModified fields are not copied, so the target keeps its
        /// own identity and naming. ParentID is copied but is replaced again by Validate from the
        /// target's own aggregate. A target that is not a BadgeObjectData is ignored without error.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Just copy the basics
            BadgeObjectData oNewBadgeObject;

            // "as" yields null for a foreign type, and the guard below turns the call into a no-op
            // instead of an exception.
            oNewBadgeObject = newObject as BadgeObjectData;

            // Properties are copied through their getters, so unset source values arrive as their
            // getter defaults, not as nulls. After a copy the target no longer tells "never set"
            // apart from "set to the default".
            if (oNewBadgeObject != null)
            {
                oNewBadgeObject.Aspect = this.Aspect;
                oNewBadgeObject.AspectH = this.AspectH;
                oNewBadgeObject.AspectV = this.AspectV;
                // Colours go through ToArgb and FromArgb on each side. The target ends up with an
                // equivalent ARGB colour but not a named one, so comparing it with Color.White by
                // Equals fails even when the pixels match.
                oNewBadgeObject.BackColor = this.BackColor;
                oNewBadgeObject.BackgroundDetect = this.BackgroundDetect;
                oNewBadgeObject.BCBGMode = this.BCBGMode;
                oNewBadgeObject.BCCaptionAlignment = this.BCCaptionAlignment;
                oNewBadgeObject.BCCaptionDynamicTag = this.BCCaptionDynamicTag;
                oNewBadgeObject.BCCaptionExpression = this.BCCaptionExpression;
                oNewBadgeObject.BCCaptionFontBold = this.BCCaptionFontBold;
                oNewBadgeObject.BCCaptionFontItalic = this.BCCaptionFontItalic;
                oNewBadgeObject.BCCaptionFontName = this.BCCaptionFontName;
                oNewBadgeObject.BCCaptionFontSize = this.BCCaptionFontSize;
                oNewBadgeObject.BCCaptionFontUnderline = this.BCCaptionFontUnderline;
                oNewBadgeObject.BCCaptionSource = this.BCCaptionSource;
                oNewBadgeObject.BCCaptionText = this.BCCaptionText;
                oNewBadgeObject.BCCaptionTextColor = this.BCCaptionTextColor;
                oNewBadgeObject.BCColorBG = this.BCColorBG;
                oNewBadgeObject.BCColorFG = this.BCColorFG;
                oNewBadgeObject.BCData = this.BCData;
                oNewBadgeObject.BCDataField = this.BCDataField;
                oNewBadgeObject.BCExpression = this.BCExpression;
                oNewBadgeObject.BCHasCaption = this.BCHasCaption;
                oNewBadgeObject.BCHeight = this.BCHeight;
                oNewBadgeObject.BCMagPct = this.BCMagPct;
                oNewBadgeObject.BCMaskResinBlack = this.BCMaskResinBlack;
                oNewBadgeObject.BCSymbology = this.BCSymbology;
                oNewBadgeObject.BCWidth = this.BCWidth;
                oNewBadgeObject.BGDetectColorNew = this.BGDetectColorNew;
                oNewBadgeObject.BGDetectColorOld = this.BGDetectColorOld;
                oNewBadgeObject.BGDetectColorSelected = this.BGDetectColorSelected;
                oNewBadgeObject.BGDetectColorSource = this.BGDetectColorSource;
                oNewBadgeObject.BGDetectSubstitutionType = this.BGDetectSubstitutionType;
                oNewBadgeObject.BGDetectToleranceLevel = this.BGDetectToleranceLevel;
                oNewBadgeObject.BGImagePath = this.BGImagePath;
                oNewBadgeObject.BlueValue = this.BlueValue;
                oNewBadgeObject.BorderColorBottom = this.BorderColorBottom;
                oNewBadgeObject.BorderColorLeft = this.BorderColorLeft;
                oNewBadgeObject.BorderColorRight = this.BorderColorRight;
                oNewBadgeObject.BorderColorTop = this.BorderColorTop;
                oNewBadgeObject.BorderHeight = this.BorderHeight;
                oNewBadgeObject.BorderType = this.BorderType;
                oNewBadgeObject.BorderWidth = this.BorderWidth;
                oNewBadgeObject.Brightness = this.Brightness;
                oNewBadgeObject.Contrast = this.Contrast;
                oNewBadgeObject.ControlType = this.ControlType;
                oNewBadgeObject.DatabaseField = this.DatabaseField;
                oNewBadgeObject.Description = this.Description;
                oNewBadgeObject.Enabled = this.Enabled;
                oNewBadgeObject.FilenameDynamic = this.FilenameDynamic;
                oNewBadgeObject.FilenameDynamicTag = this.FilenameDynamicTag;
                oNewBadgeObject.FilenameStatic = this.FilenameStatic;
                oNewBadgeObject.FontBold = this.FontBold;
                oNewBadgeObject.FontColor = this.FontColor;
                oNewBadgeObject.FontItalic = this.FontItalic;
                oNewBadgeObject.FontName = this.FontName;
                oNewBadgeObject.FontSize = this.FontSize;
                oNewBadgeObject.FontUnderlined = this.FontUnderlined;
                oNewBadgeObject.ForeColor = this.ForeColor;
                oNewBadgeObject.Ghosted = this.Ghosted;
                oNewBadgeObject.GhostingValue = this.GhostingValue;
                oNewBadgeObject.Grayscale = this.Grayscale;
                oNewBadgeObject.GrayscaleValue = this.GrayscaleValue;
                oNewBadgeObject.GreenValue = this.GreenValue;
                oNewBadgeObject.Height = this.Height;
                oNewBadgeObject.HueValue = this.HueValue;
                oNewBadgeObject.ImageDisplayAngle = this.ImageDisplayAngle;
                oNewBadgeObject.Left = this.Left;
                // Copied for completeness only. Validate recomputes ParentID from the aggregate
                // before saving.
                oNewBadgeObject.ParentID = this.ParentID;
                oNewBadgeObject.Protected = this.Protected;
                oNewBadgeObject.RedValue = this.RedValue;
                oNewBadgeObject.SaturationValue = this.SaturationValue;
                oNewBadgeObject.Side = this.Side;
                oNewBadgeObject.Text = this.Text;
                oNewBadgeObject.TextAlignH = this.TextAlignH;
                oNewBadgeObject.TextAlignV = this.TextAlignV;
                oNewBadgeObject.TextAngle = this.TextAngle;
                oNewBadgeObject.TextAsGraphic = this.TextAsGraphic;
                oNewBadgeObject.TextAutoFitStyle = this.TextAutoFitStyle;
                oNewBadgeObject.TextBGStyle = this.TextBGStyle;
                oNewBadgeObject.TextDynamicTag = this.TextDynamicTag;
                oNewBadgeObject.TextExpression = this.TextExpression;
                oNewBadgeObject.TextSource = this.TextSource;
                oNewBadgeObject.TextWrapStyle = this.TextWrapStyle;
                oNewBadgeObject.Top = this.Top;
                oNewBadgeObject.TransparencyValue = this.TransparencyValue;
                oNewBadgeObject.Transparent = this.Transparent;
                oNewBadgeObject.Visible = this.Visible;
                oNewBadgeObject.Width = this.Width;
                oNewBadgeObject.BorderDrawAround = this.BorderDrawAround;
                oNewBadgeObject.BackgroundTransparentValue = this.BackgroundTransparentValue;
                oNewBadgeObject.SharpenRadius = this.SharpenRadius;
                oNewBadgeObject.SharpenDepth = this.SharpenDepth;
                oNewBadgeObject.GradientBlendColor = this.GradientBlendColor;
                oNewBadgeObject.GradientType = this.GradientType;
                oNewBadgeObject.GradientBlendValue = this.GradientBlendValue;
                oNewBadgeObject.EdgeDetectValue = this.EdgeDetectValue;
            }
        }

        /// <summary>
        /// An unset Name reads as an empty string, so display lists show a blank entry rather than
        /// throwing.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

		#endregion

        #region Audit methods

        /// <summary>
        /// The ObjectAuditInfo method returns an array of data used to create an audit log
        /// message. The array includes the message format ID, and the parameters required for the format.
        /// </summary>
        /// <param name="messageType">The type of message to log, typically eMessageNew, eMessageModification or eMessageDelete.</param>
        /// <param name="args">An array of PropertyChangedEventArgs representing all the pending changes.</param>
        /// <param name="noAuditDetailList">A hashtable containing the names of all the properties in this object that have a NoAuditDetail attribute.</param>
        /// <param name="auditProperties">A hashtable containing a type key for all the properties in this object, with a hashtable containing all the property specific attributes.</param>
        /// <param name="enableFieldAudit">Flag indicating if audit has been set on a per field basis. If true, the NoAuditDetail attribute will be ignored.</param>
        /// <param name="enableNoDetailAudit">Flag indicating if audit has been set to include messages when no actual change has been detected. Typically only used with direct DB changes.</param>
        /// <param name="reserved">Reserved for internal use.</param>
        /// <returns>An array that identifies the message format to use, and provides the necessary parameter string. null is returned if messages should not be printed.</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // The base builds the standard audit array. This override only rewrites slots in it,
            // so it depends on the base array's layout: slots 11 to 13 describe the logged object,
            // and 16, 14, 15 and 20 receive moved values.
            object[] auditData = base.ObjectAuditInfo(messageType, args, noAuditDetailList,
                                                  auditProperties, enableFieldAudit, enableNoDetailAudit,
                                                  reserved);
            // A null from the base means nothing is to be logged, and that decision is passed on
            // unchanged.
            if (auditData == null)
            {
                return null;
            }

            // While the whole layout is being deleted, per-object entries are suppressed so that
            // only the layout's own deletion is audited.
            if (this.Aggregate != null && this.Aggregate.MarkForDeletion)
            {
                return null;
            }
            
            // Lookups of the parent can fail in several ways during save or delete. Each handler
            // below picks either the plain base entry or no entry at all.
            try
            {
                //Fill the Badge Information relevant tokens
                BadgeLayout badgeLayout = null;
                ObjectKey parentKey = null;
                string badgeName = "";
                // A partition ID of 0 means no layout partition was found, and the base's
                // partition slots are then left as they are.
                int partitionID = 0;
                if (this.Aggregate != null)
                {
                    badgeLayout = this.Aggregate as BadgeLayout;
                }
                if (badgeLayout != null)
                {
                    badgeName = badgeLayout.Name;
                    parentKey = badgeLayout.ObjectKey;
                    partitionID = badgeLayout.PartitionID;
                }
                // Without a parent key or a layout name the entry cannot be attributed to a badge,
                // so the unmodified base entry is logged about this object itself.
                if ((parentKey == null) ||(badgeName.Length == 0))
                {
                    return auditData;
                }
                else
                {
                    // insert the token for the badge name in the correct array location
                    auditData[16] = auditData[13];

                    // the recipe uses ObjectAuditInfo from DataServiceObject, so we need to
                    // give it a different set of objects to log. Specifically, we want to
                    // pass in the parents tokens.
                    auditData[14] = auditData[11];
                    // The order matters: each original value is copied to its new slot before
                    // slots 11 to 13 and 19 are overwritten with the parent's data. Reordering
                    // these lines would log the parent's values twice and lose the object's own.
                    auditData[15] = auditData[12];
                    auditData[20] = auditData[19];
                    // From here on, the entry identifies the owning layout by type name, GUID and
                    // name, so the audit log files the change under the badge layout rather than
                    // under the element.
                    auditData[11] = parentKey.ClassType.FullName;
                    auditData[12] = parentKey.Guid;
                    auditData[13] = badgeName;
                    // Both slots 18 and 19 get the layout's partition. The previous value of 19
                    // has already been kept in slot 20.
                    if (partitionID > 0)
                    {
                        auditData[19] = partitionID;
                        auditData[18] = partitionID;
                    }

                    // Slot 16 now holds the element's own name, moved there from slot 13. A
                    // non-empty name selects format 1000100, which has a place for it; otherwise
                    // 1000101 is used. A non-string value in slot 16 would throw
                    // InvalidCastException, which none of the handlers below catch.
                    if ((auditData[16] != null) && (((string)auditData[16]).Length > 0))
                    {
                        auditData[5] = JournalFormatObjects.FormatId(messageType, 1000100);
                    }
                    else
                    {
                        auditData[5] = JournalFormatObjects.FormatId(messageType, 1000101);
                    }
                    // Cleared after the remapping. The element's own GUID stays available in slot
                    // 15.
                    auditData[9] = Guid.Empty;
                }
            }
            catch (DataServiceException)
            {
                // will occur if we can't find the key
                return base.ObjectAuditInfo(
                    messageType, args, noAuditDetailList, auditProperties,
                    enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (System.Xml.XmlException)
            {
                // this occurs AFTER we have deleted everything, but either way,
                // we don't want to audit this
                return null;
            }
            catch (System.InvalidOperationException)
            {
                // this occurs AFTER we have deleted everything, but either way,
                // we don't want to audit this
                return null;
            }
            catch (ArgumentException)
            {
                // this occurs AFTER we have deleted everything, but either way,
                // we don't want to audit this
                return null;
            }

            // Reached only after the remapping succeeded; the early exits above return the base or
            // null instead.
            return auditData;
        }

        #endregion

        #region Static conversion methods

        /// <summary>
        /// Converts a sect ion of an SWB (INI) file to a new badge Data Service Layer data
        /// object. If section is empty, will simply return a new badge object.
        /// </summary>
        /// <param name="bl">The badge layout that owns the object</param>
        /// <param name="section">The name of the particular section in the file</param>
        /// <returns>A BadgeObject instance of the desired object</returns>
        public static BadgeObjectData LoadSWBObject(BadgeLayout bl, string section)
        {
            // Stays null if the search below finds no match, so callers must handle a null return
            // for a section name that does not exist.
            BadgeObjectData newBadgeObject = null;
            
            // Only the exact empty string creates a new object. A null section goes to the search
            // path instead.
            if (section == "")
            {
                // The new object is not yet attached to bl. Its ParentID and Name are only filled
                // in when it is validated under an aggregate.
                return ClientServerConnection.Instance.CreateObject(typeof(BadgeObjectData)) as BadgeObjectData;
            }
            else
            {
                // The section is matched on its file name without extension and the layout's
                // ObjectID. A section "C:\x\Photo.jpg" searches for the name "Photo". bl must not
                // be null here. If two objects under one layout share a name, this search decides
                // which one is returned.
                newBadgeObject = ClientServerConnection.Instance.FindObject(
                    typeof(BadgeObjectData),
                    "Name=? and ParentID=?",
                    new object[] { Path.GetFileNameWithoutExtension(section), bl.ObjectID }) as BadgeObjectData;
            }

            return newBadgeObject;
        }

        public static BadgeObjectData LoadBDGObject(string badgePath, string section, StartupMode mode)
        {
            // Always throws, whatever the arguments.
            throw (new NotImplementedException("BDG files are not supported in nextgen"));
        }

        /// <summary>
        /// Saving to a .SWB file is not performed; this method does nothing.
        /// </summary>
        /// <param name="bl">The badge layout that owns the object</param>
        public void SaveSWBObject(BadgeLayout bl)
        {
        }

        #endregion


        /// <summary>
        /// Utility method to return a BadgeObjectData.
        /// </summary>
        /// <returns>A new BadgeObject instance</returns>
        public static BadgeObjectData NewObject()
        {
            // Same creation path as an empty section in LoadSWBObject. The result has no parent
            // until it is validated under a layout.
            return ClientServerConnection.Instance.CreateObject(typeof(BadgeObjectData)) as BadgeObjectData;
        }

        #region IComparable<BadgeObjectData> Members

        /// <summary>
        /// Orders by Name using the current culture's string comparison. other must not be null, or
        /// this throws NullReferenceException. Unset names read as "" and sort first. Equal names
        /// compare as 0 even for different objects.
        /// </summary>
        public int CompareTo(BadgeObjectData other)
        {
            return this.Name.CompareTo(other.Name);
        }

        #endregion
    }

}
