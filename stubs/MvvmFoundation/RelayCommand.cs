// Stand-in for MvvmFoundation's RelayCommand and RelayCommand<T>: commands that run a delegate.
using System;
using System.Windows.Input;

namespace MvvmFoundation.Wpf
{
    /// <summary>
    /// A command that runs an action, whatever its parameter, and can always execute.
    /// </summary>
    public class RelayCommand : RelayCommand<object>
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="execute"> The action to run.</param>
        public RelayCommand(Action execute) : base(parameter => execute())
        {
        }

        #endregion
    }

    /// <summary>
    /// A command that runs an action with the command parameter as a T, and can always execute.
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        #region Private Members

        private readonly Action<T> execute;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="execute"> The action to run.</param>
        public RelayCommand(Action<T> execute)
        {
            this.execute = execute;
        }

        #endregion

        #region ICommand Members

        /// <summary>
        /// Raised when WPF's CommandManager asks the commands to be queried again.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            this.execute((T)parameter);
        }

        #endregion
    }
}
