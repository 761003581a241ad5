/*
 * Mirrors a Windows Forms layout for right-to-left UI cultures. The public entry points do nothing
 * unless the current UI culture reads right to left. Otherwise a private recursive walk flips
 * child positions horizontally, sets RightToLeft on those children and turns on RightToLeftLayout
 * for tab controls.
 */
using SHARED = LanneDex.CrossFire.Common;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Printing;

namespace CCUREIDCommons
{
    public static class Utilities
    {
        public static void HandleRightToLeftLayout(Control container)
        {
            HandleRightToLeftLayout(container, false);
        }

        public static void HandleRightToLeftLayout(Control container, bool topMost)
        {
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                HandleRightToLeft(container, topMost);
            }
        }

        private static void HandleRightToLeft(Control container, bool topMost)
        {
            foreach (Control c in container.Controls)
            {
                if (c is TabControl)
                {
                    (c as TabControl).RightToLeftLayout = true;
                }
                else
                {
                    if (topMost == true)
                    {
                        // Mirrors the child across the container: with a container Width of 300, a
                        // child at Left 20 with Width 100 moves to 300 - (20 + 100) = 180.
                        c.Left = container.Width - (c.Left + c.Width);
                    }
                    else
                    {
                        if (c is GroupBox || c is TabPage || c is TabControl || c is Panel)
                        {
                            foreach (Control cc in c.Controls)
                            {
                                cc.Left = c.Width - (cc.Left + cc.Width);
                                cc.RightToLeft = RightToLeft.Yes;
                            }
                        }
                    }
                    c.RightToLeft = RightToLeft.Yes;
                }
                // The recursion always passes false, so after the first call only children of
                // GroupBox, TabPage or Panel controls are moved, each within its own parent.
                if (c.Controls.Count > 0)
                {
                    HandleRightToLeft(c, false);
                }
            }
        }

    }
}
