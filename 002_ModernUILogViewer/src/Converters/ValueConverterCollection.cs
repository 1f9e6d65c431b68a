using System.Collections.ObjectModel;
using System.Windows.Data;

namespace ModernUILogViewer.Converters
{
    /// <summary>
    /// The converters of a ConverterChain, in declaration order.
    /// </summary>
    public class ValueConverterCollection : Collection<IValueConverter>
    {
    }
}
