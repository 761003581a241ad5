using System;
using System.Windows.Input;

namespace UtilityLibrary
{
    /// <summary>
    /// Allows the view to execute the command.
    /// </summary>
    public abstract class ViewModelCommand : ICommand
    {
        #region Public Methods
        /// <summary>
        /// Command that must be overridden to perform a user defined action.
        /// </summary>
        /// <param name="context">List of objects that are required to functionally execute the button command.</param>
        public abstract void Execute(object context);
        #endregion

        #region ICommand members
        /// <summary>
        /// Test to determine if the command can be executed.
        /// </summary>
        /// <param name="parameter">Not used in this context.</param>
        bool ICommand.CanExecute(object parameter)
        {
            // Always true, so bound controls are never disabled by this command.
            return true;
        }

        /// <summary>
        /// Notification message that something has changed.
        /// </summary>
        event EventHandler ICommand.CanExecuteChanged
        {
            // The accessors drop handlers, so CanExecuteChanged is never raised; that holds
            // because CanExecute never changes.
            add
            { }
            remove
            { }
        }

        /// <summary>
        /// Executes the logic required to call the Execute method to perform the user defined action.
        /// </summary>
        /// <param name="parameter">Parameter that is sent to the Execute method where it is cast to a type required to support the user defined action.</param>
        void ICommand.Execute(object parameter)
        {
            // A null CommandParameter is ignored without calling the override, so Execute(object)
            // never receives null through ICommand.
            if (parameter != null)
            {
                this.Execute(parameter);
            }
        }
        #endregion
    }
}
