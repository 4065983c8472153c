using System;

namespace CertificateGenerator
{
    /// <summary>
    /// Indicates the alternative name field has been validated.
    /// </summary>
    public class AlternativeNameIsValidEventArgs : EventArgs
    {
        /// <summary>
        /// Indicates whether the alternative name is valid.
        /// </summary>
        public bool IsValid { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="AlternativeNameIsValidEventArgs"/> class.
        /// </summary>
        /// <param name="isValid"><see cref="bool"/> value indicating whether the alternative name is valid.</param>
        public AlternativeNameIsValidEventArgs(bool isValid)
        {
            IsValid = isValid;
        }
    }
}
