// Stand-in for the ModernUI library's AppearanceManager: it holds the applied theme, accent
// colour and font size, and restyles nothing.
using System.Windows.Media;

namespace FirstFloor.ModernUI.Presentation
{
    /// <summary>
    /// The font sizes the appearance can take.
    /// </summary>
    public enum FontSize
    {
        Large,
        Small
    }

    /// <summary>
    /// The process-wide appearance.
    /// </summary>
    public class AppearanceManager
    {
        #region Private Members

        private static readonly AppearanceManager current = new AppearanceManager();
        private Color accentColor = Colors.SteelBlue;
        private string theme;
        private FontSize fontSize;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the one appearance of the process.
        /// </summary>
        public static AppearanceManager Current
        {
            get { return current; }
        }

        /// <summary>
        /// Gets and sets the accent colour.
        /// </summary>
        public Color AccentColor
        {
            get { return this.accentColor; }
            set { this.accentColor = value; }
        }

        /// <summary>
        /// Gets and sets the theme's name.
        /// </summary>
        public string Theme
        {
            get { return this.theme; }
            set { this.theme = value; }
        }

        /// <summary>
        /// Gets and sets the font size.
        /// </summary>
        public FontSize FontSize
        {
            get { return this.fontSize; }
            set { this.fontSize = value; }
        }

        #endregion
    }
}
