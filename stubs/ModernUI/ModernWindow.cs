// Stand-in for the ModernUI library's ModernWindow: a plain WPF Window.
using System.Windows;

namespace FirstFloor.ModernUI.Windows.Controls
{
    /// <summary>
    /// The main window's base class.
    /// </summary>
    public class ModernWindow : Window
    {
    }
}
