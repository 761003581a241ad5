/*
 * A text-only menu item that carries a pattern value with its label. Text is copied from
 * PatternText once at construction, so later changes to the field do not update the displayed
 * label.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public class SharedPattern : ToolStripMenuItem
    {
        public string PatternText;
        public object PatternValue;

        public SharedPattern(string patternText, object patternValue)
        {
            this.PatternText = patternText;
            this.PatternValue = patternValue;
            this.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Text = this.PatternText;
        }

    }
}
