/*
 * Exposes static ICommand properties for bindings, each wrapping a private Execute method.
 * InitContainerExecute registers named IDialogService factories in the shared Unity container,
 * each with its own file filter. Those names must be registered this way before anything resolves
 * them. InitViewModelExecute copies the update URI resource into the network view model. The
 * remaining handlers show Modern UI dialogs, start shell processes, set the clipboard or close a
 * window.
 */
using ModernUILogViewer.Business;
using ModernUILogViewer.Business.ServiceUpdater;
using ModernUILogViewer.Content;
using ModernUILogViewer.Model;
using ModernUILogViewer.ViewModel;

using System;
using System.Windows;

using System.IO;
using System.Windows.Input;

using FirstFloor.ModernUI.Windows.Controls;
using MvvmFoundation.Wpf;

using System.Diagnostics;
using System.Reactive.Linq;
using Unity;

namespace ModernUILogViewer.View
{
    static class ViewCommands
    {
        #region commands

        public static ICommand OpenProcessingDialog
        {
            get
            {
                // Each read of the property builds a new RelayCommand, so no two bindings share
                // one command instance.
                return new RelayCommand<HomeViewModel>(param => OpenProcessingDialogExecute(param));
            }
        }

        public static ICommand CloseSelfWindow
        {
            get
            {
                return new RelayCommand<Window>(param => CloseSelfWindowExecute(param));
            }
        }

        public static ICommand ShowMessageBox
        {
            get
            {
                return new RelayCommand<string>(param => ShowMessageBoxExecute(param));
            }
        }

        public static ICommand CopyTextToClipboard
        {
            get
            {
                return new RelayCommand<object>(CopyTextToClipboardExecute);
            }
        }
        
        public static ICommand RegisterMessages
        {
            get
            {
                return new RelayCommand(RegisterMessagesExecute);
            }
        }

        public static ICommand OpenUrl
        {
            get
            {
                return new RelayCommand<string>(OpenUrlExecute);
            }
        }

        public static ICommand OpenUri
        {
            get
            {
                return new RelayCommand<Uri>(OpenUriExecute);
            }
        }

        public static ICommand InitContainer
        {
            get
            {
                return new RelayCommand(InitContainerExecute);
            }
        }

        public static ICommand InitViewModel
        {
            get
            {
                return new RelayCommand<MainViewModel>(InitViewModelExecute);
            }
        }

        public static ICommand OpenFolderLocation
        {
            get
            {
                return new RelayCommand<string>(OpenFolderLocationExecute);
            }
        }

        public static ICommand MessageOutOfDateVersion
        {
            get
            {
                return new RelayCommand<DefaultEventArgs>(MessageOutOfDateVersionExecute);
            }
        }

        #endregion


        private static void InitViewModelExecute(MainViewModel mainVM)
        {
            //setup the link to update server
            string basicUri = (string)Application.Current.FindResource("updateuri");
            // FindResource throws when no resource named updateuri can be found, so that key must
            // be defined where the application can reach it.
            mainVM.NetworkVM.AppUri = basicUri;
        }

        private static void OpenFolderLocationExecute(string location)
        {
            // Only existing files are shown. The /select switch makes Explorer open the containing
            // folder with the file highlighted; for C:\logs\a.log it opens C:\logs with a.log
            // selected.
            if (File.Exists(location))
                Process.Start(new ProcessStartInfo("explorer.exe",
                    string.Format("/select, {0}", location)
                    ));
        }

        private static void InitContainerExecute()
        {
            var container = UnityContainerProvider.Instance;

            // Each name is bound to a factory, so every Resolve under that name builds a new
            // DialogService carrying the filter; Title is left unset here.
            container.RegisterType<IDialogService>(DialogServiceNS.DLG_OPEN_EXE_FILE, new Unity.Injection.InjectionFactory((cont) =>
            {
                return new DialogService()
                {
                    Filter = "Executable files (*.exe)|*.exe"
                };

            }));

            container.RegisterType<IDialogService>(DialogServiceNS.DLG_OPEN_MULTIPLE_LOG_FILES, new Unity.Injection.InjectionFactory((cont) =>
            {
                return new DialogService()
                {
                    Filter = "Log files (*.log)|*.log|All files (*.*)|*.*"
                };
            }));

            container.RegisterType<IDialogService>(DialogServiceNS.DLG_OPEN_SAVE_INI_FILE, new Unity.Injection.InjectionFactory((cont) =>
            {
                return new DialogService()
                {
                    Filter = "Config files (*.config)|*.config|All files (*.*)|*.*"
                };
            }));

            // No Filter is set for this name, so OpenFile or SaveFile called on this instance
            // would get a null filter; OpenLogFile ignores it.
            container.RegisterType<IDialogService>(DialogServiceNS.DLG_OPEN_LOG_FILE, new Unity.Injection.InjectionFactory((cont) =>
            {
                return new DialogService();
            }));
        }

        private static void OpenUrlExecute(string url)
        {
            // The string goes straight to the shell, which opens it with the default handler for
            // that target.
            Process.Start(url);
        }

        private static void OpenUriExecute(Uri uri)
        {
            // A null Uri is ignored instead of throwing.
            if (uri != null)
                Process.Start(new ProcessStartInfo(uri.AbsoluteUri));
        }

        private static void MessageOutOfDateVersionExecute(DefaultEventArgs eventArgs)
        {
            // The explicit cast throws InvalidCastException if ObjArg holds anything other than a
            // VersionInfo.
            var vi = (VersionInfo)eventArgs.ObjArg;
            
            var dlgRes = ModernDialog.ShowMessage(string.Format("A new version ({0}) is available, do you want to go to the homepage?",
                 vi.LatestVersion), "New Version", MessageBoxButton.YesNo);

            if (dlgRes == MessageBoxResult.Yes)
            {
                Uri uri;
                // Only absolute http or https addresses are launched. A relative or malformed
                // value, or one with any other scheme, is silently skipped even after the user
                // answers Yes.
                if (Uri.TryCreate(vi.LatestVersionUrl, UriKind.Absolute, out uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(new ProcessStartInfo(uri.AbsoluteUri));
                }
            }
        }


        private static void RegisterMessagesExecute()
        {
            
        }

        /// <summary>
        /// T is inferred as object from the RelayCommand&lt;object&gt; delegate. A null parameter
        /// throws on ToString.
        /// </summary>
        private static void CopyTextToClipboardExecute<T>(T obj)
        {
            Clipboard.SetText(obj.ToString());
        }

        private static void ShowMessageBoxExecute(string param)
        {
            // The parameter uses the form body|caption; "Saved|Info" gives the body Saved and the
            // caption Info. Without a pipe the caption is empty, and any text after a second pipe
            // is dropped.
            var prms = param.Split('|');
            var body = prms[0];
            var caption = prms.Length > 1 ? prms[1] : string.Empty;
            ModernDialog.ShowMessage(body, caption, MessageBoxButton.OK);
        }

        private static void CloseSelfWindowExecute(Window w)
        {
            w.Close();
        }

        private static void OpenProcessingDialogExecute(HomeViewModel vm)
        {
            ModernDialog dlg = new ModernDialog
           {
               Title = "Processing",
               DataContext = vm,
               Content = new ContentProcessing()
           };

            // Hiding the close button removes the usual way to dismiss the dialog. ShowDialog then
            // blocks here until the dialog is closed.
            dlg.CloseButton.Visibility = Visibility.Hidden;
            dlg.ShowDialog();

        }
    }
}
