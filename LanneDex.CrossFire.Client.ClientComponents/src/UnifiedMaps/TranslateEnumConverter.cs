using System;
using System.Globalization;
using System.Windows.Data;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Shows an enum value in a text property of a map widget as the member's translation (the enum's
    /// "EnumName_Member" resource), else its name; text written back is matched to a member by its translation
    /// or its name. The operator's UI culture is used, not the binding's culture.
    /// </summary>
    [ValueConversion(typeof(Enum), typeof(string))]
    public class TranslateEnumConverter : IValueConverter
    {
        private readonly Type _enumType;

        public TranslateEnumConverter(Type enumType)
        {
            _enumType = enumType;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }
            string name = Enum.IsDefined(_enumType, value) ? Enum.GetName(_enumType, value) : value.ToString();
            return CoreUtilities.GetTranslatedEnumValue(_enumType, name, CultureInfo.CurrentUICulture) ?? name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = value as string;
            if (string.IsNullOrEmpty(text))
            {
                return Binding.DoNothing;
            }
            foreach (string name in Enum.GetNames(_enumType))
            {
                if (text == name || text == CoreUtilities.GetTranslatedEnumValue(_enumType, name, CultureInfo.CurrentUICulture))
                {
                    return Enum.Parse(_enumType, name);
                }
            }
            return Binding.DoNothing;
        }
    }
}
