using System;
using TORRELIO.Common.WinForms;

namespace CertificateGenerator
{
    /// <summary>
    /// Represents the authentication window behaviors and interactions with the UI.
    /// </summary>
    public class AuthenticatePresenter : IUsernameAndPasswordPresenter
    {
        #region [ Properties ]

        /// <summary>
        /// Gets the username that user input to unlock the device.
        /// </summary>
        public string Username
        {
            get => authenticateView.Username;
            set => authenticateView.Username = value;
        }

        /// <summary>
        /// Gets the password that user input to unlock the device.
        /// </summary>
        public string Password
        {
            get => authenticateView.Password;
            set => authenticateView.Password = value;
        }

        #endregion

        #region [ Constructor/Fields ]

        /// <summary>
        /// Private members
        /// </summary>
        private readonly IAuthenticateView authenticateView;
        private readonly ProjectedModule module;
        private bool result;

        /// <summary>
        /// Initializing authentication presenter with the selected issuer and module. 
        /// </summary>
        public AuthenticatePresenter(IAuthenticateView authenticateWindow, Certificate issuer, ProjectedModule targetModule)
        {
            authenticateView = authenticateWindow ?? throw new ArgumentNullException(nameof(authenticateWindow));
            module = targetModule ?? throw new ArgumentNullException(nameof(targetModule));

            // populate description for which module and module type to unlock the certificate
            authenticateView.ModuleDescription = string.Format(Properties.Resources.ModuleDescription, module.IpAddress, module.Type);

            // attach event handlers
            authenticateView.UsernameChanged += OnUsernameChanged;
            authenticateView.PasswordChanged += OnPasswordChanged;
            authenticateView.CloseViewRequested += OnCloseViewRequested;
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Show the authenticate window.
        /// </summary>
        /// <returns></returns>
        public bool Show()
        {
            authenticateView.ShowView();

            return result;
        }

        bool ValidateInput()
        {
            return !string.IsNullOrEmpty(authenticateView.Username) && !string.IsNullOrEmpty(authenticateView.Password);
        }

        void OnUsernameChanged(object sender, EventArgs e)
        {
            authenticateView.ContinueEnabled = ValidateInput();
        }

        void OnPasswordChanged(object sender, EventArgs e)
        {
            authenticateView.ContinueEnabled = ValidateInput();
        }

        void OnCloseViewRequested(object sender, ViewCloseEventArgs e)
        {
            result = e.ViewCloseReason == ViewCloseReason.Acceptance;
            authenticateView.CloseView();
        }
        #endregion
    }
}
