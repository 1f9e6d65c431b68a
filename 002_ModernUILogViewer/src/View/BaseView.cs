/*
 * Base user control that supplies file dialogs to its view model: whenever the DataContext becomes
 * a BaseViewModel, the view assigns delegates that show Win32 save and open dialogs, so view
 * models ask for file names without touching UI types.
 */
using Microsoft.Win32;
using ModernUILogViewer.ViewModel;
using System.Windows.Controls;

namespace ModernUILogViewer.View
{
    public class BaseView : UserControl
    {
        public BaseView()
        {
            this.DataContextChanged +=new System.Windows.DependencyPropertyChangedEventHandler(BaseView_DataContextChanged);
        }

        void BaseView_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue!=null && e.NewValue  is BaseViewModel )
            {
                BaseViewModel vm = (BaseViewModel)e.NewValue;

                vm.OpenSaveFileDlg = ext =>
                {
                    SaveFileDialog sav = new SaveFileDialog();
                    sav.Filter = ext;
                    sav.ShowDialog();

                    // The file name is returned whatever the dialog result.
                    return sav.FileName;
                };

                vm.ShowOpenFilesDlg = multiselect =>
                {
                    string[] ret = null;

                    OpenFileDialog open = new OpenFileDialog();
                    open.Multiselect = multiselect;

                    bool? opnres = open.ShowDialog();
                    if (opnres.HasValue && opnres.Value)
                    {
                        ret = open.FileNames;
                    }

                    // Cancelling or closing the dialog gives an empty array, never null.
                    return ret ?? new string[0];
                };

            }
        }
    }
}
