/*
 * Declares a TextEditor behavior that adds nothing to the base Behavior class.
 */
using System.Windows.Controls;
using System.Windows.Interactivity;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;

namespace ModernUILogViewer.Elements.Helpers
{
    class AvalonLineNumbersBehavior : Behavior<TextEditor>
    {
    }
}
