/*
 * Builds a fixed set of file and directory paths plus two alignment values in the constructor,
 * then exposes them through read-only properties. Most paths are relative and sit under the
 * Badging directory. The CCureID.ini path is the one absolute path, placed in the parent of the
 * Windows system directory. Nothing changes any field after construction, so each property returns
 * what the constructor set.
 */
using System;
using System.Windows.Forms;


namespace IniFileLib
{
    public class CCUREIDFilePaths
    {
        private String m_systemDir;   
        private String m_rootDir;     //Root directory
        private String m_badgeDir;    //Badging sub-directory    
        private String m_exeDir;      //Where host executables are located        
        private String m_idInfoFile;  //CCUREIDinfo.ini file
        private String m_iniFile;     //CCureID.ini file in the parent of the system directory
        private String m_paramsFile;  //Params.dat file location     
        private String m_cardFmtFile; //cardfmt.dat file location    

        /// <summary>
        /// Default alignment offsets; no code here changes them, so xAlign and yAlign always return
        /// 10.
        /// </summary>
        private int m_xAlign = 10;
        private int m_yAlign = 10;
           

        public CCUREIDFilePaths()
        {
            m_rootDir = Environment.GetEnvironmentVariable("CC800ROOT");

            m_rootDir = "Badging";                 
            m_badgeDir = "Badging";

            m_systemDir = Environment.SystemDirectory;

            int i;
            // The text before the last backslash is the parent directory: for C:\Windows\System32
            // this gives C:\Windows, and the ini path becomes C:\Windows\CCureID.ini.
            i = m_systemDir.LastIndexOf('\\');
            m_iniFile = m_systemDir.Substring(0, i);
            m_iniFile += "\\CCureID.ini";
            IniFile ini = new IniFile(m_iniFile);

            // These paths are relative, so they resolve against the process's current directory,
            // e.g. Badging\CCUREIDinfo.ini.
            m_idInfoFile = m_badgeDir + "\\CCUREIDinfo.ini";
          
            m_paramsFile = m_badgeDir + "\\Params.dat";
            
            m_exeDir = m_badgeDir + "\\";

            // Reads the badgeDir property, which returns m_badgeDir, so m_badgeDir must already be
            // assigned when this runs.
            m_cardFmtFile = badgeDir + "\\cardfmt.dat";

        }

        public string systemDir
        {
            get { return (m_systemDir); }
        }

        public int xAlign
        {
            get { return (m_xAlign); }
        }

        public int yAlign
        {
            get { return (m_yAlign); }
        }

        public string rootDir
        {
            get { return (m_rootDir); }
        }


        public string badgeDir
        {
            get { return (m_badgeDir); }
        }

        public string exeDir
        {
            get { return (m_exeDir); }
        }

        public string idInfoFile
        {
            get { return (m_idInfoFile); }
        }

        public string iniFile
        {
            get { return (m_iniFile); }
        }


        public string paramsFile
        {
            get { return (m_paramsFile); }
        }

        public string cardFmtFile
        {
            get { return (m_cardFmtFile); }
        }

        
    }
}
