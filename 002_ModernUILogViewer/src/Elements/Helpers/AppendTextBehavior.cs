/*
 * Lets other code append text to an AvalonEdit editor without touching it: on attach, the editor's
 * AppendText method is published as a delegate property, and each text change can scroll the
 * editor to its last line.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using ICSharpCode.AvalonEdit;

namespace ModernUILogViewer.Elements.Helpers
{
    public class AppendTextBehavior : Behavior<TextEditor>
    {
        #region Properties
        public static readonly DependencyProperty AppendTextActionProperty =
            DependencyProperty.Register("AppendTextAction",typeof(Action<string>),typeof(AppendTextBehavior));
        public static readonly DependencyProperty AutoScrollLastLineProperty =
            DependencyProperty.Register("AutoScrollLastLine",typeof(bool),typeof(AppendTextBehavior));

        public Action<string> AppendTextAction
        {
            get { return (Action<string>) GetValue(AppendTextActionProperty); }
            set { SetValue(AppendTextActionProperty, value); }
        }

        public bool AutoScrollLastLine
        {
            get { return (bool) GetValue(AutoScrollLastLineProperty); }
            set { SetValue(AutoScrollLastLineProperty, value); }
        }
        #endregion

        /// <summary>
        /// SetCurrentValue stores the delegate while keeping any binding on AppendTextAction in
        /// place, so a bound target can receive it.
        /// </summary>
        protected override void OnAttached()
        {
            // setting the action
            SetCurrentValue(AppendTextActionProperty,new Action<string>(AssociatedObject.AppendText));

            // subscribing to event
            AssociatedObject.TextChanged+=AssociatedObject_TextChanged;

            base.OnAttached();
        }

        void AssociatedObject_TextChanged(object sender, EventArgs e)
        {
            bool autoScroll = (bool)GetValue(AutoScrollLastLineProperty);

            if (autoScroll)
            {
                TextEditor ed = (TextEditor)sender;
                ed.ScrollToLine(ed.LineCount);
            }
        }
    }
}
