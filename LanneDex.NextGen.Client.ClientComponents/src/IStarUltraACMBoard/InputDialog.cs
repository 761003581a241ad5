using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
using Button = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button;

namespace LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoard
{
    /// <summary>
    /// A class to implement simple one line input boxes.
    /// </summary>
    public class InputDialog : IDisposable
    {
        /// <summary>
        /// Handler for argument validation prior to dialog box being closed.
        /// </summary>
        public delegate void ValidateEventHandler(object sender, ValidateEventArgs e);

        /// <summary>
        /// Event to catch arguement validation on OK click.
        /// </summary>
        public event ValidateEventHandler Validate;

        /// <summary>
        /// Arguments for Validate event.
        /// </summary>
        public class ValidateEventArgs : CancelEventArgs
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="validationText">Text to be validated.</param>
            public ValidateEventArgs(string validationText) : this(validationText, string.Empty, false)
            {
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="validationText">Text to be validated.</param>
            /// <param name="errorMessage">Error message to be displayed with invalid text.</param>
            /// <param name="cancel">true to cancel closing the dialog box.</param>
            public ValidateEventArgs(string validationText, string errorMessage, bool cancel) : base(cancel)
            {
                ValidationText = validationText;
                ErrorMessage = errorMessage;
            }

            /// <summary>
            /// Text that needs validating.
            /// </summary>
            public string ValidationText { get; protected set; }

            /// <summary>
            /// Error message to display on invalid text.
            /// </summary>
            public string ErrorMessage { get; set; }
        }

        /// <summary>
        /// Test to display in input box.
        /// </summary>
        public String Text { get; set; }

        /// <summary>
        /// Dialog result.  Set to DialogResult.OK / DialogResult.Cancel to exit dialog.
        /// </summary>
        public DialogResult DialogResult { get; protected set; }

        /// <summary>
        /// Caption for text box.
        /// </summary>
        public string CaptionText { get; set; }

        /// <summary>
        /// Heading for dialog box.
        /// </summary>
        public string DialogHeadingText { get; set; }

        /// <summary>
        /// Parent form that should own this dialog.
        /// </summary>
        public FormTemplate ParentForm { get; set; }

        /// <summary>
        /// Maximum length of text box filed.  Null for no limit.
        /// </summary>
        public int? MaxTextLength { get; set; }

        private Form _form;

        private const int DialogWidth = 400;    // Width of dialog box.
        private const int DialogHeight = 150;   // Height of dialog box.
        private const int LabelHeight = 40;     // Height of caption label.
        private const int TextWidth = 310;      // Width of text box.
        private const int LabelWidth = 310;     // Width of caption label.
        private const int ButtonWidth = 80;     // Width of buttons.
        private const int LabelTop = 5;         // Offset for label from top of dialog.
        private const int TextTop = 50;         // Offset for text box from top of dialog.
        private const int ButtonTop = 80;       // Offset for buttons from top of dialog.
        private const int ControlLeft = 40;     // Offset for text box and label from left of dialog.
        /// <summary>
        /// The OK button spans 170 to 250 and Cancel spans 270 to 350, leaving a 20 pixel gap. The
        /// right edge of Cancel lines up with the text box, which spans 40 to 350.
        /// </summary>
        private const int OkLeft = 170;         // Offset for OK button from left of dialog.
        private const int CancelLeft = 270;     // Offset for CANCEL button from left of dialog.

