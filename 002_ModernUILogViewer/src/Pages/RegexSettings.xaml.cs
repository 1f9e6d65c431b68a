/*
 * Code-behind deriving from BaseView whose constructor runs the base constructor, then builds the
 * XAML content.
 */
using System.Windows.Controls;
using ModernUILogViewer.View;

namespace ModernUILogViewer.Pages
{
    /// <summary>
    /// Interaction logic for RegexSettings.xaml
    /// </summary>
    public partial class RegexSettings : BaseView
    {
        public RegexSettings()
            : base()
        {
            InitializeComponent();
        }
    }
}
