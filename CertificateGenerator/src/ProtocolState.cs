/*
 * Status of one protocol: not supported, supported without security, or secured.
 */
namespace CertificateGenerator
{
	public enum ProtocolState
	{
		NotSupported,
		NotSecured,
		Secured
	}
}
