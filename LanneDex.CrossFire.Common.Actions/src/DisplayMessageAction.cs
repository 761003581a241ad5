/*
 * Shows a configured text message in a non-modal, topmost window when executed, and decides per
 * workstation whether the action applies. Execute tags each window with this type's full name so
 * that later calls can find the message windows already open and cascade the new one beneath them.
 * IsTargeted uses the DisplayAsFeedback flag to limit feedback messages to the target workstation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Globalization;
using System.Linq;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions.Properties;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Actions
{
    [Serializable]
    public class DisplayMessageAction : IActionExecutor, IFeedbackAction
    {
        private String _message = String.Empty;
        private String _configurationType = String.Empty;
        /// <summary>
        /// Marked optional so streams written before this field existed still deserialize; the
        /// OnDeserializing handler sets it to false first, and a stored value then overwrites that.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private Boolean _displayAsFeedback;
        /// <summary>
        /// Default constructor
        /// </summary>
        public DisplayMessageAction()
        {
            this.ConfigurationType = "LanneDex.CrossFire.Client.Actions.DisplayMessageAction";
            _displayAsFeedback = false;
        }
        #region IActionExecutor Members

        public String Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public bool DisplayAsFeedback
        {
            get
            {
                return _displayAsFeedback;
            }
            set
            {
                _displayAsFeedback = value;
            }
        }

        public String ConfigurationType
        {
            get
            {
                return this._configurationType;
            }
            set
            {
                this._configurationType = value;
            }
        }

        public void Execute()
        {
			// Read once from the current UI culture and applied to both the form and the text box,
			// so right-to-left languages get mirrored layout and text.
			bool rightToLeft = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
			Form messageForm = new Form();
			messageForm.StartPosition = FormStartPosition.CenterScreen;
			messageForm.ShowIcon = false;
			messageForm.FormBorderStyle = FormBorderStyle.Sizable;
			messageForm.MaximizeBox = false;
			messageForm.MinimizeBox = false;
			messageForm.Text = Resources.Message;
			messageForm.Size = new System.Drawing.Size(400, 200);
			messageForm.RightToLeft = (rightToLeft ? RightToLeft.Yes : RightToLeft.No);
			messageForm.RightToLeftLayout = rightToLeft;
			// The tag is what the query below matches on; forms without it are never counted as
			// message windows.
			messageForm.Tag = this.GetType().FullName;
			messageForm.TopMost = true;

			TextBox message = new TextBox();
			message.Multiline = true;
			message.ReadOnly = true;
			message.WordWrap = true;
			message.Text = _message;
			message.RightToLeft = (rightToLeft ? RightToLeft.Yes : RightToLeft.No);
			message.Dock = DockStyle.Fill;
			// Currently, the message window gives focus to the TextBox.
			// Unselect all text.
			message.Select(0, 0);

			messageForm.Controls.Add(message);
			// The new form is not shown yet, so only earlier message windows are counted.
			IEnumerable<Form> messageWindows = Application.OpenForms.OfType<Form>().Where(mssgForm => (mssgForm.Tag as string) == GetType().FullName);
			if (messageWindows.Count() > 0)
			{
				// Cascade the new window while fewer than twenty are open
				if (messageWindows.Count() < 20)
				{
					// The offset grows with the count and starts from the first matching window:
					// with three open and the first at (100, 100), the new window opens at (130,
					// 130).
					Point nextWindowPoint = messageWindows.First().Location + new Size(10 * messageWindows.Count(), 10 * messageWindows.Count());
					messageForm.StartPosition = FormStartPosition.Manual;
					messageForm.Location = nextWindowPoint;
				}
				else
				{
					// At twenty or more open windows, cascading stops and Windows chooses the
					// position.
					messageForm.StartPosition = FormStartPosition.WindowsDefaultLocation;
				}
			}
			messageForm.Show();
        }
        [OnDeserializing]
        private void SetDefaultValues(StreamingContext c)
        {
            if (c.GetType().GetProperty("_displayAsFeedback") == null)
            {
                this._displayAsFeedback = false;
            }
        }
        #endregion

        /// <summary>
        /// IsTargeted.
        /// </summary>
        /// <param name="workstationKey">The workstation key.</param>
        /// <param name="targetWorkstationKey">The target workstation key.</param>
        public bool IsTargeted(ObjectKey workstationKey, ObjectKey targetWorkstationKey)
        {
            // Plain messages target every workstation; feedback messages with a target key go only
            // to the workstation whose key equals it, and a null target key means every
            // workstation.
            if (this.DisplayAsFeedback)
            {
                if (targetWorkstationKey != null)
                {
                    if (workstationKey != targetWorkstationKey) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// GetClientHandlerType.
        /// </summary>
        public string GetClientHandlerType()
        {
            return "LanneDex.CrossFire.Client.Actions.DisplayMessageActionHandler";
        }
    }
}
