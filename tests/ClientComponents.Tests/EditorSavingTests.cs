using System.Windows.Forms;
using LanneDex.CrossFire.Common.Objects;
using Xunit;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace ClientComponents.Tests
{
    /// <summary>
    /// Saving an editor form asks each of 068's bound controls to write its value to the record
    /// (ICrossfireUserControl.Saving: false when the value is not valid), and the form saves only
    /// when every control agrees.
    /// </summary>
    public class EditorSavingTests
    {
        [Fact]
        public void ANumberTheRecordCannotHoldStopsTheSave()
        {
            // the journal trigger editor's evaluation order box
            var trigger = new JournalTrigger();
            trigger.EvaluationOrder = 5;
            using (var form = new Form())
            using (var errors = new ErrorProvider())
            {
                var source = new BindingSource { DataSource = trigger };
                var box = new ControlLibrary.TextBox { FormErrorProvider = errors };
                form.Controls.Add(box);
                box.DataBindings.Add("Text", source, "EvaluationOrder");
                box.Initialized();

                // the operator types a number beyond what the field holds
                box.Text = "3000000000";

                Assert.False(box.Saving());
                Assert.Equal(5, trigger.EvaluationOrder);
                Assert.NotEqual(string.Empty, errors.GetError(box));
            }
        }
    }
}
