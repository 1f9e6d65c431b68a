/*
 * Wraps WPF and Modern UI dialogs behind IDialogService so that callers get plain path strings
 * back. Filter and Title are set on the instance before a call, and each file dialog copies them.
 * OpenLogFile does not use them; it shows a modal ContentLoadLog dialog and reads the choice from
 * its view model.
 */
using System.Windows;
using FirstFloor.ModernUI.Windows.Controls;
using Microsoft.Win32;
using ModernUILogViewer.Business;
using ModernUILogViewer.Content;
using ModernUILogViewer.ViewModel;

namespace ModernUILogViewer.View
{
    class DialogService : IDialogService
    {
        public string Title { get; set; }

        public string Filter { get; set; }

        public string OpenLogFile()
        {
            ModernDialog dialog = new ModernDialog()
            {
                Title = "Load log file",
                Content = new ContentLoadLog()
            };

            dialog.CloseButton.Visibility = Visibility.Hidden;

            dialog.ShowDialog();
            // This runs after the modal dialog closes. The cast requires ContentLoadLog's
            // DataContext to be a TailLogViewModel, whose Filename holds the chosen file.
            return ((TailLogViewModel)(dialog.Content as ContentLoadLog).DataContext).Filename;
        }

        public string[] OpenFile(bool multiselect)
        {
            string[] res = null;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = multiselect;
            dlg.Filter = Filter;
            dlg.Title = Title;
            var r = dlg.ShowDialog();
            if (r.HasValue && r.Value)
            {
                res = dlg.FileNames;
            }

            // Cancelling leaves res null, so the caller gets an empty array, never null.
            return res ?? new string[0];
        }

        public string SaveFile()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = Filter;
            dlg.ShowDialog();
            // The dialog's result is not checked, so on cancel this returns whatever FileName
            // holds.
            return dlg.FileName;
        }
    }
}
