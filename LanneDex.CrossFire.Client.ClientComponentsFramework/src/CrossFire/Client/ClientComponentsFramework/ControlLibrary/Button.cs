/*
 * A WinForms button that raises TabKeyPressed when a key message with WParam 9 reaches it, then
 * marks that message handled so the base button never sees it.
 */
using System;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class Button : System.Windows.Forms.Button
    {
        /// <summary>
        /// Holds the WParam of the latest key message; 9 is the Tab key code.
        /// </summary>
        int _preProcessKey;
        public delegate void OnTabKeyPressedEventHandler(object sender, EventArgs e);

        [System.ComponentModel.Description("Tab key pressed Event delegate")]
        public event OnTabKeyPressedEventHandler TabKeyPressed;



        protected override bool ProcessKeyMessage(ref Message m)
        {
            _preProcessKey = m.WParam.ToInt32();
            // The null check skips raising the event when nothing is subscribed.
            if (_preProcessKey == 9 && this.TabKeyPressed != null)
            {
                this.TabKeyPressed.Invoke(this, new EventArgs());
            }
            // Returning true marks the Tab key message as handled; other keys are passed
            // on to the base button.
            if (_preProcessKey == 9)
            {
                return true;
            }
            return base.ProcessKeyMessage(ref m);
        }
    }
}
