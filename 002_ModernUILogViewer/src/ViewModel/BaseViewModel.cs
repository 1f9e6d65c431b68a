using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Threading;

namespace ModernUILogViewer.ViewModel
{
    /// <summary>
    /// Base of the view models: change notification, the UI thread's dispatcher, and the file
    /// dialogs that View/BaseView injects.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        #region Private Members

        private Func<string, string> openSaveFileDlg;
        private Func<bool, string[]> showOpenFilesDlg;

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        #region Public Properties

        /// <summary>
        /// Gets the dispatcher of the UI thread.
        /// </summary>
        public Dispatcher RootDispatcher
        {
            get { return Application.Current.Dispatcher; }
        }

        /// <summary>
        /// Gets and sets the save dialog: it takes a filter and returns the chosen file name.
        /// </summary>
        public Func<string, string> OpenSaveFileDlg
        {
            get { return this.openSaveFileDlg; }
            set { this.openSaveFileDlg = value; }
        }

        /// <summary>
        /// Gets and sets the open dialog: it takes whether several files may be chosen and returns
        /// the chosen file names.
        /// </summary>
        public Func<bool, string[]> ShowOpenFilesDlg
        {
            get { return this.showOpenFilesDlg; }
            set { this.showOpenFilesDlg = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises PropertyChanged for the property that the lambda names, as in () => Status.
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
        }

        /// <summary>
        /// Raises an event on the UI thread: Invoke runs it at once there, and from another thread
        /// blocks until the handlers have run. Null means no subscribers.
        /// </summary>
        protected void RaiseEventInvoker(EventHandler eve)
        {
            if (eve != null)
                this.RootDispatcher.Invoke(new Action(() => eve(this, EventArgs.Empty)));
        }

        #endregion
    }
}
