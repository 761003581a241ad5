/*
 * Shows the message of a DisplayMessageAction in a modeless, topmost, sizable window that follows
 * the current UI culture's right-to-left setting. Each window is tagged with the handler's type
 * name, so open message windows can be found through Application.OpenForms and the new one
 * cascaded from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using TORLEVO.Enterprise.Common.Journal;
using System.Linq;
using System.Drawing;
using System.Globalization;
using LanneDex.CrossFire.Client.Actions.Properties;

namespace LanneDex.CrossFire.Client.Actions
{
    public class DisplayMessageActionHandler : IWorkstationActionHandler
    {
        /// <summary>
        /// Display the desired message in a message box
        /// </summary>
        public void Execute(IWorkstationAction action)
        {
            LanneDex.CrossFire.Common.Actions.DisplayMessageAction dma = action as LanneDex.CrossFire.Common.Actions.DisplayMessageAction;

            bool textInfo = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;

            // The Tag set here is the marker the query below matches on. Changing it would stop
            // new windows from cascading off existing ones.
            Form messageForm = new Form
            {
                StartPosition = FormStartPosition.CenterScreen,
                FormBorderStyle = FormBorderStyle.Sizable,
                MaximizeBox = false,
                MinimizeBox = false,
                ShowIcon = true,
                Icon = SystemIcons.Information,
                Text = Resources.Message,
                Size = new System.Drawing.Size(400, 200),
                RightToLeft = textInfo ? RightToLeft.Yes : RightToLeft.No,
                RightToLeftLayout = textInfo,
                Tag = this.GetType().FullName,
                TopMost = true
            };

            TextBox tempBox = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = true,
                Text = dma.Message,
                RightToLeft = textInfo ? RightToLeft.Yes : RightToLeft.No,
                Dock = DockStyle.Fill
            };
            // Places the caret at the start with nothing selected, so the text does not appear
            // highlighted when the window opens.
            tempBox.Select(0, 0);

            messageForm.Controls.Add(tempBox);

            IEnumerable<Form> openMessageForms = from mssgForm in Application.OpenForms.OfType<Form>()
                                                 where (mssgForm.Tag as String) == this.GetType().FullName
                                                 select mssgForm;

            // With 1 to 19 message windows open, the new one is offset from the first window found
            // by 10 pixels per open window. With three open and the first at (100,100), it goes to
            // (130,130). At 20 or more it falls back to the Windows default location, and with
            // none open it stays centred on screen.
            if( openMessageForms.Count() > 0 )
            {
                if(openMessageForms.Count() < 20)
                {
                    Point lastFormOffset = openMessageForms.First().Location +
                    new Size(10 * openMessageForms.Count(), 10 * openMessageForms.Count());

                    messageForm.StartPosition = FormStartPosition.Manual;
                    messageForm.Location = lastFormOffset;
                }
                else
                {
                    messageForm.StartPosition = FormStartPosition.WindowsDefaultLocation;
                }
            }

            messageForm.Show();
        }
    }
}
