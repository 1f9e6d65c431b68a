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
        /// Raises this reference's CanExecuteChanged for the Command's. Kept in a field, since a
        /// command may hold its handlers only weakly, as WPF's CommandManager does.
        /// </summary>
        private readonly EventHandler commandCanExecuteChanged;

        /// <summary>
        /// Initializes a new instance of the CommandReference class.
        /// </summary>
        public CommandReference()
        {
            commandCanExecuteChanged = (sender, e) =>
            {
                if (CanExecuteChanged != null)
                    CanExecuteChanged(this, e);
            };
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
                // handlers, including those that subscribe later.
                oldCommand.CanExecuteChanged -= commandReference.commandCanExecuteChanged;
            }
            if (newCommand != null)
            {
                newCommand.CanExecuteChanged += commandReference.commandCanExecuteChanged;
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
