using System.Reflection;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.Personnel;
using Xunit;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The personnel editor's PIN jobs that need no server: the dialog that asks an operator to type
    /// a new PIN again, and the random PIN of the configured length that "generate PIN" draws (before
    /// the server is asked whether another credential holds it).
    /// </summary>
    public class PersonnelPinTests
    {
        private static DialogResult Confirm(int pin, string typed)
        {
            using (PINConfirmationForm form = new PINConfirmationForm(pin, true, false))
            {
                form.Show();
                ((TextBox)typeof(PINConfirmationForm).GetField("confirmedPIN", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = typed;
                ((Button)typeof(PINConfirmationForm).GetField("button1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
                return form.DialogResult;
            }
        }

        [Fact]
        public void TheConfirmationAcceptsOnlyTheSamePin()
        {
            Assert.Equal(DialogResult.OK, Confirm(4711, "4711"));
            Assert.Equal(DialogResult.Cancel, Confirm(4711, "4712"));
            Assert.Equal(DialogResult.Cancel, Confirm(4711, "47l1"));
        }

        [Fact]
        public void AGeneratedPinHasExactlyTheAskedNumberOfDigits()
        {
            // Nine digits: the drawn number has ten digits about half the time (cut down), nine
            // digits (kept) or fewer (padded with a second draw) the rest, so every branch is taken.
            for (int i = 0; i < 3000; i++)
            {
                Assert.Equal(9, CommonObjectUtilities.generateRandomPIN(9).ToString().Length);
            }
        }
    }
}
