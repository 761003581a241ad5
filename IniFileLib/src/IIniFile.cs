/*
 * Declares the contract for an INI-style settings store addressed by section and key. Typed reads
 * take a fallback value, writes return a long, and section names are gathered into a
 * caller-supplied list.
 */
using System.Collections;

namespace IniFileLib
{
    interface IIniFile
    {
        string filePath
        {get;set;}
        bool ReadBool(string section, string key, bool arg);
        float ReadFloat(string section, string key, float arg);
        int ReadInt(string section, string key, int def);
        /// <summary>
        /// Fills the given list instead of returning one, so the caller creates it.
        /// </summary>
        void ReadSectionNames(ArrayList list);
        string ReadString(string section, string key, string def);
        long WriteBool(string section, string key, bool val);
        long WriteFloat(string section, string key, float val);
        long WriteInt(string section, string key, int val);
        long WriteString(string section, string key, string val);
        string GetString(string appName, string key, string def);
    }
}
