using System.Windows.Controls;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per Introduction.xaml
    /// </summary>
    public partial class Introduction : UserControl
    {
        /// <summary>
        /// The code-behind only loads the XAML; behaviour lives in markup.
        /// </summary>
        public Introduction()
        {
            InitializeComponent();
        }
    }
}
