namespace LanneDex.CrossFire.Client.Core
{
    using System;
    using System.ComponentModel;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;

    /// <summary>
    /// Event arguments for saving object.
    /// </summary>
    public class SaveObjectEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor for the SaveObjectEventArgs class
        /// </summary>
        /// <param name="saveOption">Specifies if to create new object, save object or create copy.</param>
        public SaveObjectEventArgs(SaveOption saveOption)
        {
            _saveOption = saveOption;
        }

        private SaveOption _saveOption;

        /// <summary>
        /// Gets or sets specifies what action to take when saving the object. Valid choices are Save, Create and CreateCopy.
        /// </summary>
        public SaveOption SaveOption
        {
            get { return _saveOption; }
            set { _saveOption = value; }
        }

        /// <summary>
        /// Gets storing the result of the save operation. Does not affect further actions
        /// or processes taken after executing the save method.
        /// </summary>
        public CancelEventArgs CancelArgs
        {
            get { return _cancelArgs; }
        }

        /// <summary>
        /// Always the same instance, created with the args, so handlers can set Cancel on it and
        /// the raiser can read the result.
        /// </summary>
        private CancelEventArgs _cancelArgs = new CancelEventArgs();
    }
}
