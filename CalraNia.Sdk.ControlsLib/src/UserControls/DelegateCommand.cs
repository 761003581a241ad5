/*
 * Wraps either a parameterless or an object-taking delegate as an ICommand whose Execute runs
 * whichever delegate the constructor stored, while CanExecute always returns true.
 */
using System;
using System.Windows.Input;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    public class DelegateCommand : ICommand
    {
        private readonly Action _action;
        private readonly Action<object> _actionParam;

        public DelegateCommand(Action action)
        {
            _action = action;
        }

        public DelegateCommand(Action<object> action)
        {
            _actionParam = action;
        }

        public void Execute(Object parameter)
        {
            // Each constructor sets only one field, so one branch runs; a null delegate makes
            // Execute do nothing.
            if (_actionParam != null)
                _actionParam.Invoke(parameter);
            else if (_action != null)
                _action.Invoke();
        }

        public bool CanExecute(Object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;
    }
}
