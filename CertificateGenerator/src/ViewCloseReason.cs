/*
 * How a view was closed: by acceptance or by cancellation.
 */
namespace CertificateGenerator
{
	public enum ViewCloseReason
	{
		Acceptance,
		Cancellation
	}
}
