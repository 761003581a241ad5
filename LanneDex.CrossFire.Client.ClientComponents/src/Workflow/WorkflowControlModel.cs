using System.ComponentModel;
using System.Xaml;

namespace LanneDex.CrossFire.Client.ClientComponents.Workflow
{
    /// <summary>
    /// The data behind a WorkflowControl: the workflow it shows and that workflow's XAML text,
    /// which is written again from the workflow when the workflow was changed since.
    /// </summary>
    public class WorkflowControlModel : INotifyPropertyChanged
    {
        private readonly WorkflowControl _control;
        private object _workflow;
        private string _xaml = string.Empty;

        public WorkflowControlModel(WorkflowControl control)
        {
            _control = control;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The workflow (an activity or its builder) shown; setting it marks the XAML out of date.
        /// </summary>
        public object Workflow
        {
            get { return _workflow; }
            set
            {
                _workflow = value;
                IsModified = true;
            }
        }

        /// <summary>
        /// Whether the workflow changed since its XAML was last written.
        /// </summary>
        public bool IsModified { get; private set; }

        /// <summary>
        /// The workflow's XAML, as last written by RefreshXAML.
        /// </summary>
        public string XAML
        {
            get { return _xaml; }
        }

        /// <summary>
        /// Writes the XAML again from the workflow (empty without one).
        /// </summary>
        public void RefreshXAML()
        {
            _xaml = _workflow == null ? string.Empty : XamlServices.Save(_workflow);
            IsModified = false;
        }

        /// <summary>
        /// Tells the bindings that the named property changed.
        /// </summary>
        public void NotifyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
