/*
 * Keeps eight integer video settings in memory and saves or loads them as one INI section named by
 * the caller's type plus "_Video". Properties touch only the cached fields. Nothing reaches the
 * file until Write, and nothing is loaded until Read, so the file state depends on the order of
 * those calls.
 */
using System.Drawing.Imaging;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace IniFileLib
{
    public class VideoInfo
    {
        private string m_section = "_Video";

        private IniFile m_infoFile;
        private int m_hue;
        private int m_source;
        private int m_format;
        private int m_brightness;
        private int m_contrast;
        private int m_saturation;
        private int m_standard;
        private int m_gain;

        /// <summary>
        /// Loads nothing, so every setting starts at 0 until Read is called.
        /// </summary>
        public VideoInfo()
        {
            CCUREIDFilePaths path = new CCUREIDFilePaths();            
            m_infoFile = new IniFile(path.idInfoFile);
        }

        public VideoInfo(string filePath)
        {
            m_infoFile = new IniFile(filePath);
        }

        /// <summary>
        /// Saves all eight fields, including ones never set or read. Calling Write on a fresh
        /// instance therefore stores zeros over whatever the section held.
        /// </summary>
        public void Write(string type)
        {
            string section = type + m_section;

            m_infoFile.WriteInt(section, "Hue", m_hue);
            m_infoFile.WriteInt(section, "Source", m_source);
            m_infoFile.WriteInt(section, "Format", m_format);
            m_infoFile.WriteInt(section, "Brightness", m_brightness);
            m_infoFile.WriteInt(section, "Contrast", m_contrast);
            m_infoFile.WriteInt(section, "Saturation", m_saturation);
            m_infoFile.WriteInt(section, "Standard", m_standard);
            m_infoFile.WriteInt(section, "Gain", m_gain);
        }

        /// <summary>
        /// Each key falls back on its own when missing. For an empty section, brightness becomes
        /// 34, contrast 35, saturation 32 and gain 10, while hue, source, format and standard
        /// become 0.
        /// </summary>
        public void Read(string type)
        {
            string section = type + m_section;

            m_hue = m_infoFile.ReadInt(section, "Hue", 0);
            m_source = m_infoFile.ReadInt(section, "Source", 0);
            m_format = m_infoFile.ReadInt(section, "Format", 0);
            m_brightness = m_infoFile.ReadInt(section, "Brightness", 34);
            m_contrast = m_infoFile.ReadInt(section, "Contrast", 35);
            m_saturation = m_infoFile.ReadInt(section, "Saturation", 32);
            m_standard = m_infoFile.ReadInt(section, "Standard", 0);
            m_gain = m_infoFile.ReadInt(section, "gain", 10);
        }

        /// <summary>
        /// Like the seven properties below, this only changes the cached value; call Write to
        /// persist it.
        /// </summary>
        public int hue
        {
            get { return m_hue; }
            set { m_hue = value; }
        }
        public int source
        {
            get { return m_source; }
            set { m_source = value; }
        }
        public int format
        {
            get { return m_format; }
            set { m_format = value; }
        }
        public int brightness
        {
            get { return m_brightness; }
            set { m_brightness = value; }
        }
        public int contrast
        {
            get { return m_contrast; }
            set { m_contrast = value; }
        }
        public int saturation
        {
            get { return m_saturation; }
            set { m_saturation = value; }
        }
        public int standard
        {
            get { return m_standard; }
            set { m_standard = value; }
        }
        public int gain
        {
            get { return m_gain; }
            set { m_gain = value; }
        }
    }
}
