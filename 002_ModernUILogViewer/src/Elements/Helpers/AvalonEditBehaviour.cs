/*
 * Keeps an AvalonEdit document and a bindable SetText string in step both ways: edits in the
 * editor are copied into SetText, which binds two-way by default so the source hears them, and new
 * SetText values are written into the document. The text comparison in the change callback stops
 * the two directions from feeding each other endlessly.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using ICSharpCode.AvalonEdit;

namespace ModernUILogViewer.Elements.Helpers
{
    public sealed class AvalonEditBehaviour : Behavior<TextEditor>
    {
        public static readonly DependencyProperty SetTextProperty = DependencyProperty.Register(
            "SetText", typeof(string), typeof(AvalonEditBehaviour), new FrameworkPropertyMetadata(null,FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,PropertyChangedCallback));
        public string SetText
        {
            get { return (string)GetValue(SetTextProperty); }
            set { SetValue(SetTextProperty, value); }
        }
        protected override void OnAttached()
        {
            base.OnAttached();
            if (AssociatedObject != null)
                AssociatedObject.TextChanged += AssociatedObjectOnTextChanged;
        }
        /// <summary>
        /// Unhooks the handler added in OnAttached, so a detached editor no longer writes into this
        /// behavior.
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();
            if (AssociatedObject != null)
                AssociatedObject.TextChanged -= AssociatedObjectOnTextChanged;
        }

 
        private void AssociatedObjectOnTextChanged(object sender, EventArgs eventArgs)
        {
            var textEditor = sender as TextEditor;
            if (textEditor != null)
            {
                // Writing SetText here triggers PropertyChangedCallback, which leaves the document
                // alone because it already holds that text.
                if (textEditor.Document != null) SetText = textEditor.Document.Text;
            }
        }
        private static void PropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var behavior = dependencyObject as AvalonEditBehaviour;
            // Before attach or after detach there is no editor, and the value is only stored.
            if (behavior.AssociatedObject != null)
            {
                var editor = behavior.AssociatedObject;
                // A null new value is treated as empty text, which clears the document.
                var text = (dependencyPropertyChangedEventArgs.NewValue ?? string.Empty).ToString();
                if (editor.Document != null && editor.Document.Text != text)
                {
                    // Replacing the text moves the caret, so its previous offset is restored
                    // afterwards, as far as the new text reaches.
                    var caretOffset = editor.CaretOffset;
                    editor.Document.Text = text;
                    // For example, a caret at offset 50 and new text of 20 characters puts the
                    // caret at 20.
                    editor.CaretOffset = Math.Min(caretOffset, text.Length);
                }
            }
        }
    }
}
