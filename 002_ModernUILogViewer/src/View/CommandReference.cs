using System;
using System.Windows;
using System.Windows.Input;

namespace ModernUILogViewer.View
{
    /// <summary>
    /// Forwards ICommand calls to the bound Command. Being a Freezable lets it be declared as a
    /// resource and still receive bindings.
    /// </summary>
    public class CommandReference : Freezable, ICommand
    {
        /// <summary>
        /// Command Dependency Property
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand),
            typeof(CommandReference),
            new PropertyMetadata((ICommand)null,
            new PropertyChangedCallback(CommandChanged)));

        /// <summary>
        /// Gets or sets the Command property.
        /// </summary>  
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Initializes a new instance of the CommandReference class.
        /// </summary>
        public CommandReference()
        {
        }

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            if (Command != null)
                return Command.CanExecute(parameter);

            // With no Command set, the reference reports that it cannot execute.
            return false;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // Assumes Command is set, which CanExecute reports.
            Command.Execute(parameter);
        }

        #endregion

        private static void CommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CommandReference commandReference = d as CommandReference;
            ICommand oldCommand = e.OldValue as ICommand;
            ICommand newCommand = e.NewValue as ICommand;
            if (oldCommand != null)
            {
                // Moves the event hookup so changes on the new command reach this object's
                // handlers.
                oldCommand.CanExecuteChanged -= commandReference.CanExecuteChanged;
            }
            if (newCommand != null)
            {
                newCommand.CanExecuteChanged += commandReference.CanExecuteChanged;
            }
        }

        /// <summary>
        /// Freezable requires this for cloning and freezing copies.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new CommandReference();
        }
    }
}
