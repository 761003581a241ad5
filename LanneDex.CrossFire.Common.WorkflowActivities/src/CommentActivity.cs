using System.Activities;
using LanneDex.CrossFire.Common.Workflow;
using System.ComponentModel;

namespace LanneDex.CrossFire.Common.WorkflowActivities
{
    /// <summary>
    /// Allows adding a comment to a workflow.  The comment text will be stored but will not be present in the object model.
    /// </summary>
    [CrossFireActivity("CrossFire")]
    public sealed class CommentActivity : CodeActivity, INotifyPropertyChanged
    {
        /// <summary>
        /// A plain string, not an InArgument, so the text is fixed in the workflow definition and
        /// is never evaluated at run time.
        /// </summary>
        string _commentText = string.Empty; 
        /// <summary>
        /// Gets or sets the Text associated with the comment.  The comment is stored in the 
        /// binary data of the workflow, but is not part of the workflow's object model
        /// </summary>
        public string CommentText
        {
            get
            {
                return _commentText;
            }
            set
            {
                _commentText = value;
                NotifyChanged("CommentText");
            }
        }

        /// <summary>
        /// Running this activity reads and writes no workflow data; it only marks a place in the
        /// workflow.
        /// </summary>
        protected override void Execute(CodeActivityContext context)
        {
            //Do nothing, this is just a comment 
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event fired when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies listeners when a property changes
        /// </summary>
        /// <param name="property"></param>
        internal void NotifyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
