/*
 * Why an operation failed, from credential and response problems to certificate errors, with Other
 * as catch-all.
 */
namespace CertificateGenerator
{
	public enum ReasonForFailure
	{
		InvalidUsernameOrPassword,
		CredentialsCouldNotBeVerified,
		NoResponse,
		FaultyCertificate,
		CertificateInstallationFailed,
		CertificateAssignFailed,
		OperationIsNotAllowedForUser,
		Other
	}
}
