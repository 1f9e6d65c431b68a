/*
 * Turns a color string, such as a color name or hex text, into a WPF Color, and falls back to the
 * converter parameter when the bound value is null; for example, a null value with parameter "Red"
 * converts "Red".
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace ModernUILogViewer.Converters
{
    [ValueConversion(typeof(string),typeof(Color))]
    class ColorConverter : IValueConverter
    {
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string colorString = (value == null ? parameter : value).ToString();

            return System.Windows.Media.ColorConverter.ConvertFromString(colorString);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
