// Stand-in for AvalonEdit's TextDocument: the text of a stand-in TextEditor.
using System.Windows.Controls;

namespace ICSharpCode.AvalonEdit.Document
{
    /// <summary>
    /// The text that an editor shows.
    /// </summary>
    public class TextDocument
    {
        #region Private Members

        private readonly TextBox owner;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="owner"> The text box that shows this document.</param>
        public TextDocument(TextBox owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets and sets the whole text.
        /// </summary>
        public string Text
        {
            get { return this.owner.Text; }
            set { this.owner.Text = value; }
        }

        #endregion
    }
}
