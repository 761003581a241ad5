/*
 * A user control whose data context is a WorkflowControlModel holding a reference back to it; when
 * its tab gains focus, the model rebuilds its XAML if modified.
 */
using System.Windows;
using System.Windows.Controls;

namespace LanneDex.CrossFire.Client.ClientComponents.Workflow
{
    public partial class WorkflowControl : UserControl
    {
        private readonly WorkflowControlModel _model;

        public WorkflowControl()
        {
            InitializeComponent();
            this._model = new WorkflowControlModel(this);
            this.DataContext = this._model;
        }

        private void TabItemGotFocusRefreshXamlBox(object sender, RoutedEventArgs e)
        {
            if (_model.IsModified)
            {
                _model.RefreshXAML();
            }
            // The "XAML" notification is raised whether or not a rebuild happened.
            _model.NotifyChanged("XAML");
        }

        public WorkflowControlModel Model
        {
            get
            {
                return this._model;
            }
        }
    }
}
