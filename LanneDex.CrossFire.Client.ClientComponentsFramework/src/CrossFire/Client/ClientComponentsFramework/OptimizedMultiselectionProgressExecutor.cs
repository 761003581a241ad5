namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using System;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

    /// <summary>
    /// A multiselection progress executor for long selections: instead of one line per object, the progress dialog
    /// holds two nodes, the successes and the failures, each titled by the executor (with its counts), and a closing
    /// line with the executor's completion message.
    /// </summary>
    public abstract class OptimizedMultiselectionProgressExecutor : MultiselectionProgressExecutor
    {
        private TreeNode _successNode;

        private TreeNode _failureNode;

        /// <summary>
        /// Gets the title of the node that holds the objects done.
        /// </summary>
        protected abstract string SuccessNodeTitle { get; }

        /// <summary>
        /// Gets the title of the node that holds the objects that failed.
        /// </summary>
        protected abstract string FailureNodeTitle { get; }

        /// <summary>
        /// Gets the line shown once the run has ended.
        /// </summary>
        protected abstract string CompletionMessage { get; }

        protected override void ReportException(int objectIndex, Exception exception)
        {
            if (_failureNode == null)
            {
                _failureNode = ProgressDialog.AddError(FailureNodeTitle, null);
            }
            ProgressDialog.AddExceptionError(_failureNode, exception);
            _failureNode.Text = FailureNodeTitle;
        }

        protected override void ReportMessage(int objectIndex, string message, bool afterCompletion)
        {
            // Only the completions are listed; the start of each object shows in the progress bar alone.
            if (!afterCompletion)
            {
                return;
            }
            if (_successNode == null)
            {
                _successNode = ProgressDialog.AddError(SuccessNodeTitle, null);
            }
            MultipleErrorDialog.AddError(_successNode, message, null);
            // AddError marks its parent red: the successes stay black.
            _successNode.ForeColor = System.Drawing.Color.Black;
            _successNode.Text = SuccessNodeTitle;
        }

        protected override void ExecutionCompleted(CompletionStatus status)
        {
            if (_successNode != null)
            {
                _successNode.Text = SuccessNodeTitle;
            }
            if (_failureNode != null)
            {
                _failureNode.Text = FailureNodeTitle;
            }
            ProgressDialog.AddError(CompletionMessage, null);
            _successNode = null;
            _failureNode = null;
        }
    }
}
