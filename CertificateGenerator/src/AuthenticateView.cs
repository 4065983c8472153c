/*
 * Modal login dialog that collects a username and password and lets a presenter decide when it may
 * close. Text edits are passed on as UsernameChanged and PasswordChanged, and the presenter
 * switches the Continue button through ContinueEnabled. Any close attempt not started by CloseView
 * is cancelled and turned into a CloseViewRequested event, so the dialog stays open until the
 * presenter calls CloseView.
 */
using System;
using System.Windows.Forms;
using CertificateGenerator.Properties;

namespace CertificateGenerator
{
    public partial class AuthenticateView : Form, IAuthenticateView
    {
        bool closeView;

        public event EventHandler<ViewCloseEventArgs> CloseViewRequested;
        public event EventHandler UsernameChanged;
        public event EventHandler PasswordChanged;

        public AuthenticateView()
        {
            InitializeComponent();
        }

        public string ModuleDescription
        {
            get => moduleLabel.Text;
            set => moduleLabel.Text = value;
        }

        public string Username
        {
            get => usernameTextBox.Text;
            set => usernameTextBox.Text = value;
        }

        public string Password
        {
            get => passwordTextBox.Text;
            set => passwordTextBox.Text = value;
        }

        public bool ContinueEnabled
        {
            get => continueButton.Enabled;
            set => continueButton.Enabled = value;
        }

        public void CloseView()
        {
            closeView = true;
            // Close is queued on the form's message loop rather than run inside the caller; the
            // flag set just before lets the resulting FormClosing pass.
            BeginInvoke(new Action(Close));
        }

        public void ShowView()
        {
            closeView = false;
            ShowDialog();
        }

        private void AuthenticateView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!closeView)
            {
                // Continue carries DialogResult.OK and maps to Acceptance; any other result, such
                // as from Cancel or Escape, maps to Cancellation.
                var eventArgs = new ViewCloseEventArgs(DialogResult == DialogResult.OK ?
                    ViewCloseReason.Acceptance : ViewCloseReason.Cancellation);

                CloseViewRequested?.Invoke(this, eventArgs);

                e.Cancel = true;
            }
        }

        private void UsernameTextBox_TextChanged(object sender, EventArgs e)
        {
            UsernameChanged?.Invoke(this, e);
        }

        private void PasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            PasswordChanged?.Invoke(this, e);
        }
    }
}
