// Stand-in for frmKeyConfig, the key configuration tool's dialog that programs a SmartMelvaNor key
// through the key programmer and stores its KeyData itself. The programmer is not here, so the
// dialog shows the key it was asked for and closes with Cancel: no key is written.
using System.Windows.Forms;

public class frmKeyConfig : Form
{
    /// <summary>The quoted key name followed by the serial number, e.g. "Door A" 9-00016.</summary>
    public string _commandLine;

    /// <summary>True when the tool is started from the access control client rather than alone.</summary>
    public bool _isCcure9000;

    public frmKeyConfig()
    {
        Text = "Key configuration";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = MaximizeBox = false;
        Width = 360;
        Height = 140;
        var message = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
        Controls.Add(message);
        Controls.Add(close);
        CancelButton = close;
        Load += (s, e) => message.Text = "No key programmer is connected.\n" + _commandLine;
    }
}
