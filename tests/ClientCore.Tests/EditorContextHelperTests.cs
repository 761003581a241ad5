using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace ClientCore.Tests
{
    /// <summary>
    /// An editor form keeps its selected-object context: the privilege checks made while the form
    /// is in use see that context, even after another editor activated its own, and the context
    /// leaves when the form closes.
    /// </summary>
    public class EditorContextHelperTests
    {
        private class EditorForm : Form
        {
            public void RaiseActivated()
            {
                OnActivated(EventArgs.Empty);
            }
        }

        [Fact]
        public void FormActivationRestoresItsContextAndClosingRemovesIt()
        {
            ISelectedObjectContext first = new UndefinedSelectedObjectContext();
            ISelectedObjectContext second = new UndefinedSelectedObjectContext();
            using (EditorForm firstEditor = new EditorForm())
            using (EditorForm secondEditor = new EditorForm())
            {
                new EditorContextHelper(firstEditor, first, null);
                Assert.Same(first, ContextManager.GetActiveContext<ISelectedObjectContext>());

                new EditorContextHelper(secondEditor, second, null);
                Assert.Same(second, ContextManager.GetActiveContext<ISelectedObjectContext>());

                firstEditor.RaiseActivated();
                Assert.Same(first, ContextManager.GetActiveContext<ISelectedObjectContext>());

                firstEditor.Show();
                firstEditor.Close();
                Assert.Same(second, ContextManager.GetActiveContext<ISelectedObjectContext>());

                // a closed editor's activation brings nothing back
                firstEditor.RaiseActivated();
                Assert.Same(second, ContextManager.GetActiveContext<ISelectedObjectContext>());

                secondEditor.Show();
                secondEditor.Close();
                Assert.Null(ContextManager.GetActiveContext<ISelectedObjectContext>());
            }
        }
    }
}
