/*
 * Checks a Windows user name, domain and password with LogonUser before a manual action runs. On
 * success the thread starts running as that account, through a static impersonation context, and
 * the form closes with OK. A refused or uncheckable account closes it with Retry, and the Cancel
 * button closes it with Cancel. After OK, WindowsPrincipal names the account, and the thread keeps
 * running as it until EndImpersonation is called.
 */
namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

    /// <summary>
    /// The manual action challenge: the operator signs in again with a Windows account before a manual action runs.
    /// OK when Windows accepts the account (WindowsPrincipal then names it, DOMAIN\user, and the thread runs as it
    /// until EndImpersonation), Retry when it refuses it or it cannot be checked, Cancel when the operator gives up.
    /// </summary>
    internal class ManualActionChallengeForm : Form
    {
        /// <summary>
        /// These are the Win32 logon type and provider values passed to LogonUser: an interactive
        /// logon through the system's default provider.
        /// </summary>
        private const int LOGON32_LOGON_INTERACTIVE = 2;
        private const int LOGON32_PROVIDER_DEFAULT = 0;

        /// <summary>
        /// The field is static, so every instance of the form shares it: at most one challenged
        /// account is run as at a time, and EndImpersonation works without a form instance.
        /// </summary>
        private static WindowsImpersonationContext _impersonation;

        private readonly System.Windows.Forms.TextBox _userName = new System.Windows.Forms.TextBox();
        private readonly System.Windows.Forms.TextBox _domain = new System.Windows.Forms.TextBox();
        private readonly System.Windows.Forms.TextBox _password = new System.Windows.Forms.TextBox();

        public ManualActionChallengeForm()
        {
            this.Text = Resources.ManualActionChallengeTitle;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.Dock = DockStyle.Fill;
            layout.ColumnCount = 2;
            layout.AutoSize = true;
            // Hides the typed password.
            _password.UseSystemPasswordChar = true;
            AddRow(layout, Resources.ManualActionChallengeUserName, _userName);
            AddRow(layout, Resources.ManualActionChallengeDomain, _domain);
            AddRow(layout, Resources.ManualActionChallengePassword, _password);

            System.Windows.Forms.Button ok = new System.Windows.Forms.Button();
            ok.Text = Resources.OKButton;
            ok.Click += new EventHandler(this.OK_Click);
            System.Windows.Forms.Button cancel = new System.Windows.Forms.Button();
            cancel.Text = Resources.CancelButton;
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            // With Cancel added first and a right-to-left flow, Cancel sits at the right edge and
            // OK to its left.
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);

            // The layout is added before the bottom-docked buttons. WinForms docks the last-added
            // control first, so the buttons take the bottom strip and the layout fills the rest.
            this.Controls.Add(layout);
            this.Controls.Add(buttons);
            // Enter runs OK_Click. The OK button has no DialogResult of its own, so the form stays
            // open until OK_Click sets one. Escape closes the form with Cancel.
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// The account that Windows accepted, DOMAIN\user; empty until then.
        /// </summary>
        public string WindowsPrincipal { get; private set; }

        /// <summary>
        /// Ends the run as the challenged account, if one was begun.
        /// </summary>
        public static void EndImpersonation()
        {
            // Undo restores the thread's earlier identity. Clearing the field makes a second call
            // do nothing.
            if (_impersonation != null)
            {
                _impersonation.Undo();
                _impersonation.Dispose();
                _impersonation = null;
            }
        }

        private static void AddRow(TableLayoutPanel layout, string label, Control editor)
        {
            Label caption = new Label();
            caption.Text = label;
            caption.AutoSize = true;
            caption.Anchor = AnchorStyles.Left;
            // The panel has two columns, so each caption lands in the left column with its editor
            // beside it.
            editor.Width = 200;
            layout.Controls.Add(caption);
            layout.Controls.Add(editor);
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Cleared first, so a failed attempt does not keep the name of an account accepted
            // earlier.
            this.WindowsPrincipal = string.Empty;
            // A blank domain falls back to the domain of the user the client runs as.
            string domain = string.IsNullOrEmpty(_domain.Text) ? Environment.UserDomainName : _domain.Text;
            IntPtr token = IntPtr.Zero;
            try
            {
                if (LogonUser(_userName.Text, domain, _password.Text, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, out token))
                {
                    // Undoes any earlier impersonation before the new one starts, so the stored
                    // context holds only the latest accepted account.
                    EndImpersonation();
                    WindowsIdentity identity = new WindowsIdentity(token);
                    _impersonation = identity.Impersonate();
                    this.WindowsPrincipal = identity.Name;
                    this.DialogResult = DialogResult.OK;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Where Windows logon cannot be called (another system), the account cannot be checked and is refused.
                if (ex is DllNotFoundException || ex is EntryPointNotFoundException || ex is PlatformNotSupportedException)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
                else
                {
                    // Other failures reach the caller, but only after the finally block has closed
                    // the handle and cleared the password.
                    throw;
                }
            }
            finally
            {
                // The logon handle is closed on every path, success included, once the identity
                // has been built from it. The password box is emptied whatever the outcome, so a
                // retry starts blank.
                if (token != IntPtr.Zero)
                {
                    CloseHandle(token);
                }
                _password.Text = string.Empty;
            }
            // Reached when LogonUser returns false or the logon call is unavailable. Setting
            // DialogResult closes a modal form, so the caller sees Retry.
            this.DialogResult = DialogResult.Retry;
        }

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);
    }
}
