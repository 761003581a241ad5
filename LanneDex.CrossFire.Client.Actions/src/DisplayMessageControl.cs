/*
 * Edits a DisplayMessageAction in place. Load copies the action's message and feedback flag into
 * the text box and check box, and each change handler writes its control's value straight back
 * into that same action object, so the action holds the edits as they are made with no separate
 * save step.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.CrossFire.Client.Actions
{
  using LanneDex.CrossFire.Common.Objects;

  public partial class DisplayMessageControl : UserControl
  {
    public DisplayMessageControl(Common.Actions.DisplayMessageAction action)
    {
      InitializeComponent();

      _action = action;

      if (!DesignMode)
      {
        Load += new EventHandler(this.ObjectViewerEditor_Load);

        this.textBoxMessage.TextChanged += new EventHandler(textBoxMessage_TextChanged);
        this.checkBoxFeedback.CheckedChanged += new EventHandler(checkBoxFeedback_CheckedChanged);
      }
    }

    void checkBoxFeedback_CheckedChanged(object sender, EventArgs e)
    {
        _action.DisplayAsFeedback = checkBoxFeedback.Checked;
    }

    void textBoxMessage_TextChanged(object sender, EventArgs e)
    {
      // Runs on every keystroke, so the action holds the full current text at each step.
      _action.Message = this.textBoxMessage.Text;
    }

    private void ObjectViewerEditor_Load(object sender, EventArgs e)
    {
      textBoxMessage.Text = _action.Message;
      checkBoxFeedback.Checked = _action.DisplayAsFeedback;
    }
  }
}
