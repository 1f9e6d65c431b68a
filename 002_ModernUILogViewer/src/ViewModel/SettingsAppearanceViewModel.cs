/*
 * Offers fixed theme, accent colour and font size choices for binding and applies each pick at
 * once. Each Selected setter stores the value, pushes it to the process-wide
 * AppearanceManager.Current, and only then raises PropertyChanged, so by the time handlers run the
 * appearance already holds the new choice. The list fields are readonly and created with the
 * instance, and their getters hand out the same List objects each time.
 */
using System.Collections.Generic;
using System.Windows.Media;
using FirstFloor.ModernUI.Presentation;

namespace ModernUILogViewer.ViewModel
{
    /// <summary>
    /// View model of the appearance settings. Each selection is applied to the AppearanceManager
    /// as it is made.
    /// </summary>
    public class SettingsAppearanceViewModel : BaseViewModel
    {
        #region Private Members

        private const string FONT_LARGE = "large";
        private const string FONT_SMALL = "small";

        /// <summary>
        /// Saved by position (AppSettings.SelectedThemeIndex), so the order must stay.
        /// </summary>
        private readonly List<string> themes = new List<string> { "dark", "light" };
        /// <summary>
        /// The first entry, SteelBlue, equals AppearanceManager's starting accent colour. The
        /// selectedAccentColor field itself holds the default Color value until it is set.
        /// </summary>
        private readonly List<Color> accentColors = new List<Color> { Colors.SteelBlue, Colors.SeaGreen, Colors.DarkOrange, Colors.Crimson, Colors.MediumPurple };
        private readonly List<string> fontSizes = new List<string> { FONT_LARGE, FONT_SMALL };
        private string selectedTheme;
        private Color selectedAccentColor;
        private string selectedFontSize;

        #endregion

        #region Public Properties

        public List<string> Themes
        {
            get { return this.themes; }
        }

        public List<Color> AccentColors
        {
            get { return this.accentColors; }
        }

        public List<string> FontSizes
        {
            get { return this.fontSizes; }
        }

        public string SelectedTheme
        {
            get { return this.selectedTheme; }
            set
            {
                this.selectedTheme = value;
                AppearanceManager.Current.Theme = value;
                RaisePropertyChanged(() => SelectedTheme);
            }
        }

        public Color SelectedAccentColor
        {
            get { return this.selectedAccentColor; }
            set
            {
                this.selectedAccentColor = value;
                AppearanceManager.Current.AccentColor = value;
                RaisePropertyChanged(() => SelectedAccentColor);
            }
        }

        public string SelectedFontSize
        {
            get { return this.selectedFontSize; }
            set
            {
                this.selectedFontSize = value;
                // Any string other than "large", including "small", null or an unknown name, maps
                // to FontSize.Small. For example, "Large" with a capital L gives Small, because ==
                // compares strings case-sensitively.
                AppearanceManager.Current.FontSize = value == FONT_LARGE ? FontSize.Large : FontSize.Small;
                RaisePropertyChanged(() => SelectedFontSize);
            }
        }

        #endregion
    }
}
