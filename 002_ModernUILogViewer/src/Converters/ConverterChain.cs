/*
 * Composes value converters declared as XAML children into a pipeline: Convert feeds each
 * converter's result to the next in collection order, passing the same target type, parameter and
 * culture to every step, and converting back is not supported.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace ModernUILogViewer.Converters
{
    [ContentProperty("Converters")]
    [ContentWrapper(typeof(ValueConverterCollection))]
    public class ConverterChain : IValueConverter
    {
        private ValueConverterCollection _converters;

        public ValueConverterCollection Converters
        {
            get { return _converters ?? (_converters = new ValueConverterCollection()); }
        }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            foreach (IValueConverter converter in Converters)
            {
                value = converter.Convert(value, targetType, parameter, culture);
            }

            // With no converters, the input comes back unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
