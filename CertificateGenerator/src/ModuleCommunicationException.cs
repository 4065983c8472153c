/*
 * Carries a ReasonForFailure alongside the message so callers can branch on the cause.
 * MainPresenter repeats the credential prompt only for CredentialsCouldNotBeVerified.
 */
using System;

namespace CertificateGenerator
{
    public class ModuleCommunicationException : Exception
    {
        public ReasonForFailure ReasonForFailure { get; }

        public ModuleCommunicationException(ReasonForFailure reasonForFailure, string message)
            : base(message)
        {
            ReasonForFailure = reasonForFailure;
        }

        public ModuleCommunicationException(ReasonForFailure reasonForFailure, string message, Exception innerException)
            : base(message, innerException)
        {
            ReasonForFailure = reasonForFailure;
        }
    }
}
