using FirstFloor.ModernUI.Windows.Controls;
using ModernUILogViewer.View;
using System.Windows;
using System.Windows.Controls;

namespace ModernUILogViewer.Pages
{
    /// <summary>
    /// Logica di interazione per Home.xaml
    /// </summary>
    public partial class Home : BaseView
    {
        /// <summary>
        /// The BaseView constructor always runs before InitializeComponent loads Home.xaml.
        /// </summary>
        public Home() : base()
        {
            InitializeComponent();
        }
    }
}
