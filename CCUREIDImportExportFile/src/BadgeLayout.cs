/*
 * Reads and writes a badge layout: card size, number of sides, front and rear background colours
 * and images, magnetic-track settings, borders, gradients and a list of BadgeObjectData records.
 * LoadSWB and LoadBDG each build a fresh BadgeLayout from an INI-style file through IniFile and
 * fill a default for every absent key. Each then passes the same path to LoadObjects, which
 * gathers each line starting with "[OBJECT" and has BadgeObjectData parse that section. SaveSWB
 * goes the other way: it empties the file, writes the file-name line and the BADGE LAYOUT section,
 * closes the writer, then hands the path to each object's SaveSWBObject. CheckSWBFile rewrites
 * files that start straight at a section header into the same file-name-first layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace CCUREIDImportExportFile {
  public class BadgeLayout {
    #region Loaded from File
    /// <summary>
    /// These fields have no initializer, so a new BadgeLayout starts with false, 0, Color.Empty or
    /// the enum's zero value. LoadSWB sets every one of them from a key or a default. LoadBDG sets
    /// only the front image, mag-track and rear image fields, so its borders, gradients and version
    /// keep these starting values.
    /// </summary>
    private bool _badgeFrontImageFit;
    private int _badgeFrontImageGhostValue;
    private bool _badgeFrontImagePrint;
    private bool _badgeRearImageFit;
    private int _badgeRearImageGhostValue;
    private bool _badgeRearImagePrint;
    private bool _badgeMag1Encode;
    private bool _badgeMag2Encode;
    private bool _badgeMag3Encode;
    private bool _badgeMagOrientation;

    private int _badgeFrontBorderWidth;
    private int _badgeFrontBorderHeight;
    private CCUREIDBadgeData.BorderTypesEnum _badgeFrontBorderType;
    private bool _badgeFrontBorderDrawAround;
    private int _badgeRearBorderWidth;
    private int _badgeRearBorderHeight;
    private CCUREIDBadgeData.BorderTypesEnum _badgeRearBorderType;
    private bool _badgeRearBorderDrawAround;
    private Color _badgeFrontGradientBlendColor;
    private int _badgeFrontGradientBlendValue;
    private CCUREIDBadgeData.GradientTypesEnum _badgeFrontGradientType;
    private Color _badgeRearGradientBlendColor;
    private int _badgeRearGradientBlendValue;
    private CCUREIDBadgeData.GradientTypesEnum _badgeRearGradientType;

    private int _badgeVersion;

    /// <summary>
    /// Writes bil to badgePath as an SWB file, replacing what was there. Each setting becomes a
    /// Key=value line. Booleans are written as True or False, border and gradient types by enum
    /// member name, scale and orientation as integers, and colours as OLE integers from
    /// ColorTranslator.ToOle, which LoadSWB turns back into colours with FromOle.
    /// </summary>
    public static void SaveSWB(string badgePath, BadgeLayout bil) {
      string strSection;

      strSection = "BADGE LAYOUT";

      // Clear truncates the file to zero length, which is what lets the writer below, opened in
      // append mode, start from an empty file.
      Clear(badgePath);
      StreamWriter output = new StreamWriter(
          badgePath, true, System.Text.Encoding.UTF8);
      // FileData ends a line at CR only, so lines end in CR LF on every platform.
      output.NewLine = "\r\n";

      // The file name goes on the first line, ahead of the first section header, which is the
      // layout CheckSWBFile produces for older files. For "C:\x\card.swb", lastBackslash is 4 and
      // pathLength is 14, so the substring is "card.swb".
      int lastBackslash = badgePath.LastIndexOf("\\");
      int pathLength = badgePath.Length;

      output.WriteLine(badgePath.Substring(lastBackslash + 1, pathLength - lastBackslash - 1));
      output.WriteLine("[" + strSection + "]");

      // Scale and orientation are written as numbers, but LoadSWB reads neither key back: it
      // recomputes orientation from height and width, and scale keeps the field's Printer default.
      output.WriteLine("BadgeScale=" +
                        Convert.ToInt32(bil._badgeScale));
      output.WriteLine("BadgeNbrSides=" +
                        bil._badgeNbrSides.ToString());

      output.WriteLine("BadgeOrientation=" +
                        Convert.ToInt32(bil._badgeOrientation));

      // float.ToString formats with the current culture; LoadSWB reads these two keys back through
      // IniFile.ReadFloat.
      output.WriteLine("BadgeHeight=" + bil._badgeHeight.ToString());
      output.WriteLine("BadgeWidth=" + bil._badgeWidth.ToString());

      output.WriteLine("BadgeFrontBGColor=" +
                        ColorTranslator.ToOle(bil._badgeFrontBGColor));

      output.WriteLine("BadgeFrontImagePath=" + bil._badgeFrontImagePath);

      // Front Image/Logo
      output.WriteLine("BadgeFrontImageFit=" +
                        bil._badgeFrontImageFit.ToString());
      output.WriteLine("BadgeFrontImageGhostValue=" +
                        bil.BadgeFrontImageGhostValue.ToString());
      output.WriteLine("BadgeFrontImagePrint=" +
                        bil._badgeFrontImagePrint.ToString());

      output.WriteLine("BadgeRearBGColor=" +
                        ColorTranslator.ToOle(bil._badgeRearBGColor));

      output.WriteLine("BadgeRearImagePath=" + bil._badgeRearImagePath);

      // Rear Image/Logo
      output.WriteLine("BadgeRearImageFit=" +
                        bil._badgeRearImageFit.ToString());
      output.WriteLine("BadgeRearImageGhostValue=" +
                        bil._badgeRearImageGhostValue.ToString());
      output.WriteLine("BadgeRearImagePrint=" +
                        bil._badgeRearImagePrint.ToString());

      // Track contents are written exactly as held; unlike LoadBDG, nothing here adds or strips a
      // leading '='.
      output.WriteLine("BadgeMag1Encode=" +
                        bil._badgeMag1Encode.ToString());
      output.WriteLine("BadgeMag1Contents=" +
                        bil._badgeMag1Contents);
      output.WriteLine("BadgeMag2Encode=" +
                        bil._badgeMag2Encode.ToString());
      output.WriteLine("BadgeMag2Contents=" +
                        bil._badgeMag2Contents);
      output.WriteLine("BadgeMag3Encode=" +
                        bil._badgeMag3Encode.ToString());
      output.WriteLine("BadgeMag3Contents=" +
                        bil._badgeMag3Contents);
      output.WriteLine("BadgeMagOrientation=" +
                        bil._badgeMagOrientation.ToString());

      output.WriteLine("BadgeScreenDPI_X=" +
                        bil._badgeScreenDPI_X.ToString());
      output.WriteLine("BadgeScreenDPI_Y=" +
                        bil._badgeScreenDPI_Y.ToString());

      // Front Border
      output.WriteLine("BadgeFrontBorderWidth=" +
                        bil._badgeFrontBorderWidth.ToString());
      output.WriteLine("BadgeFrontBorderHeight=" +
                        bil._badgeFrontBorderHeight.ToString());
      output.WriteLine("BadgeFrontBorderColorTop=" +
                       ColorTranslator.ToOle(bil._badgeFrontBorderColorTop));
      output.WriteLine("BadgeFrontBorderColorBottom=" +
                       ColorTranslator.ToOle(bil._badgeFrontBorderColorBottom));
      output.WriteLine("BadgeFrontBorderColorLeft=" +
                       ColorTranslator.ToOle(bil._badgeFrontBorderColorLeft));
      output.WriteLine("BadgeFrontBorderColorRight=" +
                       ColorTranslator.ToOle(bil._badgeFrontBorderColorRight));
      // The type is written by member name, and LoadSWB matches only None, Solid, Diagonal and
      // Square (plus NA). A new BorderTypesEnum member would need its own case there to load back.
      output.WriteLine("BadgeFrontBorderType=" + bil._badgeFrontBorderType.ToString());
      output.WriteLine("BadgeFrontBorderDrawAround=" +
                        bil._badgeFrontBorderDrawAround.ToString());
      // Rear Border
      output.WriteLine("BadgeRearBorderWidth=" +
                        bil._badgeRearBorderWidth.ToString());
      output.WriteLine("BadgeRearBorderHeight=" +
                        bil._badgeRearBorderHeight.ToString());
      output.WriteLine("BadgeRearBorderColorTop=" +
                       ColorTranslator.ToOle(bil._badgeRearBorderColorTop));
      output.WriteLine("BadgeRearBorderColorBottom=" +
                       ColorTranslator.ToOle(bil._badgeRearBorderColorBottom));
      output.WriteLine("BadgeRearBorderColorLeft=" +
                       ColorTranslator.ToOle(bil._badgeRearBorderColorLeft));
      output.WriteLine("BadgeRearBorderColorRight=" +
                       ColorTranslator.ToOle(bil._badgeRearBorderColorRight));
      output.WriteLine("BadgeRearBorderType=" + bil._badgeRearBorderType.ToString());
      output.WriteLine("BadgeRearBorderDrawAround=" +
                        bil._badgeRearBorderDrawAround.ToString());

      // Front Gradient Blend Color
      output.WriteLine("BadgeFrontGradientBlendColor=" +
                       ColorTranslator.ToOle(bil._badgeFrontGradientBlendColor));

      output.WriteLine("BadgeFrontGradientBlendValue=" +
                        bil._badgeFrontGradientBlendValue.ToString());
      // Written by member name; LoadSWB maps each of the eleven GradientTypesEnum names it knows
      // back to the enum.
      output.WriteLine("BadgeFrontGradientType=" + bil._badgeFrontGradientType.ToString());
      // Rear Gradient Blend Color
      output.WriteLine("BadgeRearGradientBlendColor=" +
                       ColorTranslator.ToOle(bil._badgeRearGradientBlendColor));

      output.WriteLine("BadgeRearGradientBlendValue=" +
                        bil._badgeRearGradientBlendValue.ToString());
      output.WriteLine("BadgeRearGradientType=" +
                        bil._badgeRearGradientType.ToString());

      // BadgeVersion is the last layout key; object sections are written after it.
      output.WriteLine("BadgeVersion=" + bil._badgeVersion.ToString());

      // Closing flushes the layout section to disk before SaveObjects is given the same path.
      output.Close();

      SaveObjects(badgePath, bil);
    }

    /// <summary>
    /// Visits objects in list order, index 0 first, passing each the layout and the path. With an
    /// empty list the file holds only the layout section.
    /// </summary>
    private static void SaveObjects(string badgePath, BadgeLayout bil) {
      for (int i = 0; i < bil._badgeObjectList.Count; i++) {
        bil._badgeObjectList[i].SaveSWBObject(bil, badgePath);
      }
    }

    /// <summary>
    /// Builds a layout from an SWB file's BADGE LAYOUT section. Any missing key falls back to the
    /// default given in its read call, then the object sections are loaded.
    /// </summary>
    public static BadgeLayout LoadSWB(string badgePath) {
      BadgeLayout bil = new BadgeLayout();
      IniFile donet;
      donet = new IniFile(badgePath, badgePath);

      string valuestring;
      string strSection;

      strSection = "BADGE LAYOUT";

      // Orientation is derived from these two values, not read from the file. With both keys
      // missing, height 2.125 is below width 3.375, so the layout gets BADGE_ORIENTATION_PORTRAIT.
      // Equal values, or a height above the width, give LANDSCAPE.
      bil._badgeHeight = donet.ReadFloat(strSection, "BadgeHeight", 2.125f);
      bil._badgeWidth = donet.ReadFloat(strSection, "BadgeWidth", 3.375f);

      // Set orientation based on height and width
      if (bil._badgeHeight < bil._badgeWidth) {
        bil._badgeOrientation = CCUREIDBadgeData.BadgeOrientation.BADGE_ORIENTATION_PORTRAIT;
      } else {
        bil._badgeOrientation = CCUREIDBadgeData.BadgeOrientation.BADGE_ORIENTATION_LANDSCAPE;
      }

      // Defaults to one side; the value is not range-checked.
      bil._badgeNbrSides = donet.ReadInt(strSection, "BadgeNbrSides", 1);

      // An empty value gives white. So does text that Convert.ToInt32 rejects, whether it is not a
      // number or too large for an int, because the exception is caught. "255" converts through
      // FromOle to red 255, green 0, blue 0, since OLE colours keep red in the low byte.
      valuestring = donet.ReadString(strSection, "BadgeFrontBGColor", "");
      if ("" != valuestring) {
        try {
          bil._badgeFrontBGColor =
            ColorTranslator.FromOle(Convert.ToInt32(valuestring));
        } catch (Exception) {
          bil._badgeFrontBGColor = Color.White;
        }
      } else {
        bil._badgeFrontBGColor = Color.White;
      }

      // Front Background Image
      bil._badgeFrontImagePath =
        donet.ReadString(strSection, "BadgeFrontImagePath", "");
      bil._badgeFrontImageFit =
        donet.ReadBool(strSection, "BadgeFrontImageFit", false);
      bil._badgeFrontImagePrint =
        donet.ReadBool(strSection, "BadgeFrontImagePrint", false);
      bil._badgeFrontImageGhostValue =
        donet.ReadInt(strSection, "BadgeFrontImageGhostValue", 0);

      // Same rules as the front colour: empty or unparsable text gives white.
      valuestring = donet.ReadString(strSection, "BadgeRearBGColor", "");
      if ("" != valuestring) {
        try {
          bil._badgeRearBGColor =
            ColorTranslator.FromOle(Convert.ToInt32(valuestring));
        } catch (Exception) {
          bil._badgeRearBGColor = Color.White;
        }
      } else {
        bil._badgeRearBGColor = Color.White;
      }

      // Rear Background Image
      bil._badgeRearImagePath =
        donet.ReadString(strSection, "BadgeRearImagePath", "");
      bil._badgeRearImageFit =
        donet.ReadBool(strSection, "BadgeRearImageFit", false);
      bil._badgeRearImagePrint =
        donet.ReadBool(strSection, "BadgeRearImagePrint", false);
      bil._badgeRearImageGhostValue =
        donet.ReadInt(strSection, "BadgeRearImageGhostValue", 0);

      bil._badgeMag1Encode =
        donet.ReadBool(strSection, "BadgeMag1Encode", false);
      bil._badgeMag2Encode =
        donet.ReadBool(strSection, "BadgeMag2Encode", false);
      bil._badgeMag3Encode =
        donet.ReadBool(strSection, "BadgeMag3Encode", false);

      bil._badgeMagOrientation =
        donet.ReadBool(strSection, "BadgeMagOrientation", false);

      // Contents are taken verbatim; only LoadBDG strips a leading '='.
      bil._badgeMag1Contents =
        donet.ReadString(strSection, "BadgeMag1Contents", "");
      bil._badgeMag2Contents =
        donet.ReadString(strSection, "BadgeMag2Contents", "");
      bil._badgeMag3Contents =
        donet.ReadString(strSection, "BadgeMag3Contents", "");

      // Border
      bil._badgeFrontBorderWidth =
        donet.ReadInt(strSection, "BadgeFrontBorderWidth", 0);
      bil._badgeFrontBorderHeight =
        donet.ReadInt(strSection, "BadgeFrontBorderHeight", 0);
      // Each border colour defaults to the OLE value of white, so a missing key gives a white
      // edge. These four keys go through ReadInt rather than the guarded Convert path used for the
      // background colours.
      int value = donet.ReadInt(strSection, "BadgeFrontBorderColorTop",
                      ColorTranslator.ToOle(Color.White));
      bil._badgeFrontBorderColorTop = ColorTranslator.FromOle(value);
      value = donet.ReadInt(strSection, "BadgeFrontBorderColorBottom",
                      ColorTranslator.ToOle(Color.White));
      bil._badgeFrontBorderColorBottom = ColorTranslator.FromOle(value);
      value = donet.ReadInt(strSection, "BadgeFrontBorderColorLeft",
                      ColorTranslator.ToOle(Color.White));
      bil._badgeFrontBorderColorLeft = ColorTranslator.FromOle(value);
      value = donet.ReadInt(strSection, "BadgeFrontBorderColorRight",
                      ColorTranslator.ToOle(Color.White));
      bil._badgeFrontBorderColorRight = ColorTranslator.FromOle(value);
      bil._badgeFrontBorderDrawAround =
        donet.ReadBool(strSection, "BadgeFrontBorderDrawAround", false);
      // Matching is exact and case-sensitive. A missing key reads as "NA" and maps to None. Text
      // that matches no case leaves the field at its starting value, the enum's zero member for a
      // new layout.
      valuestring = donet.ReadString(strSection, "BadgeFrontBorderType", "NA");
      switch (valuestring) {
        case "NA":
        case "None":
        bil._badgeFrontBorderType = CCUREIDBadgeData.BorderTypesEnum.None;
        break;
        case "Solid":
        bil._badgeFrontBorderType = CCUREIDBadgeData.BorderTypesEnum.Solid;
        break;
        case "Diagonal":
        bil._badgeFrontBorderType = CCUREIDBadgeData.BorderTypesEnum.Diagonal;
        break;
        case "Square":
        bil._badgeFrontBorderType = CCUREIDBadgeData.BorderTypesEnum.Square;
        break;
      }

      // Border
      bil._badgeRearBorderWidth =
        donet.ReadInt(strSection, "BadgeRearBorderWidth", 0);
      bil._badgeRearBorderHeight =
        donet.ReadInt(strSection, "BadgeRearBorderHeight", 0);
      value = donet.ReadInt(strSection, "BadgeRearBorderColorTop",
                      ColorTranslator.ToOle(Color.White));
      bil._badgeRearBorderColorTop = ColorTranslator.FromOle(value);
      value = donet.ReadInt(strSection, "BadgeRearBorderColorBottom",
                      ColorTranslator.ToOle(Color.White));
      bil._badgeRearBorderColorBottom = ColorTranslator.FromOle(value);
      value = donet.ReadInt(strSection, "BadgeRearBorderColorLeft",
                      ColorTranslator.ToOle(Color.White));
      bil._badgeRearBorderColorLeft = ColorTranslator.FromOle(value);
      value = donet.ReadInt(strSection, "BadgeRearBorderColorRight",
                      ColorTranslator.ToOle(Color.White));
      bil._badgeRearBorderColorRight = ColorTranslator.FromOle(value);
      bil._badgeRearBorderDrawAround =
        donet.ReadBool(strSection, "BadgeRearBorderDrawAround", false);
      // Mirrors the front border-type mapping, with the same NA default and the same handling of
      // unmatched text.
      valuestring = donet.ReadString(strSection, "BadgeRearBorderType", "NA");
      switch (valuestring) {
        case "NA":
        case "None":
        bil._badgeRearBorderType = CCUREIDBadgeData.BorderTypesEnum.None;
        break;
        case "Solid":
        bil._badgeRearBorderType = CCUREIDBadgeData.BorderTypesEnum.Solid;
        break;
        case "Diagonal":
        bil._badgeRearBorderType = CCUREIDBadgeData.BorderTypesEnum.Diagonal;
        break;
        case "Square":
        bil._badgeRearBorderType = CCUREIDBadgeData.BorderTypesEnum.Square;
        break;
      }

      // 96 is used for each axis when the key is absent, matching the field initializers.
      bil._badgeScreenDPI_X =
        donet.ReadInt(strSection, "BadgeScreenDPI_X", 96);
      bil._badgeScreenDPI_Y =
        donet.ReadInt(strSection, "BadgeScreenDPI_Y", 96);

      // Gradient Blend Color
      bil._badgeFrontGradientBlendValue =
        donet.ReadInt(strSection, "BadgeFrontGradientBlendValue", 0);
      value = donet.ReadInt(strSection, "BadgeFrontGradientBlendColor",
                      ColorTranslator.ToOle(Color.White));
      bil._badgeFrontGradientBlendColor = ColorTranslator.FromOle(value);

      // Eleven member names are recognised, plus NA for a missing key. Unmatched text leaves the
      // field at its starting value.
      valuestring = donet.ReadString(strSection, "BadgeFrontGradientType", "NA");
      switch (valuestring) {
        case "NA":
        case "None":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.None;
        break;
        case "Horizontal":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.Horizontal;
        break;
        case "Vertical":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.Vertical;
        break;
        case "ForwardDiagonal":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.ForwardDiagonal;
        break;
        case "BackwardDiagonal":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.BackwardDiagonal;
        break;
        case "CenterDiamond":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterDiamond;
        break;
        case "CenterSquare":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterSquare;
        break;
        case "CenterHorizNarrow":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterHorizNarrow;
        break;
        case "CenterVertNarrow":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterVertNarrow;
        break;
        case "CenterHorizBell":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterHorizBell;
        break;
        case "CenterVertBell":
        bil._badgeFrontGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterVertBell;
        break;
      }

      // Gradient Blend Color
      bil._badgeRearGradientBlendValue =
        donet.ReadInt(strSection, "BadgeRearGradientBlendValue", 0);
      value = donet.ReadInt(strSection, "BadgeRearGradientBlendColor",
                      ColorTranslator.ToOle(Color.White));
      bil._badgeRearGradientBlendColor = ColorTranslator.FromOle(value);
      // Same mapping as the front gradient type.
      valuestring = donet.ReadString(strSection, "BadgeRearGradientType", "NA");
      switch (valuestring) {
        case "NA":
        case "None":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.None;
        break;
        case "Horizontal":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.Horizontal;
        break;
        case "Vertical":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.Vertical;
        break;
        case "ForwardDiagonal":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.ForwardDiagonal;
        break;
        case "BackwardDiagonal":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.BackwardDiagonal;
        break;
        case "CenterDiamond":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterDiamond;
        break;
        case "CenterSquare":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterSquare;
        break;
        case "CenterHorizNarrow":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterHorizNarrow;
        break;
        case "CenterVertNarrow":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterVertNarrow;
        break;
        case "CenterHorizBell":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterHorizBell;
        break;
        case "CenterVertBell":
        bil._badgeRearGradientType = CCUREIDBadgeData.GradientTypesEnum.CenterVertBell;
        break;
      }

      // LoadObjects opens the file again through its own IniFile and parses each object section
      // with the SWB reader.
      LoadObjects(bil, badgePath, CCUREIDBadgeData.BadgeTypes.BADGE_TYPE_SWB);

      // A file without this key loads as version 0.
      bil._badgeVersion = donet.ReadInt(strSection, "BadgeVersion", 0);
      return bil;
    }

    /// <summary>
    /// Builds a layout from a BDG file's Layout section, converting its keys and formats into the
    /// same fields LoadSWB fills. Settings the format lacks are set to fixed defaults or left at
    /// their starting values.
    /// </summary>
    public static BadgeLayout LoadBDG(string badgePath) {
      BadgeLayout bil = new BadgeLayout();
      IniFile donet;
      donet = new IniFile(badgePath, badgePath);

      string[] aryColor;
      string valuestring = "";
      string strSection = "Layout";

      // Sizes are stored as whole hundredths. BadgeHeight=213 and BadgeWidth=338 give 2.13 and
      // 3.38, so height is below width and the layout is PORTRAIT. With both keys missing, each
      // becomes 1.9; being equal, they give LANDSCAPE.
      bil._badgeHeight = donet.ReadInt(strSection, "BadgeHeight", 190) / 100f;
      bil._badgeWidth = donet.ReadInt(strSection, "BadgeWidth", 190) / 100f;
      // Set orientation based on height and width
      if (bil._badgeHeight < bil._badgeWidth) {
        bil._badgeOrientation = CCUREIDBadgeData.BadgeOrientation.BADGE_ORIENTATION_PORTRAIT;
      } else {
        bil._badgeOrientation = CCUREIDBadgeData.BadgeOrientation.BADGE_ORIENTATION_LANDSCAPE;
      }

      // The BDG key is NumSides, read into the same field as SWB's BadgeNbrSides.
      bil._badgeNbrSides = donet.ReadInt(strSection, "NumSides", 1);

      // Expects "r,g,b" decimal components, so "255,0,0" gives red. Fewer than three parts,
      // non-numbers or a component outside 0 to 255 throw, and the catch turns any of these into
      // white. Parts after the third are ignored.
      valuestring = donet.ReadString(strSection, "BackgroundColor", "");
      if ("" != valuestring) {
        aryColor = valuestring.Split(',');
        try {
          bil._badgeFrontBGColor =
            Color.FromArgb(Convert.ToInt32(aryColor[0]),
                                Convert.ToInt32(aryColor[1]),
                                Convert.ToInt32(aryColor[2]));
        } catch (Exception) {
          bil._badgeFrontBGColor = Color.White;
        }
      } else {
        bil._badgeFrontBGColor = Color.White;
      }

      bil._badgeFrontImagePath =
        donet.ReadString(strSection, "BackgroundImage", "");
      // BDG's Ghosting key feeds the front image ghost value.
      bil._badgeFrontImageGhostValue =
        donet.ReadInt(strSection, "Ghosting", 0);
      // Only the exact value 1 means true; 0, 2 or a missing key all give false. The same rule
      // applies to AspectRatio and to the three MagTrack keys below.
      if (1 == donet.ReadInt(strSection, "PrintBackground", 0)) {
        bil._badgeFrontImagePrint = true;
      } else {
        bil._badgeFrontImagePrint = false;
      }
      if (1 == donet.ReadInt(strSection, "AspectRatio", 0)) {
        bil._badgeFrontImageFit = true;
      } else {
        bil._badgeFrontImageFit = false;
      }

      if (1 == donet.ReadInt(strSection, "MagTrack1", 0)) {
        bil._badgeMag1Encode = true;
      } else {
        bil._badgeMag1Encode = false;
      }
      if (1 == donet.ReadInt(strSection, "MagTrack2", 0)) {
        bil._badgeMag2Encode = true;
      } else {
        bil._badgeMag2Encode = false;
      }
      if (1 == donet.ReadInt(strSection, "MagTrack3", 0)) {
        bil._badgeMag3Encode = true;
      } else {
        bil._badgeMag3Encode = false;
      }

      // A single leading '=' is removed, so "=Name" becomes "Name" and "==Name" becomes "=Name".
      // Values without it are kept as read.
      bil._badgeMag1Contents =
        donet.ReadString(strSection, "Tk1Fieldname", "");
      if (bil._badgeMag1Contents.StartsWith("=")) {
        bil._badgeMag1Contents = bil._badgeMag1Contents.Substring(1);
      }

      bil._badgeMag2Contents =
        donet.ReadString(strSection, "Tk2Fieldname", "");
      if (bil._badgeMag2Contents.StartsWith("=")) {
        bil._badgeMag2Contents = bil._badgeMag2Contents.Substring(1);
      }

      bil._badgeMag3Contents =
        donet.ReadString(strSection, "Tk3Fieldname", "");
      if (bil._badgeMag3Contents.StartsWith("=")) {
        bil._badgeMag3Contents = bil._badgeMag3Contents.Substring(1);
      }

      // No rear image or field in builder.BDG
      bil._badgeRearBGColor = Color.White;
      bil._badgeRearImagePath = "";
      bil._badgeRearImageFit = false;
      bil._badgeRearImageGhostValue = 0;
      bil._badgeRearImagePrint = false;
      bil._badgeMagOrientation = false;
      bil._badgeScreenDPI_X = 96;
      bil._badgeScreenDPI_Y = 96;

      // Objects in a BDG file are parsed by BadgeObjectData.LoadBDGObject.
      LoadObjects(bil, badgePath, CCUREIDBadgeData.BadgeTypes.BADGE_TYPE_BDG);

      return bil;
    }

    /// <summary>
    /// Fills bil's object list from each section that ReadObjectNames found, in file order, using
    /// the SWB or BDG reader according to type.
    /// </summary>
    private static void LoadObjects(BadgeLayout bil, string badgePath,
    CCUREIDBadgeData.BadgeTypes type) {
      ArrayList objnames = new ArrayList();
      ReadObjectNames(objnames, badgePath);
      BadgeObjectData objBadge = null;

      IniFile donet;
      donet = new IniFile(badgePath, badgePath);

      // The list of a freshly built layout starts empty and each successful insert adds one item,
      // so Count equals i and Insert appends. Objects therefore end up at the same index as their
      // section's position in the file.
      for (int i = 0; i < objnames.Count; i++) {
        if (type == CCUREIDBadgeData.BadgeTypes.BADGE_TYPE_SWB) {
          objBadge =
            BadgeObjectData.LoadSWBObject(donet, (string)objnames[i]);
        } else {
          objBadge =
            BadgeObjectData.LoadBDGObject(donet, (string)objnames[i]);
        }

        // When i reaches Capacity, the capacity is raised to i + 10, reserving room for ten more
        // objects. List.Insert would grow the list on its own, so this only affects allocation.
        if (bil._badgeObjectList.Capacity <= i) {
          bil._badgeObjectList.Capacity = i + 10;
        }

        // If Insert throws, its message is trimmed into a local and dropped. That object is
        // skipped and loading continues with the next name.
        try {
          bil._badgeObjectList.Insert(i, objBadge);
        } catch (Exception exInsert) {
          string strExcept = exInsert.Message;
          strExcept = strExcept.Trim();
        }
      }
    }

    /// <summary>
    /// Makes sure an SWB file starts with its own file-name line, the layout SaveSWB writes. A file
    /// whose first line is non-empty and does not start with '[' is left untouched. Any other file
    /// is copied with the name line added in front, and the copy then replaces the original.
    /// </summary>
    public static void CheckSWBFile(string filePath) {
      StreamReader objInput = new StreamReader(filePath, Encoding.UTF8);
      string textString = objInput.ReadLine();
      // "card.swb" as a first line returns at once. "[BADGE LAYOUT]" or an empty first line leads
      // to the rewrite below.
      if ((textString.Length > 0) && (textString[0] != '[')) {
        objInput.Close();
        return;
      }

      // Open a new file so we can copy the file with the path added.
      string xyz = filePath + ".xyz";
      StreamWriter output = new StreamWriter(
          xyz, true, System.Text.Encoding.UTF8);
      output.NewLine = "\r\n";

      int i = filePath.LastIndexOf("\\");
      int d = filePath.Length;

      // Same file-name extraction as SaveSWB. For a bare "card.swb", i is -1 and d is 8, so
      // Substring(0, 8) keeps the whole name.
      output.WriteLine(filePath.Substring(i + 1, d - i - 1));
      // The first line was already consumed by the check above, so it is written here to keep the
      // copy complete.
      output.WriteLine(textString);
      while ((textString = objInput.ReadLine()) != null) {
        output.WriteLine(textString);
      }
      // Both streams are closed first so neither file is held open. Delete then Move puts the copy
      // in the original's place.
      objInput.Close();
      output.Close();
      File.Delete(filePath);
      File.Move(xyz, filePath);
    }

    /// <summary>
    /// Appends to list the name of each section whose header line starts with "[OBJECT", in file
    /// order.
    /// </summary>
    private static void ReadObjectNames(ArrayList list, string badgePath) {
      StreamReader objInput = null;
      try {
        objInput = new StreamReader(badgePath, Encoding.UTF8);

        string textString = objInput.ReadLine();
        while (textString != null) {
          // The first and last characters are dropped, so "[OBJECT3]" yields "OBJECT3". This
          // relies on the header line ending in ']'.
          if (textString.StartsWith("[OBJECT")) {
            list.Add(
                textString.Substring(1, textString.Length - 2));
          }
          textString = objInput.ReadLine();
        }
      } catch (Exception exReadLine) {
        string strExcept = exReadLine.Message;
        strExcept = strExcept.Trim();
      }
      // objInput is null only if opening the file failed, so the reader is closed whenever it
      // exists.
      if (null != objInput) {
        objInput.Close();
      }
    }

    /// <summary>
    /// Empties the file, creating it if absent. Returns true on success; on any exception it
    /// returns false and discards the message.
    /// </summary>
    public static bool Clear(string filePath) {
      bool bClear = false;
      try {
        File.WriteAllText(filePath, "");
        bClear = true;
      } catch (Exception efwa) {
        string strExcept = efwa.Message;
        strExcept = strExcept.Trim();
        bClear = false;
      }
      return bClear;
    }
    #endregion

    /// <summary>
    /// Object order is the list index, and the indexer and loaders insert by position. The initial
    /// capacity of 6 is only a starting allocation.
    /// </summary>
    private List<BadgeObjectData> _badgeObjectList =
      new List<BadgeObjectData>(6);
    /// <summary>
    /// Neither loader assigns the scale, so a loaded layout keeps Printer unless a caller sets it.
    /// </summary>
    private CCUREIDBadgeData.ScaleMode _badgeScale =
      CCUREIDBadgeData.ScaleMode.Printer;
    private int _badgeNbrSides = 1;
    private CCUREIDBadgeData.BadgeOrientation _badgeOrientation =
      CCUREIDBadgeData.BadgeOrientation.BADGE_ORIENTATION_LANDSCAPE;
    /// <summary>
    /// These defaults are the reverse of LoadSWB's missing-key defaults. Height 3.375 above width
    /// 2.125 is consistent with the LANDSCAPE initializer under the loaders' height-versus-width
    /// rule.
    /// </summary>
    private float _badgeHeight = 3.375F;
    private float _badgeWidth = 2.125F;
    private Color _badgeFrontBGColor = Color.White;
    private string _badgeFrontImagePath = "";
    private Color _badgeRearBGColor = Color.White;
    private string _badgeRearImagePath = "";
    private string _badgeMag1Contents = "";
    private string _badgeMag2Contents = "";
    private string _badgeMag3Contents = "";
    /// <summary>
    /// 96 per axis, the same value both loaders use when none is given.
    /// </summary>
    private int _badgeScreenDPI_X = 96;
    private int _badgeScreenDPI_Y = 96;
    /// <summary>
    /// Border colours start white on every edge, matching the loaders' defaults for missing keys.
    /// </summary>
    private Color _badgeFrontBorderColorTop = Color.White;
    private Color _badgeFrontBorderColorBottom = Color.White;
    private Color _badgeFrontBorderColorLeft = Color.White;
    private Color _badgeFrontBorderColorRight = Color.White;
    private Color _badgeRearBorderColorTop = Color.White;
    private Color _badgeRearBorderColorBottom = Color.White;
    private Color _badgeRearBorderColorLeft = Color.White;
    private Color _badgeRearBorderColorRight = Color.White;

    #region Properties
    /// <summary>
    /// Returns the layout's own list rather than a copy, so adding or removing through it changes
    /// what SaveSWB writes.
    /// </summary>
    public List<BadgeObjectData> BadgeList {
      get {
        return _badgeObjectList;
      }
    }

    public int ObjectCount {
      get { return _badgeObjectList.Count; }
    }

    /// <summary>
    /// Reads by position, or inserts at a position when set; the setter never overwrites an
    /// existing entry.
    /// </summary>
    public BadgeObjectData this[int i] {
      get {
        // An index at or past the end returns null; a negative index reaches List's indexer and
        // throws ArgumentOutOfRangeException.
        return (i < _badgeObjectList.Count) ? _badgeObjectList[i] : null;
      }
      // Setting inserts and shifts later items up. On a three-item list, this[1] = x puts x at
      // index 1, moves the old item 1 to index 2, and Count becomes 4. The index must be between 0
      // and Count, or Insert throws and nothing here catches it.
      set {
        if (_badgeObjectList.Capacity < i) {
          _badgeObjectList.Capacity = i + 10;
        }
        _badgeObjectList.Insert(i, value);
      }
    }

    /// <summary>
    /// Saved as an integer by SaveSWB but never restored by either loader.
    /// </summary>
    public CCUREIDBadgeData.ScaleMode BadgeScale {
      get { return _badgeScale; }
      set { _badgeScale = value; }
    }

    public int BadgeNbrSides {
      get { return _badgeNbrSides; }
      set { _badgeNbrSides = value; }
    }

    /// <summary>
    /// Setting this does not touch height or width, and both loaders overwrite it from those two
    /// values.
    /// </summary>
    public CCUREIDBadgeData.BadgeOrientation BadgeOrientation {
      get { return _badgeOrientation; }
      set { _badgeOrientation = value; }
    }

    /// <summary>
    /// LoadBDG fills this from whole hundredths divided by 100; LoadSWB reads it directly as a
    /// float.
    /// </summary>
    public float BadgeHeight {
      get { return _badgeHeight; }
      set { _badgeHeight = value; }
    }

    public float BadgeWidth {
      get { return _badgeWidth; }
      set { _badgeWidth = value; }
    }

    public Color BadgeFrontBGColor {
      get { return _badgeFrontBGColor; }
      set { _badgeFrontBGColor = value; }
    }

    public string BadgeFrontImagePath {
      get { return _badgeFrontImagePath; }
      set { _badgeFrontImagePath = value; }
    }

    public bool BadgeFrontImageFit {
      get { return _badgeFrontImageFit; }
      set { _badgeFrontImageFit = value; }
    }

    /// <summary>
    /// No range check; LoadBDG takes it from the Ghosting key.
    /// </summary>
    public int BadgeFrontImageGhostValue {
      get { return _badgeFrontImageGhostValue; }
      set { _badgeFrontImageGhostValue = value; }
    }

    public bool BadgeFrontImagePrint {
      get { return _badgeFrontImagePrint; }
      set { _badgeFrontImagePrint = value; }
    }

    public Color BadgeRearBGColor {
      get { return _badgeRearBGColor; }
      set { _badgeRearBGColor = value; }
    }

    public string BadgeRearImagePath {
      get { return _badgeRearImagePath; }
      set { _badgeRearImagePath = value; }
    }

    public bool BadgeRearImageFit {
      get { return _badgeRearImageFit; }
      set { _badgeRearImageFit = value; }
    }

    public int BadgeRearImageGhostValue {
      get { return _badgeRearImageGhostValue; }
      set { _badgeRearImageGhostValue = value; }
    }

    public bool BadgeRearImagePrint {
      get { return _badgeRearImagePrint; }
      set { _badgeRearImagePrint = value; }
    }

    /// <summary>
    /// Saved as True or False; LoadBDG sets it only when MagTrack1 is exactly 1.
    /// </summary>
    public bool BadgeMag1Encode {
      get { return _badgeMag1Encode; }
      set { _badgeMag1Encode = value; }
    }

    /// <summary>
    /// LoadBDG removes one leading '=' from Tk1Fieldname before storing it here.
    /// </summary>
    public string BadgeMag1Contents {
      get { return _badgeMag1Contents; }
      set { _badgeMag1Contents = value; }
    }

    public bool BadgeMag2Encode {
      get { return _badgeMag2Encode; }
      set { _badgeMag2Encode = value; }
    }

    public string BadgeMag2Contents {
      get { return _badgeMag2Contents; }
      set { _badgeMag2Contents = value; }
    }

    public bool BadgeMag3Encode {
      get { return _badgeMag3Encode; }
      set { _badgeMag3Encode = value; }
    }

    public string BadgeMag3Contents {
      get { return _badgeMag3Contents; }
      set { _badgeMag3Contents = value; }
    }

    /// <summary>
    /// LoadBDG always sets this to false; only LoadSWB reads it from the file.
    /// </summary>
    public bool BadgeMagOrientation {
      get { return _badgeMagOrientation; }
      set { _badgeMagOrientation = value; }
    }

    /// <summary>
    /// Both loaders give 96 when no value is provided.
    /// </summary>
    public int BadgeScreenDPI_X {
      get { return _badgeScreenDPI_X; }
      set { _badgeScreenDPI_X = value; }
    }

    public int BadgeScreenDPI_Y {
      get { return _badgeScreenDPI_Y; }
      set { _badgeScreenDPI_Y = value; }
    }

    /// <summary>
    /// Width and height are unvalidated ints; LoadBDG leaves both at 0.
    /// </summary>
    public int BadgeFrontBorderWidth {
      get {
        return _badgeFrontBorderWidth;
      }
      set {
        _badgeFrontBorderWidth = value;
      }
    }
    public int BadgeFrontBorderHeight {
      get {
        return _badgeFrontBorderHeight;
      }
      set {
        _badgeFrontBorderHeight = value;
      }
    }
    public Color BadgeFrontBorderColorTop {
      get {
        return _badgeFrontBorderColorTop;
      }
      set {
        _badgeFrontBorderColorTop = value;
      }
    }
    public Color BadgeFrontBorderColorBottom {
      get {
        return _badgeFrontBorderColorBottom;
      }
      set {
        _badgeFrontBorderColorBottom = value;
      }
    }
    public Color BadgeFrontBorderColorLeft {
      get {
        return _badgeFrontBorderColorLeft;
      }
      set {
        _badgeFrontBorderColorLeft = value;
      }
    }
    public Color BadgeFrontBorderColorRight {
      get {
        return _badgeFrontBorderColorRight;
      }
      set {
        _badgeFrontBorderColorRight = value;
      }
    }
    /// <summary>
    /// Only None, Solid, Diagonal and Square survive a save and reload through LoadSWB.
    /// </summary>
    public CCUREIDBadgeData.BorderTypesEnum BadgeFrontBorderType {
      get {
        return _badgeFrontBorderType;
      }
      set {
        _badgeFrontBorderType = value;
      }
    }
    public bool BadgeFrontBorderDrawAround {
      get {
        return _badgeFrontBorderDrawAround;
      }
      set {
        _badgeFrontBorderDrawAround = value;
      }
    }

    public int BadgeRearBorderWidth {
      get {
        return _badgeRearBorderWidth;
      }
      set {
        _badgeRearBorderWidth = value;
      }
    }
    public int BadgeRearBorderHeight {
      get {
        return _badgeRearBorderHeight;
      }
      set {
        _badgeRearBorderHeight = value;
      }
    }
    public Color BadgeRearBorderColorTop {
      get {
        return _badgeRearBorderColorTop;
      }
      set {
        _badgeRearBorderColorTop = value;
      }
    }
    public Color BadgeRearBorderColorBottom {
      get {
        return _badgeRearBorderColorBottom;
      }
      set {
        _badgeRearBorderColorBottom = value;
      }
    }
    public Color BadgeRearBorderColorLeft {
      get {
        return _badgeRearBorderColorLeft;
      }
      set {
        _badgeRearBorderColorLeft = value;
      }
    }
    public Color BadgeRearBorderColorRight {
      get {
        return _badgeRearBorderColorRight;
      }
      set {
        _badgeRearBorderColorRight = value;
      }
    }
    public CCUREIDBadgeData.BorderTypesEnum BadgeRearBorderType {
      get {
        return _badgeRearBorderType;
      }
      set {
        _badgeRearBorderType = value;
      }
    }
    public bool BadgeRearBorderDrawAround {
      get {
        return _badgeRearBorderDrawAround;
      }
      set {
        _badgeRearBorderDrawAround = value;
      }
    }

    /// <summary>
    /// Starts as Color.Empty; LoadSWB sets white when the key is missing, while LoadBDG leaves the
    /// starting value.
    /// </summary>
    public Color BadgeFrontGradientBlendColor {
      get {
        return _badgeFrontGradientBlendColor;
      }
      set {
        _badgeFrontGradientBlendColor = value;
      }
    }
    /// <summary>
    /// LoadBDG never sets this, so BDG-loaded layouts keep the enum's zero member.
    /// </summary>
    public CCUREIDBadgeData.GradientTypesEnum BadgeFrontGradientType {
      get {
        return _badgeFrontGradientType;
      }
      set {
        _badgeFrontGradientType = value;
      }
    }
    /// <summary>
    /// LoadSWB reads it with a default of 0; no range is enforced.
    /// </summary>
    public int BadgeFrontGradientBlendValue {
      get {
        return _badgeFrontGradientBlendValue;
      }
      set {
        _badgeFrontGradientBlendValue = value;
      }
    }

    public Color BadgeRearGradientBlendColor {
      get {
        return _badgeRearGradientBlendColor;
      }
      set {
        _badgeRearGradientBlendColor = value;
      }
    }
    public CCUREIDBadgeData.GradientTypesEnum BadgeRearGradientType {
      get {
        return _badgeRearGradientType;
      }
      set {
        _badgeRearGradientType = value;
      }
    }
    public int BadgeRearGradientBlendValue {
      get {
        return _badgeRearGradientBlendValue;
      }
      set {
        _badgeRearGradientBlendValue = value;
      }
    }

    /// <summary>
    /// SaveSWB writes this as the last layout key, and LoadSWB reads it with a default of 0.
    /// LoadBDG leaves it at 0.
    /// </summary>
    public int BadgeVersion {
      get {
        return _badgeVersion;
      }
      set {
        _badgeVersion = value;
      }
    }

    #endregion
  }
}
