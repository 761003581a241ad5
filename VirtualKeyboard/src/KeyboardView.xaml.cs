/*
 * Provides a WPF on-screen keyboard window for composing a message in the displayblock text box,
 * where control codes are inserted as bracketed tokens (angle brackets for Command, square
 * brackets for Action). Key buttons append plain text, while control buttons insert tokens at the
 * caret. The selection and key handlers use a fresh ControlChar to make the caret skip over a
 * recognised token and to delete it whole, with _movingCaret preventing reentry. Save turns the
 * text into a collection through MessageFormat and checks it, closing only when the check passes.
 * Callers then read Saving, Message and CharCollection.
 */
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VirtualKeyboard
{
    /// <summary>
    /// Interaction logic for KeyboardView.xaml
    /// </summary>
    public partial class KeyboardView : Window
    {
        /// <summary>
        /// Recreated on every selection change or key press, so it only holds the bracket positions
        /// parsed for the current event.
        /// </summary>
        private ControlChar _cntrlChar;
        private Collection<string> _collection = new Collection<string>();
        /// <summary>
        /// True after Save and false after Cancel. When validation fails it stays true while the
        /// window remains open.
        /// </summary>
        private bool _saving;
        /// <summary>
        /// Reentrancy guard: setting CaretIndex or Text inside the handlers raises SelectionChanged
        /// again, and this flag makes those nested calls do nothing.
        /// </summary>
        private bool _movingCaret;
        private bool _dynamicActionButtonsEnabled;
        private int _maxCharacters;
        private KeyboardType _keyboardType;

        private char _openChar;
        private char _closeChar;

        public KeyboardView()
        {
            // "zh-CN" is kept as a full culture name. Every other culture is reduced to its
            // two-letter language code, so "de-AT" becomes "de".
            var Lang = "en";
            var name = System.Globalization.CultureInfo.CurrentCulture.Name;
            if (name.Equals("zh-CN"))
            {
                Lang = name;
            }
            else
            {
                Lang = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            }
            // The resource culture is set before InitializeComponent so that resources loaded
            // during initialisation use the chosen language.
            Properties.Resources.Culture = new System.Globalization.CultureInfo(Lang);
            InitializeComponent();
        }

        /// <summary>
        /// Keyboard types other than Command and Action leave both bracket chars as '\0'.
        /// </summary>
        public KeyboardView(KeyboardType keyboardType, int maxCharacters)
        {
            InitializeComponent();
            _keyboardType = keyboardType;
            if (_keyboardType == KeyboardType.Command)
            {
                _openChar = '<';
                _closeChar = '>';
            }
            else if (_keyboardType == KeyboardType.Action)
            {
                _openChar = '[';
                _closeChar = ']';
            }

            _maxCharacters = maxCharacters;
            // Also caps what the user types directly into the text box.
            this.displayblock.MaxLength = _maxCharacters;
        }

        public void Dispose()
        {
            _cntrlChar = null;
        }

        public void EnableDynamicActionButtons(bool enable)
        {
            _dynamicActionButtonsEnabled = enable;
            this.buttonEventName.IsEnabled = enable;
            this.buttonEventTriggerName.IsEnabled = enable;
            this.buttonVariable1.IsEnabled = enable;
            this.buttonVariable2.IsEnabled = enable;
        }

        public void SetFocus()
        {
            displayblock.Focus();
            displayblock.CaretIndex = displayblock.Text.Length;
        }

        private void ControlCharacter_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            if (button.CommandParameter == null)
            {
                return;
            }
            // Refuses the insert when the text is already at the cap. It compares only the current
            // length, not the length of the token about to be inserted.
            if (this.displayblock.Text.Length >= _maxCharacters)
            {
                MessageBox.Show(string.Format(Properties.Resources.CharacterExceed, _maxCharacters), Properties.Resources.Warning);
                return;
            }

            int caretIndex;
            string commandParameter = button.CommandParameter.ToString();
            // The HEX token keeps its closing bracket but leaves the caret just before it, so the
            // user can type the hex digits in place. For a Command keyboard the token "<HEX:>" has
            // length 6 and the caret lands at the old index plus 5, between ':' and '>'.
            if (commandParameter == "HEX")
            {
                commandParameter = _openChar.ToString() + commandParameter + ":" + _closeChar.ToString();
                // The caret is saved before Text is replaced, because assigning Text resets the
                // caret position.
                caretIndex = this.displayblock.CaretIndex;
                this.displayblock.Text = this.displayblock.Text.Insert(this.displayblock.CaretIndex, commandParameter);
                this.displayblock.CaretIndex = caretIndex + (commandParameter.Length - 1);
                this.displayblock.Focus();
            }
            else
            {
                // For other tokens, such as "CR" on a Command keyboard giving "<CR>", the caret
                // ends just after the closing bracket.
                commandParameter = _openChar.ToString() + commandParameter + _closeChar.ToString();
                caretIndex = this.displayblock.CaretIndex;
                this.displayblock.Text = this.displayblock.Text.Insert(this.displayblock.CaretIndex, commandParameter);
                this.displayblock.CaretIndex = caretIndex + commandParameter.Length;
                this.displayblock.Focus();
            }
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            _saving = true;
            // The text is formatted into _collection before validation, so CharCollection holds
            // the formatted items even when Validate rejects them.
            _collection = MessageFormat.FormatCollection(displayblock.Text, _keyboardType);
            if (Validate())
            {
                Close();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;


            if (button.CommandParameter == null)
            {
                return;
            }

            string backSlash = button.CommandParameter.ToString();

            // Cancel clears _saving and closes, but execution continues into the check below.
            if (backSlash.Equals("Cancel"))
            {
                _saving = false;
                Close();
            }

            // Only buttons placed directly in the keyboard panel add text, and "BACK" is excluded.
            // Their parameter is appended at the end of the text, not at the caret.
            if (keyboard.Children.Contains(button) && backSlash != "BACK")
            {
                if (this.displayblock.Text.Length >= _maxCharacters)
                {
                    MessageBox.Show(string.Format(Properties.Resources.CharacterExceed, _maxCharacters), Properties.Resources.Warning);
                    return;
                }

                this.displayblock.Text = this.displayblock.Text + backSlash;
            }
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Opens ascii_table.pdf from the directory of the running assembly with the
                // shell's default handler for that file.
                System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\ascii_table.pdf");
            }
            catch (Exception ex)
            {
                // An exception message containing "application" gets the dedicated install
                // resource message. Any other failure shows the raw exception message.
                if (ex.Message.Contains("application"))
                {
                    MessageBox.Show(Properties.Resources.InstallAdobe, Properties.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                }
                else
                {
                    MessageBox.Show(ex.Message, Properties.Resources.Error);
                }
            }
        }

        private void Button_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove lets the window be dragged while the left mouse button is held on this
            // element.
            DragMove();
        }

        private void displayblock_SelectionChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_movingCaret == false)
                {
                    _movingCaret = true;
                    _cntrlChar = new ControlChar(_keyboardType);
                    // When the caret lands inside a token that parses as a control character or a
                    // complete hex entry, it is pushed to RightIndex + 1, so the caret cannot rest
                    // inside such a token.
                    if (_cntrlChar.CheckIfInsideBrackets(displayblock.CaretIndex, displayblock.Text))
                    {
                        _cntrlChar.ParseBracketText(displayblock.Text);
                        if (_cntrlChar.CheckIfBracketTextIsControlChar() || _cntrlChar.CheckIfBracketTextIsCompleteHexChar())
                        {
                            displayblock.CaretIndex = _cntrlChar.RightIndex + 1;
                        }
                    }

                    _movingCaret = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This is a Preview handler that does not set e.Handled, so the text box still performs
        /// its own Left, Right, Back or Delete action after any adjustment made here.
        /// </summary>
        private void OverallGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (_movingCaret == false)
                {
                    _movingCaret = true;
                    _cntrlChar = new ControlChar(_keyboardType);

                    switch (e.Key.ToString())
                    {
                        case "Left":
                            // Runs only when the character left of the caret is the closing
                            // bracket of a recognised token. The caret is then moved to LeftIndex
                            // + 1, and the default Left action continues from there.
                            if (displayblock.CaretIndex > 0 &&
                                displayblock.CaretIndex <= displayblock.Text.Length &&
                                displayblock.Text[displayblock.CaretIndex - 1] == _closeChar &&
                                _cntrlChar.CheckIfInsideBrackets(displayblock.CaretIndex - 1, displayblock.Text))
                            {
                                _cntrlChar.ParseBracketText(displayblock.Text);
                                if (_cntrlChar.CheckIfBracketTextIsControlChar() || _cntrlChar.CheckIfBracketTextIsCompleteHexChar())
                                {
                                    displayblock.CaretIndex = _cntrlChar.LeftIndex + 1;
                                }
                            }
                            break;
                        case "Right":
                            // This is the mirror of Left: it runs when the character at the caret
                            // is an opening bracket, sets the caret to RightIndex, and lets the
                            // default Right action move on from there.
                            if (displayblock.CaretIndex < displayblock.Text.Length &&
                                displayblock.Text[displayblock.CaretIndex] == _openChar &&
                                _cntrlChar.CheckIfInsideBrackets(displayblock.CaretIndex + 1, displayblock.Text))
                            {
                                _cntrlChar.ParseBracketText(displayblock.Text);
                                if (_cntrlChar.CheckIfBracketTextIsControlChar() || _cntrlChar.CheckIfBracketTextIsCompleteHexChar())
                                {
                                    displayblock.CaretIndex = _cntrlChar.RightIndex;
                                }
                            }
                            break;
                        case "Back":
                            // Requires an empty selection, so Backspace over a selection keeps its
                            // normal behaviour.
                            if (displayblock.SelectedText.Length == 0 &&
                                displayblock.CaretIndex > 0 &&
                                displayblock.Text[displayblock.CaretIndex - 1] == _closeChar &&
                                _cntrlChar.CheckIfInsideBrackets(displayblock.CaretIndex - 1, displayblock.Text))
                            {
                                _cntrlChar.ParseBracketText(displayblock.Text);
                                if (_cntrlChar.CheckIfBracketTextIsControlChar() || _cntrlChar.CheckIfBracketTextIsCompleteHexChar())
                                {
                                    // Removes BracketText.Length + 1 characters starting at
                                    // LeftIndex + 1, then places the caret at LeftIndex + 1 before
                                    // the default Backspace runs.
                                    displayblock.Text = displayblock.Text.Remove(_cntrlChar.LeftIndex + 1, _cntrlChar.BracketText.Length + 1);
                                    displayblock.CaretIndex = _cntrlChar.LeftIndex + 1;
                                }
                            }
                            break;
                        case "Delete":
                            // Delete mirrors Back for a token starting at the caret. The caret is
                            // left at LeftIndex instead of LeftIndex + 1.
                            if (displayblock.SelectedText.Length == 0 &&
                                displayblock.CaretIndex < displayblock.Text.Length &&
                                displayblock.Text[displayblock.CaretIndex] == _openChar &&
                                _cntrlChar.CheckIfInsideBrackets(displayblock.CaretIndex + 1, displayblock.Text))
                            {
                                _cntrlChar.ParseBracketText(displayblock.Text);
                                if (_cntrlChar.CheckIfBracketTextIsControlChar() || _cntrlChar.CheckIfBracketTextIsCompleteHexChar())
                                {
                                    displayblock.Text = displayblock.Text.Remove(_cntrlChar.LeftIndex + 1, _cntrlChar.BracketText.Length + 1);
                                    displayblock.CaretIndex = _cntrlChar.LeftIndex;
                                }
                            }
                            break;
                    }

                    _movingCaret = false;
                }
            }
            catch (Exception) { }
        }

        public string Message
        {
            // Returns the raw text with its bracket tokens, not the formatted collection.
            get { return displayblock.Text; }
            set { displayblock.Text = value; }
        }

        public bool Saving
        {
            get { return _saving; }
            set { _saving = value; }
        }

        public Collection<string> CharCollection
        {
            get { return _collection; }
            set { _collection = value; }
        }

        /// <summary>
        /// Dispose only clears the ControlChar reference; it does not release the window.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            Dispose();
            base.OnClosed(e);
        }

        private bool Validate()
        {
            try
            {
                foreach (String item in _collection)
                {
                    // Placeholder items are rejected unless EnableDynamicActionButtons(true) was
                    // called, regardless of how the text got into the box.
                    if (!_dynamicActionButtonsEnabled)
                    {
                        if (item.Contains("EVENT_NAME") ||
                            item.Contains("EVENT_TRIGGER_NAME") ||
                            item.Contains("VARIABLE_1") ||
                            item.Contains("VARIABLE_2"))
                        {
                            MessageBox.Show(Properties.Resources.InvalidCharacters, Properties.Resources.ValidateError, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }

                    // Reads the two characters at offsets 5 and 6 as hex. For "<HEX:41>" they are
                    // "41", which gives 65. Items that are too short or hold non-hex digits, such
                    // as "<HEX:4G>", throw and reach the catch below.
                    if (item.Contains("HEX:") && Convert.ToByte(item.Substring(5, 2), 16) > 255)
                    {
                        MessageBox.Show(Properties.Resources.InvalidCharacters, Properties.Resources.ValidateError, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.InvalidCharacters, Properties.Resources.ValidateError, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }
    }
}
