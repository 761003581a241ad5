using System;
using System.Diagnostics;
using System.Activities;
using System.ComponentModel;
using LanneDex.CrossFire.Common.Workflow;

namespace LanneDex.CrossFire.Common.WorkflowActivities
{
    /// <summary>
    /// Provides a way to have a workflow generate debug output that can be retrieved using Sysinternal's DebugView.exe
    /// </summary>
    [CrossFireActivity("CrossFire")]
    public sealed class TraceActivity: CodeActivity, INotifyPropertyChanged
    {
        InArgument<string> _message = new InArgument<string>();

        /// <summary>
        /// With no expression bound, Level evaluates to TraceLevel.Off. That matches no case below,
        /// so nothing is written until a level is set.
        /// </summary>
        InArgument<TraceLevel> _level = new InArgument<TraceLevel>();

        /// <summary>
        /// Defaults to a constant true, so the message is written unless the workflow binds a false
        /// condition.
        /// </summary>
        InArgument<bool> _condition = new InArgument<bool>(true);

        /// <summary>
        /// Gets the text message to output
        /// </summary>
        public InArgument<string> Message
        {
            get { return _message; }
            set { _message = value; 
            NotifyChanged("Message");
            }
        }

        /// <summary>
        /// Gets or sets the Level of output, which is a filter for what should be output.
        /// </summary>
        public InArgument<TraceLevel> Level
        {
            get { return _level; }
            set { _level = value; 
            NotifyChanged("Level");
            }
        }
         
        /// <summary>
        /// Gets or sets a value determining if the Message is output based upon the Level.
        /// </summary>
        public InArgument<bool> Condition
        {
            get { return _condition; }
            set { _condition = value; 
            NotifyChanged("Condition");
            }
        }

        /// <param name="context">CodeActivityContext</param>
        protected override void Execute(CodeActivityContext context)
        {
            try
            {
                if (!Condition.Get(context))
                {
                    return;
                }

                // Each level is written only when WorkflowUtility.TraceSwitch is set at or above
                // it. For example, a Warning message is written under a Warning, Info or Verbose
                // switch but not under Error. Message is evaluated only in that case.
                switch (Level.Get(context))
                {
                    case TraceLevel.Error:
                        if (WorkflowUtility.TraceSwitch.TraceError)
                        {
                            Trace.WriteLine(Message.Get(context));
                        }
                        break;

                    case TraceLevel.Warning:
                        if (WorkflowUtility.TraceSwitch.TraceWarning)

                        {
                            Trace.WriteLine(Message.Get(context));
                        }
                        break;

                    case TraceLevel.Info:
                        if (WorkflowUtility.TraceSwitch.TraceInfo)
                        {
                            Trace.WriteLine(Message.Get(context));
                        }
                        break;

                    case TraceLevel.Verbose:
                        if (WorkflowUtility.TraceSwitch.TraceVerbose)
                        {
                            Trace.WriteLine(Message.Get(context));
                        }
                        break;
                    // TraceLevel.Off and any other value write nothing.
                    default:
                        break;
                }

            }
            catch (Exception e)
            {
                // Exceptions are traced and swallowed, so a tracing failure never faults the
                // workflow.
                if (WorkflowUtility.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("Trace Activity had an exception:  {0}", e.ToString())); 
                }
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event generated when a property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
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
