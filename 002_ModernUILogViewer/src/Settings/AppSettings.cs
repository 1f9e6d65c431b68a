/*
 * Declares the user-scoped, persisted settings groups of the log viewer: window, search and
 * appearance state, per-level colors, the regular expressions that split and classify log lines,
 * remote-file watching, the program's own proxy and an external editor. Each class derives from
 * ApplicationSettingsBase, and every property reads and writes through the base indexer under a
 * key equal to its own name. A value comes from the user's stored configuration if present, else
 * from the DefaultSettingValue string converted to the property type, else null where no default
 * is declared. Nothing is persisted until Save is called on an instance, which SettingsManager
 * does after copying view-model values in.
 */
using System.Configuration;
using System.Globalization;
using System.Windows.Media;
using FirstFloor.ModernUI.Presentation;

namespace ModernUILogViewer.Settings
{
    /// <summary>
    /// Window geometry, search options and appearance choices; SettingsManager copies the search
    /// and appearance values to and from the home and appearance view models, reading the theme as
    /// an index into the appearance view model's Themes list.
    /// </summary>
    sealed class AppSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// The four geometry defaults place an 800 by 640 window 200 units from the left and 100
        /// from the top; the getters cast the stored object straight to int.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("800")]
        public int Width
        {
            get { return ((int)(this["Width"])); }
            set { this["Width"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("640")]
        public int Height
        {
            get { return ((int)(this["Height"])); }
            set { this["Height"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int Top
        {
            get { return ((int)(this["Top"])); }
            set { this["Top"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("200")]
        public int Left
        {
            get { return ((int)(this["Left"])); }
            set { this["Left"] = value; }
        }

        /// <summary>
        /// Defaults to true; like the other bool defaults in this file, the default string is
        /// converted by the settings infrastructure, so "True" and "true" give the same value.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool StartWithWelcomePage
        {
            get { return ((bool)(this["StartWithWelcomePage"])); }
            set { this["StartWithWelcomePage"] = value; }
        }
        /// <summary>
        /// The two match flags are copied to the home view model's MatchWholeWord and
        /// MatchIgnoreCase on initial load and read back from it when app settings are saved; by
        /// default matching ignores case but not word boundaries.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("false")]
        public bool MatchWholeWord
        {
            get { return ((bool)(this["MatchWholeWord"])); }
            set { this["MatchWholeWord"] = value; }
        }
        [UserScopedSetting]
        [DefaultSettingValue("true")]
        public bool MatchIgnoreCase
        {
            get { return ((bool)(this["MatchIgnoreCase"])); }
            set { this["MatchIgnoreCase"] = value; }
        }
        /// <summary>
        /// No DefaultSettingValue is declared, so until a color has been saved the stored value is
        /// null and the getter returns the accent color currently active in AppearanceManager
        /// instead; after the first save the stored Color is returned.
        /// </summary>
        [UserScopedSetting]
        public Color SelectedAccentColor
        {
            get { return this["SelectedAccentColor"] == null ? AppearanceManager.Current.AccentColor : (Color)(this["SelectedAccentColor"]); }
            set { this["SelectedAccentColor"] = value; }
        }

        /// <summary>
        /// Stores a position in SettingsAppearanceViewModel.Themes, not the theme itself: saving
        /// writes Themes.IndexOf(SelectedTheme) and initial loading indexes Themes with it, so the
        /// default 1 selects the second theme in that list.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int SelectedThemeIndex
        {
            get { return ((int)(this["SelectedThemeIndex"])); }
            set { this["SelectedThemeIndex"] = value; }
        }

        /// <summary>
        /// Passed unchanged to and from the appearance view model's SelectedFontSize as a plain
        /// string; the default is "large".
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("large")]
        public string SelectedFontSize
        {
            get { return ((string)(this["SelectedFontSize"])); }
            set { this["SelectedFontSize"] = value; }
        }
    }

    /// <summary>
    /// One color string per log level, plus one for lines without a level; the five level names
    /// match the alternatives captured by RegexSettings.LevelRegExp. None of these has a default,
    /// so each reads as null until a value has been saved.
    /// </summary>
    class ColorSettings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        public string NoneColor
        {
            get
            {
               return ((string)(this["NoneColor"]));
            }
            set
            {
                this["NoneColor"] = value;
            }
        }

        [UserScopedSetting]
        public string DebugColor
        {
            get
            {
                return ((string)(this["DebugColor"]));
            }
            set
            {
                this["DebugColor"] = value;
            }
        }
        [UserScopedSetting]
        public string InfoColor
        {
            get
            {
                return ((string)(this["InfoColor"]));
            }
            set
            {
                this["InfoColor"] = value;
            }
        }
        [UserScopedSetting]
        public string WarnColor
        {
           get
            {
                return ((string)(this["WarnColor"]));
            }
            set
            {
                this["WarnColor"] = value;
            }
        }
        [UserScopedSetting]
        public string ErrorColor
        {
            get
            {
                return ((string)(this["ErrorColor"]));
            }
            set
            {
                this["ErrorColor"] = value;
            }
        }
        [UserScopedSetting]
        public string FatalColor
        {
            get
            {
                return ((string)(this["FatalColor"]));
            }
            set
            {
                this["FatalColor"] = value;
            }
        }
    }

    /// <summary>
    /// Patterns and options used to split a log into entries and to pull a date and a level out of
    /// each; SettingsManager moves all nine values to and from OptionsViewModel together.
    /// </summary>
    class RegexSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Anchored with ^, so it only matches at the start of a line: four digits, dash, two
        /// digits, dash, two digits, a space, then three two-digit groups separated by colons.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}")]
        public string LineBeginningRegExp
        {
             get
            {
                return ((string)(this["LineBeginningRegExp"]));
            }
            set
            {
                this["LineBeginningRegExp"] = value;
            }
        }

        /// <summary>
        /// Same default pattern as LineBeginningRegExp; it has no capture groups, which is why
        /// DateGroupMatch defaults to 0, the whole match.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}")]
        public string DateRegExp
        {
             get
            {
                return ((string)(this["DateRegExp"]));
            }
            set
            {
                this["DateRegExp"] = value;
            }
        }

        /// <summary>
        /// Describes the same layout as the default DateRegExp, so the text that pattern matches
        /// fits this format; changing one without the other breaks that pairing.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"yyyy-MM-dd HH:mm:ss")]
        public string DateFormat
        {
             get
            {
                return ((string)(this["DateFormat"]));
            }
            set
            {
                this["DateFormat"] = value;
            }
        }

        /// <summary>
        /// Group 1 captures the level word; the greedy .* then runs to the last " - " on the line.
        /// For a line containing "WARN [main] A - b - c", group 1 is "WARN" and the whole match
        /// ends after the second " - ".
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"(DEBUG|INFO|WARN|ERROR|FATAL).*\s\-\s")]
        public string LevelRegExp
        {
            get
            {
                return ((string)(this["LevelRegExp"]));
            }
            set
            {
                this["LevelRegExp"] = value;
            }
        }

        /// <summary>
        /// Index of the capture group in LevelRegExp that holds the level; 1 matches the single
        /// parenthesised group of the default pattern.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"1")]
        public int LevelGroupMatch
        {
            get { return ((int)(this["LevelGroupMatch"])); }
            set { this["LevelGroupMatch"] = value; }
        }

        /// <summary>
        /// Index of the capture group in DateRegExp that holds the date; 0 means the entire match,
        /// as the default pattern has no groups.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"0")]
        public int DateGroupMatch
        {
            get { return ((int)(this["DateGroupMatch"])); }
            set { this["DateGroupMatch"] = value; }
        }

        /// <summary>
        /// Both include flags default to true and are copied as-is to and from OptionsViewModel.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("true")]
        public bool IncludeDateMatch
        {
            get { return ((bool)(this["IncludeDateMatch"])); }
            set { this["IncludeDateMatch"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("true")]
        public bool IncludeLevelMatch
        {
            get { return ((bool)(this["IncludeLevelMatch"])); }
            set { this["IncludeLevelMatch"] = value; }
        }

        /// <summary>
        /// The default "en-US" is stored as text and converted to a CultureInfo when read; the
        /// getter casts the stored object directly.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("en-US")]
        public CultureInfo SelectedCultureInfo
        {
            get { return ((CultureInfo)(this["SelectedCultureInfo"])); }
            set { this["SelectedCultureInfo"] = value; }
        }
    }

    /// <summary>
    /// Credentials and proxy of remote logs, and the first poll's limit in thousands of bytes.
    /// </summary>
    class FileWatcherSettings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValue("false")]
        public bool EnableCredentials
        {
            get { return ((bool)(this["EnableCredentials"])); }
            set { this["EnableCredentials"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("false")]
        public bool EnableProxy
        {
            get { return ((bool)(this["EnableProxy"])); }
            set { this["EnableProxy"] = value; }
        }

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int InitialLimit
        {
            get { return ((int)(this["InitialLimit"])); }
            set { this["InitialLimit"] = value; }
        }

        /// <summary>
        /// Host, User, Password and Domain have no defaults and read as null until saved; settings
        /// classes keep separate groups, so these do not share values with the same-named
        /// NetworkSettings properties.
        /// </summary>
        [UserScopedSetting]
        public string Host
        {
            get { return ((string)(this["Host"])); }
            set { this["Host"] = value; }
        }

        /// <summary>
        /// Port defaults to 8080, as in NetworkSettings, but the two values are stored
        /// independently.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("8080")]
        public int Port
        {
            get { return ((int)(this["Port"])); }
            set { this["Port"] = value; }
        }

        [UserScopedSetting]
        public string User
        {
            get { return ((string)(this["User"])); }
            set { this["User"] = value; }
        }

        [UserScopedSetting]
        public string Password
        {
            get { return ((string)(this["Password"])); }
            set { this["Password"] = value; }
        }

        [UserScopedSetting]
        public string Domain
        {
            get { return ((string)(this["Domain"])); }
            set { this["Domain"] = value; }
        }
    }

    /// <summary>
    /// The proxy through which the program itself goes online.
    /// </summary>
    class NetworkSettings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValue("false")]
        public bool EnableProxy
        {
            get { return ((bool)(this["EnableProxy"])); }
            set { this["EnableProxy"] = value; }
        }

        [UserScopedSetting]
        public string Host
        {
            get { return ((string)(this["Host"])); }
            set { this["Host"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("8080")]
        public int Port
        {
            get { return ((int)(this["Port"])); }
            set { this["Port"] = value; }
        }

        [UserScopedSetting]
        public string User
        {
            get { return ((string)(this["User"])); }
            set { this["User"] = value; }
        }

        [UserScopedSetting]
        public string Password
        {
            get { return ((string)(this["Password"])); }
            set { this["Password"] = value; }
        }

        [UserScopedSetting]
        public string Domain
        {
            get { return ((string)(this["Domain"])); }
            set { this["Domain"] = value; }
        }
    }

    /// <summary>
    /// The external editor: its executable and the arguments it is started with.
    /// </summary>
    class ExtEditorSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Both strings have no default and read as null until the external-editor settings have
        /// been saved once.
        /// </summary>
        [UserScopedSetting]
        public string ExePath
        {
            get { return ((string)(this["ExePath"])); }
            set { this["ExePath"] = value; }
        }

        [UserScopedSetting]
        public string CommandArgs
        {
            get { return ((string)(this["CommandArgs"])); }
            set { this["CommandArgs"] = value; }
        }
    }
}
