/*
 * Represents a language as a runtime enum value whose name is a culture name. It can render that
 * name as a display name for a requested culture and list the languages available from the default
 * culture set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Shared")]
    [TypeConverter(typeof(RuntimeEnumTypeConverter))]
    public class LanguageNameEnum : RuntimeEnum
    {
        public LanguageNameEnum() : base() { }

        public LanguageNameEnum(String language) : base(language) { }

        public override String GetTranslatedName(CultureInfo culture)
        {
            CultureInfo currentUiCulture = Thread.CurrentThread.CurrentUICulture;
            String name = Name;
            try
            {
                // The UI culture is switched only while DisplayName is read, so the display name
                // is produced under the requested culture.
                Thread.CurrentThread.CurrentUICulture = culture;
                // An unknown or malformed culture name throws here; the empty catch then leaves
                // name as the raw Name.
                CultureInfo temp = new CultureInfo(Name);
                name = temp.DisplayName;
            }
            catch { }
            finally
            {
                // Restores the caller's UI culture even when the lookup fails, so the thread is
                // not left in the requested culture.
                Thread.CurrentThread.CurrentUICulture = currentUiCulture;
            }
            return name;
        }

        public override IEnumerable<RuntimeEnum> GetValues()
        {
            // Yields one value per default culture, keyed by culture.Name, which is the form
            // GetTranslatedName parses back into a CultureInfo.
            return Utilities.GetDefaultCultures().Select((CultureInfo culture) => new LanguageNameEnum(culture.Name));
        }
    }
}
