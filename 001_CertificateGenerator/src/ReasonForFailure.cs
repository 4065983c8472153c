namespace CertificateGenerator
{
	public enum ReasonForFailure
	{
		InvalidUsernameOrPassword,
		NoResponse,
		FaultyCertificate,
		OperationIsNotAllowedForUser,
		Other
	}
}
