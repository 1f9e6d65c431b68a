using System.Windows.Controls;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per ContentSearchDate.xaml
    /// </summary>
    public partial class ContentSearchDate : UserControl
    {
        public ContentSearchDate()
        {
            // InitializeComponent loads ContentSearchDate.xaml; its named controls exist only
            // after this call.
            InitializeComponent();
        }
    }
}
