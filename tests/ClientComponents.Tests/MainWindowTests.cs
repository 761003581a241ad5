/*
 * Shows the main form at bounds far off any screen (50000, 50000) and checks that it opens at the
 * primary screen's origin, keeping its 500 by 400 size.
 */
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// The client's main window (MainForm) as it opens.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void AWindowLastPlacedOnADisconnectedScreenOpensOnThePrimaryScreenWithItsSize()
        {
            using (MainForm window = new MainForm())
            {
                // Manual makes the form start from Bounds as given instead of a position it picks
                // itself.
                window.StartPosition = FormStartPosition.Manual;
                window.Bounds = new Rectangle(50000, 50000, 500, 400);

                window.Show();

                Assert.Equal(Screen.PrimaryScreen.Bounds.Location, window.Location);
                Assert.Equal(new Size(500, 400), window.Size);
            }
        }
    }
}