        /// <summary>
        /// Constructor.
        /// </summary>
        public InputDialog() : this("", "", "", null, null)
        {                
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="caption">Caption for text box.</param>
        /// <param name="heading">Heading for dialog box.</param>
        /// <param name="text">Initial text to display in text box.</param>
        /// <param name="parentForm">Parent form that should own this box.</param>
        /// <param name="maxTextLength">Maximum length of text.  Null for no limit.</param>
        public InputDialog(string caption, string heading, string text, FormTemplate parentForm, int? maxTextLength)
        {
            CaptionText = caption;
            DialogHeadingText = heading;
            Text = text;
            ParentForm = parentForm;
            MaxTextLength = maxTextLength;
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Build and size the form to display.
        /// </summary>
        protected void BuildForm()
        {
            // dispose of any left over forms.

            if (_form != null)
            {
                // ShowDialog builds a new form on each call. Closing a modal form hides it without
                // disposing it, so the previous one is disposed here.
                _form.Dispose();
            }

            // create form.

            _form = new Form()
            {
                Width = DialogWidth,
                Height = DialogHeight,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = DialogHeadingText,
                StartPosition = FormStartPosition.CenterScreen
            };

            // create label.

            Label label = new Label()
            {
                Left = ControlLeft,
                Top = LabelTop,
                Text = CaptionText,
                Width = LabelWidth,
                Height = LabelHeight,
                TextAlign = ContentAlignment.BottomLeft
            };

            // create text input.

            TextBox textBox = new TextBox()
            {
                Name = "textInput",
                Left = ControlLeft,
                Top = TextTop,
                Width = TextWidth,
                Text = Text,
                FormErrorProvider = ParentForm.ComponentErrorProvider
            };

            // When no limit is given, the text box keeps its own default maximum length.
            if (MaxTextLength != null)
            {
                textBox.MaxLength = (int)MaxTextLength;
            }

            // create buttons and register with text input and dialog.

            Button buttonOk = new Button()
            {
                Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.OK,
                Left = OkLeft,
                Width = ButtonWidth,
                Top = ButtonTop,
            };
            buttonOk.Click += new EventHandler(OK_Clicked);
            
            Button buttonCancel = new Button()
            {
                Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Cancel,
                Left = CancelLeft,
                Width = ButtonWidth,
                Top = ButtonTop,
                DialogResult = DialogResult.Cancel
            };
            buttonCancel.Click += new EventHandler(Cancel_Clicked);
            
            // put controls on form.

            _form.Controls.Add(label);
            _form.Controls.Add(textBox);
            _form.Controls.Add(buttonOk);
            _form.Controls.Add(buttonCancel);

            // set buttons on form.

            _form.AcceptButton = buttonOk;
            // Enter clicks the OK button and Esc clicks the Cancel button, so Enter runs the same
            // checks and Esc also empties Text.
            _form.CancelButton = buttonCancel;         
        }
        
        /// <summary>
        /// Call back for ok button.
        /// </summary>
        /// <param name="sender">Object who sent event.</param>
        /// <param name="e">Event arguments.</param>
        private void OK_Clicked(object sender, EventArgs e)
        {
            // The search includes child controls. First throws if no control has this name, and
            // "as" yields null if the control is not this TextBox type.
            TextBox textBox = _form.Controls.Find("textInput", true).First() as TextBox;

            if (textBox != null)
            {
                // Any earlier error is cleared before the checks run again, so a message from a
                // failed try does not stay after a good one.
                textBox.FormErrorProvider.SetError(textBox, null);

                // OK is set first, so with no handlers registered, or with none failing, the
                // dialog closes as accepted.
                _form.DialogResult = DialogResult.OK;

                // Raise validate event if registered.

                if (Validate != null)
                {
                    // Retrieve list of invocations and get an event and event arguments for each invocation.

                    StringBuilder failureMessage = new StringBuilder();
                    bool validationFailed = false;

                    // The handlers are called one by one rather than by raising the event once, so
                    // that every failing handler adds its own message. With shared arguments, only
                    // the last handler's verdict would survive.
                    foreach (Delegate invocation in Validate.GetInvocationList())
                    {
                        // Each handler gets fresh arguments, so one handler's Cancel flag or error
                        // message cannot carry into the next handler's result.
                        ValidateEventArgs validateArgs = new ValidateEventArgs(textBox.Text);

                        // DynamicInvoke wraps any exception thrown by a handler in a
                        // TargetInvocationException.
                        invocation.DynamicInvoke(this, validateArgs);

                        if (validateArgs.Cancel)
                        {
                            validationFailed = true;

                            // Separators go only between messages. For example, "Too long" and
                            // "Bad character" combine into "Too long, Bad character".
                            if (failureMessage.Length > 0)
                            {
                                failureMessage.Append(", ");
                            }

                            failureMessage.Append(validateArgs.ErrorMessage);
                        }
                    }

                    // If any validation failed show the error messages and keep the dialog open.

                    if (validationFailed)
                    {
                        textBox.FormErrorProvider.SetError(textBox, failureMessage.ToString());

                        // Setting DialogResult to None before the click handler returns keeps the
                        // modal form open, so the user can correct the entry.
                        _form.DialogResult = DialogResult.None;
                    }
                }

                // Text is updated only on acceptance. After a failed check, it still holds the
                // value from before.
                if (_form.DialogResult == DialogResult.OK)
                {
                    Text = textBox.Text;
                    _form.Close();
                }
            }
        }

        /// <summary>
        /// Call back for cancel button.
        /// </summary>
        /// <param name="sender">Object who sent event.</param>
        /// <param name="e">Event arguments.</param>
        private void Cancel_Clicked(object sender, EventArgs e)
        {
            // Cancelling empties Text, so after a cancel callers see an empty string rather than
            // the initial text.
            Text = string.Empty;
            _form.DialogResult = DialogResult.Cancel;
            _form.Close();
        }

        /// <summary>
        /// Modal call for input box.
        /// </summary>
        /// <returns>Result of user input.</returns>
        public DialogResult ShowDialog()
        {
            // ParentForm must be set before this call. Building the text box reads its error
            // provider, so a null ParentForm throws here.
            BuildForm();
            // The result is OK only after every check passed. It is Cancel from the Cancel button,
            // from Esc, or from closing the window.
            return _form.ShowDialog();
        }

        #region IDisposable

        /// <summary>
        /// Destructor, calls the Dispose method.
        /// </summary>
        ~InputDialog()
        {
            // The finalizer passes false so the form is not touched, because managed objects may
            // already have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            // Call the actual dispose method.

            Dispose(true);

            // Suppress the finilize method.

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method called by the objects dispose or finalize methods.
        /// </summary>
        /// <param name="disposing">True if called by Dispose, False by the finalize method.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_form != null)
                {
                    _form.Dispose();
                    // Clearing the field makes a second Dispose harmless.
                    _form = null;
                }
            }
        }

        #endregion

    }
}
