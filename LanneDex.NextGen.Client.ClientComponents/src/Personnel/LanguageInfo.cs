using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using System.Globalization;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Class which represents Language in combo box.
    /// </summary>
    internal class LanguageInfo
    {
        #region Fields

        /// <summary>
        /// Culture info
        /// </summary>
        private CultureInfo _cultureInfo;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguageInfo"/> class.
        /// </summary>
        /// <param name="cultureInfo">
        /// The culture info.
        /// </param>
        public LanguageInfo(CultureInfo cultureInfo)
        {
            // No null check is made, so a null culture only fails later, when the item is
            // displayed.
            _cultureInfo = cultureInfo;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the culture.
        /// </summary>
        /// <value>The culture info</value>
        public CultureInfo Culture
        {
            get
            {
                return _cultureInfo;
            }
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Convert the data to a string.
        /// </summary>
        /// <returns>A string.</returns>
        public override string ToString()
        {
            // A combo box with no DisplayMember set shows each item's ToString(), so this is the
            // text the user sees. DisplayName follows the .NET UI culture, so the same language
            // may read differently on another machine. A null culture throws here.
            return _cultureInfo.DisplayName;
        }

        #endregion
    }
}
