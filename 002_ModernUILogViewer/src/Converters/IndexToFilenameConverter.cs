/*
 * Maps an integer index to the Filename of the FileViewModel at that position in a bindable Files
 * list; deriving from DependencyObject lets XAML bind Files on the converter instance.
 */
using ModernUILogViewer.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace ModernUILogViewer.Converters
{
    [ValueConversion(typeof(int),typeof(string))]
    class IndexToFilenameConverter : DependencyObject, IValueConverter
    {
        #region Properties
        public static readonly DependencyProperty FilesProperty =
            DependencyProperty.Register("Files",typeof(IList<FileViewModel>),typeof(IndexToFilenameConverter));

        public IList<FileViewModel> Files
        {
            get { return (IList<FileViewModel>)GetValue(FilesProperty); }
            set { SetValue(FilesProperty, value); }
        }
        #endregion

        #region Converter
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed int, Files must be set and the index must be in range,
            // otherwise the cast or the indexer throws; index 2 returns Files[2].Filename.
            int index = (int)value;
            return Files[index].Filename;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return new NotImplementedException();
        }
        #endregion
    }
}
