// Stand-in for the ModernUI library's ModernDialog: a WPF Window that shows the caller's content
// above a close button, and a message box that hands on to WPF's MessageBox.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace FirstFloor.ModernUI.Windows.Controls
{
    /// <summary>
    /// A modal dialog. Content stays what the caller set, so it can be read back after ShowDialog.
    /// </summary>
    public class ModernDialog : Window
    {
        #region Private Members

        private Button closeButton;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the close button and a template that docks it below the content, on
        /// the window's background.
        /// </summary>
        public ModernDialog()
        {
            this.closeButton = new Button { Content = "close" };
            this.closeButton.Click += (sender, e) => this.Close();

            var buttonHost = new FrameworkElementFactory(typeof(ContentControl));
            buttonHost.SetValue(DockPanel.DockProperty, Dock.Bottom);
            buttonHost.SetBinding(ContentControl.ContentProperty, new Binding("CloseButton") { RelativeSource = RelativeSource.TemplatedParent });
            var panel = new FrameworkElementFactory(typeof(DockPanel));
            panel.AppendChild(buttonHost);
            panel.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            var adorners = new FrameworkElementFactory(typeof(AdornerDecorator));
            adorners.AppendChild(panel);
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.AppendChild(adorners);

            this.Template = new ControlTemplate(typeof(ModernDialog)) { VisualTree = border };
            this.SizeToContent = SizeToContent.WidthAndHeight;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the button that closes the dialog.
        /// </summary>
        public Button CloseButton
        {
            get { return this.closeButton; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows a modal message and returns the button the user chose.
        /// </summary>
        public static MessageBoxResult ShowMessage(string text, string title, MessageBoxButton button)
        {
            return MessageBox.Show(text, title, button);
        }

        #endregion
    }
}
