/*
 * A text-only menu item that pairs a preset value with its label. Text is copied from PresetText
 * only in the constructor, so later edits to the field are not shown.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public class SharedPreset : ToolStripMenuItem
    {
        public string PresetText;
        public object PresetValue;

        public SharedPreset(string presetText, object presetValue)
        {
            this.PresetText = presetText;
            this.PresetValue = presetValue;
            this.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Text = this.PresetText;
        }

    }
}
