using System;
using System.Globalization;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    /// <summary>
    /// Wraps a culture so that lists display its name through ToString.
    /// </summary>
    class LanguageInfo
    {

        private CultureInfo _cultureInfo;

        public LanguageInfo(CultureInfo cultureInfo)
        {
            _cultureInfo = cultureInfo;
        }

        public CultureInfo Culture
        {
            get
            {
                return _cultureInfo;
            }
        }

        public override string ToString()
        {

            string languageName = _cultureInfo.DisplayName;

            // If the user's environment is right to left, (, ) appear backwards.
            // To get around this, drop ) and put a ( in front.
            if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
            {
                if (languageName.IndexOf('(') >= 0)
                {                    
                    // Every ')' is removed, not just the last one. For example, "English (United
                    // States)" becomes "(English (United States".
                    languageName = languageName.Replace(")", "");
                    languageName = "(" + languageName;
                }
            }

            return languageName;

        }

    }

}
