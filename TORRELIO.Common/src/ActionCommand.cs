/*
 * Wraps an Action as an ICommand whose availability is an explicit IsEnabled flag rather than
 * anything computed from the command parameter. Changing the flag raises CanExecuteChanged so
 * bound controls requery, and Execute refuses to run while the command is disabled.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace TORRELIO.Common
{
    public class ActionCommand : ICommand
    {
        private bool isEnabled;

        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                // Only a real change raises CanExecuteChanged, so setting the same value twice
                // notifies bound controls once.
                if (isEnabled != value)
                {
                    isEnabled = value;
                    OnCanExecuteChanged(EventArgs.Empty);
                }
            }
        }

        public Action ExecutableAction { get; set; }

        public event EventHandler CanExecuteChanged;

        protected void OnCanExecuteChanged(EventArgs e)
        {
            CanExecuteChanged?.Invoke(this, e);
        }

        public ActionCommand(Action executableAction = null, bool isEnabled = false)
        {
            ExecutableAction = executableAction;
            // Writes the field rather than the property, so construction raises no
            // CanExecuteChanged.
            this.isEnabled = isEnabled;
        }

        public bool CanExecute(object parameter)
        {
            return IsEnabled;
        }

        public void Execute(object parameter)
        {
            if (!IsEnabled)
            {
                throw new InvalidOperationException("The command can only be executed if it is enabled.");
            }

            ExecutableAction?.Invoke();
        }
    }
}
