/*
 * Keeps a form's selected-object context active while the form is in use. The constructor
 * activates the context and hooks the form's Activated and FormClosed events, plus
 * ContextActivated when an activator is given; later activations replace the tracked context.
 * Closing the form disposes the helper, which removes the context and unhooks the activator.
 */
namespace LanneDex.CrossFire.Client.Core
{
    using System;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using System.Windows.Forms;

    [CLSCompliant(false)]
    public class EditorContextHelper : IDisposable
    {
        private Form _attachedForm;

        private ISelectedObjectContext _context;
        private ICrossfireContextActivator _contextActivator;
        private bool _disposed;

        /// <summary>
        /// Builds a fresh context from the given data and operation with no activator, so context
        /// switches are not tracked.
        /// </summary>
        public EditorContextHelper(Form attachedForm, IDataServiceObject contextData, ObjectSelectionOperation operation)
            : this(attachedForm, new SelectedObjectContext(contextData, operation), null)
        {
        }

        /// <summary>
        /// Clones the active selected-object context and, if the form implements
        /// ICrossfireContextActivator, follows its context switches.
        /// </summary>
        public EditorContextHelper(Form attachedForm)
            : this(attachedForm, SelectedObjectContext.CloneActiveContext(), attachedForm as ICrossfireContextActivator)
        {
        }

        public EditorContextHelper(Form attachedForm, ISelectedObjectContext context, ICrossfireContextActivator contextSwitcher)
        {
            _context = context;
            _attachedForm = attachedForm;

            // Override potential custom contexts..., this will cause evaluation of privileges in custom contexts
            // to target the actual context...
            ContextManager.ActivateContext<ISelectedObjectContext>(_context);
            attachedForm.Activated += OnFormActivated;
            attachedForm.FormClosed += OnFormClosed;

            // In case the form supports it, subscribe to context switching...
            _contextActivator = contextSwitcher;
            if (_contextActivator != null)
            {
                _contextActivator.ContextActivated += OnContextActivated;
            }
        }

        private void OnFormActivated(object sender, EventArgs e)
        {
            // Re-activation is skipped after disposal and while an ICurrentExecutorContext is
            // defined.
            if (!_disposed && !ContextManager.IsContextDefined<ICurrentExecutorContext>())
            {
                // Override potential custom contexts..., this will cause evaluation of privileges in custom contexts
                // to target the actual context...
                ContextManager.ActivateContext<ISelectedObjectContext>(_context);
            }
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

        private void OnContextActivated(object sender, EventArgs context)
        {
            if (!_disposed && context is ISelectedObjectContext)
            {
                // A different incoming context first removes the old one from ContextManager; the
                // same instance is simply kept.
                if (context != _context)
                {
                    ContextManager.RemoveContext<ISelectedObjectContext>(_context);
                }

                _context = (ISelectedObjectContext)context;
            }
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                // Set first so a second call, or form events still arriving, do nothing.
                _disposed = true;

                ContextManager.RemoveContext<ISelectedObjectContext>(_context);
                if (_contextActivator != null)
                {
                    _contextActivator.ContextActivated -= OnContextActivated;
                }
                // The form's Activated and FormClosed handlers stay attached; they check _disposed
                // instead.
                _attachedForm = null;
            }
        }
    }
}
