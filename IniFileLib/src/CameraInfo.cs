/*
 * Holds one set of camera adjustment values and moves them to and from an INI file. Each value
 * sits in a private int field behind a plain property; Read fills all thirteen fields from one
 * section and Write stores them back under the same keys. The section is picked per call as the
 * caller's type string followed by "_Camera", so one file can hold settings for several camera
 * types. The file object is created in the constructor and used for the object's whole life.
 */
namespace IniFileLib
{
  public class CameraInfo
  {

    #region Constructors
    /// <summary>
    /// Uses the idInfoFile path from CCUREIDFilePaths as the settings file.
    /// </summary>
    public CameraInfo()
    {
      CCUREIDFilePaths ccureFilePaths = new CCUREIDFilePaths();

      m_infoFile = new IniFile(ccureFilePaths.idInfoFile);
    }
    public CameraInfo(string filePath)
    {
      m_infoFile = new IniFile(filePath);
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Writes all thirteen keys on every call, so a section written here always holds a complete
    /// set; for type "Front" the section is "Front_Camera".
    /// </summary>
    public void Write(string type)
    {
      string sectionString = type + m_section;

      m_infoFile.WriteInt(sectionString, "Brightness", m_brightness);
      m_infoFile.WriteInt(sectionString, "Contrast", m_contrast);
      m_infoFile.WriteInt(sectionString, "Saturation", m_saturation);
      m_infoFile.WriteInt(sectionString, "Hue", m_hue);
      m_infoFile.WriteInt(sectionString, "Detail", m_detail);
      m_infoFile.WriteInt(sectionString, "FocusMode", m_focusMode);
      m_infoFile.WriteInt(sectionString, "ZoomSpeed", m_zoomSpeed);
      m_infoFile.WriteInt(sectionString, "ZoomLevel", m_zoomLevel);
      m_infoFile.WriteInt(sectionString, "FlashIris", m_flashIris);
      m_infoFile.WriteInt(sectionString, "FlashIrisDelay", m_flashIrisDelay);
      m_infoFile.WriteInt(sectionString, "LiveIris", m_liveIris);
      m_infoFile.WriteInt(sectionString, "BackLight", m_backLight);
      m_infoFile.WriteInt(sectionString, "ColorCorrection", m_colorCorrection);

    }
    /// <summary>
    /// Any key missing from the section falls back to 0, except ZoomLevel, which falls back to 100;
    /// key names must stay identical to those in Write or saved values won't be found.
    /// </summary>
    public void Read(string type)
    {
      string sectionString = type + m_section;

      m_brightness = m_infoFile.ReadInt(sectionString, "Brightness", 0);
      m_contrast = m_infoFile.ReadInt(sectionString, "Contrast", 0);
      m_saturation = m_infoFile.ReadInt(sectionString, "Saturation", 0);
      m_hue = m_infoFile.ReadInt(sectionString, "Hue", 0);
      m_detail = m_infoFile.ReadInt(sectionString, "Detail", 0);
      m_focusMode = m_infoFile.ReadInt(sectionString, "FocusMode", 0);
      m_zoomSpeed = m_infoFile.ReadInt(sectionString, "ZoomSpeed", 0);
      m_flashIris = m_infoFile.ReadInt(sectionString, "FlashIris", 0);
      m_flashIrisDelay = m_infoFile.ReadInt(sectionString, "FlashIrisDelay", 0);
      m_liveIris = m_infoFile.ReadInt(sectionString, "LiveIris", 0);
      m_backLight = m_infoFile.ReadInt(sectionString, "BackLight", 0);
      m_colorCorrection = m_infoFile.ReadInt(sectionString, "ColorCorrection", 0);
      m_zoomLevel = m_infoFile.ReadInt(sectionString, "ZoomLevel", 100);

    }
    #endregion

    #region Private Variables
    private IniFile m_infoFile;
    private int m_brightness = 0;
    private int m_contrast = 0;
    private int m_saturation = 0;
    private int m_hue = 0;
    private int m_detail = 0;
    private int m_focusMode = 0;
    private int m_zoomSpeed = 0;
    private int m_flashIris = 0;
    private int m_flashIrisDelay = 0;
    private int m_liveIris = 0;
    private int m_backLight = 0;
    private int m_colorCorrection = 0;
    /// <summary>
    /// Stays 0 until Read runs, even though Read's default for a missing ZoomLevel key is 100.
    /// </summary>
    private int m_zoomLevel = 0;
    /// <summary>
    /// Suffix appended to the type argument to form the section name.
    /// </summary>
    private string m_section = "_Camera";
    #endregion

    #region Public Accessors
    /// <summary>
    /// These properties only store and return the fields, with no range checks; a changed value
    /// reaches the file only when Write is called.
    /// </summary>
    public int brightness
    {
      set { m_brightness = value; }
      get { return m_brightness; }
    }
    public int contrast
    {
      set { m_contrast = value; }
      get { return m_contrast; }
    }
    public int saturation
    {
      set { m_saturation = value; }
      get { return m_saturation; }
    }
    public int hue
    {
      set { m_hue = value; }
      get { return m_hue; }
    }
    public int detail
    {
      set { m_detail = value; }
      get { return m_detail; }
    }
    public int focusMode
    {
      set { m_focusMode = value; }
      get { return m_focusMode; }
    }
    public int zoomSpeed
    {
      set { m_zoomSpeed = value; }
      get { return m_zoomSpeed; }
    }
    public int flashIris
    {
      set { m_flashIris = value; }
      get { return m_flashIris; }
    }
    public int flashIrisDelay
    {
      set { m_flashIrisDelay = value; }
      get { return m_flashIrisDelay; }
    }
    public int liveIris
    {
      set { m_liveIris = value; }
      get { return m_liveIris; }
    }
    public int backLight
    {
      set { m_backLight = value; }
      get { return m_backLight; }
    }
    public int colorCorrection
    {
      set { m_colorCorrection = value; }
      get { return m_colorCorrection; }
    }
    public int zoomLevel
    {
      set { m_zoomLevel = value; }
      get { return m_zoomLevel; }
    }
    #endregion
  }
}
