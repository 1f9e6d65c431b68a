// Stand-in for AvalonEdit's TextEditor: a WPF TextBox with the editor's members that the program
// calls (AppendText and TextChanged come from TextBox itself).
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit
{
    /// <summary>
    /// A text editor whose lines are counted from 1.
    /// </summary>
    public class TextEditor : TextBox
    {
        #region Private Members

        private readonly TextDocument document;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public TextEditor()
        {
            this.document = new TextDocument(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the document that holds the editor's text.
        /// </summary>
        public TextDocument Document
        {
            get { return this.document; }
        }

        /// <summary>
        /// Gets and sets the caret's offset in the text.
        /// </summary>
        public int CaretOffset
        {
            get { return this.CaretIndex; }
            set { this.CaretIndex = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Scrolls to a line counted from 1. The last line, or one past what the text box has laid
        /// out so far, scrolls to the end.
        /// </summary>
        /// <param name="line"> The line, from 1 to LineCount.</param>
        public new void ScrollToLine(int line)
        {
            if (line >= this.LineCount)
                this.ScrollToEnd();
            else if (line > 0)
                base.ScrollToLine(line - 1);
        }

        #endregion
    }
}
