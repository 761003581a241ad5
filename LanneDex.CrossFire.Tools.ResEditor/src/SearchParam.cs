using System;
using System.Globalization;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    /// <summary>
    /// What the search dialog searches: the selected culture, the folder open in the editor, and
    /// whether that folder holds assemblies (runtime mode) or .resx files.
    /// </summary>
    class SearchParam
    {
        public SearchParam(CultureInfo culture, string directory, bool isRuntime)
        {
            Culture = culture;
            Directory = directory;
            IsRuntime = isRuntime;
        }

        public CultureInfo Culture { get; private set; }

        public string Directory { get; private set; }

        public bool IsRuntime { get; private set; }
    }
}
