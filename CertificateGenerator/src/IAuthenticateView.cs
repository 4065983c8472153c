using System;

namespace CertificateGenerator
{
    /// <summary>
    /// Interface to connect a presenter and an authenticate view.
    /// </summary>
    public interface IAuthenticateView
    {
        /// <summary>
        /// Event raised when requested to close the view.
        /// </summary>
        event EventHandler<ViewCloseEventArgs> CloseViewRequested;

        /// <summary>
        /// Gets or sets the module description.
        /// </summary>
        string ModuleDescription { get; set; }

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        string Username { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the continue button is enabled.
        /// </summary>
        bool ContinueEnabled { get; set; }

        /// <summary>
        /// Event raised when the username changes.
        /// </summary>
        event EventHandler UsernameChanged;

        /// <summary>
        /// Event raised when the password changes.
        /// </summary>
        event EventHandler PasswordChanged;

        /// <summary>
        /// Closes the view.
        /// </summary>
        void CloseView();

        /// <summary>
        /// Shows the view.
        /// </summary>
        void ShowView();
    }
}
