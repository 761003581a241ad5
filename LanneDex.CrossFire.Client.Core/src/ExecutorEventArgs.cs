/*
 * Mutable options an executor event carries to its handlers, defaulting to a modeless form that
 * saves its object on close, with no template object.
 */
namespace LanneDex.CrossFire.Client.Core
{
    using System;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    public class ExecutorEventArgs : EventArgs
    {
        private bool _modelessForm = true;
        private bool _saveObjectOnClose = true;
        /// <summary>
        /// Starts false, unlike the two flags above, which start true.
        /// </summary>
        private bool _noSaveNewAndSave;
        private IDataServiceObject _templateDataObject;

        public bool ModelessForm
        {
            get { return _modelessForm; }
            set { _modelessForm = value; }
        }

        public bool SaveObjectOnClose
        {
            get { return _saveObjectOnClose; }
            set { _saveObjectOnClose = value; }
        }

        public IDataServiceObject TemplateDataObject
        {
            get { return _templateDataObject; }
            set { _templateDataObject = value; }
        }

        public bool NoSaveNewAndSave
        {
            get { return _noSaveNewAndSave; }
            set { _noSaveNewAndSave = value; }
        }
    }
}
