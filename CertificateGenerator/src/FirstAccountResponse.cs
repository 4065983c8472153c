/*
 * Holds one configured key in a lower-case property named account.
 */
namespace CertificateGenerator
{
	public class FirstAccountResponse
	{
		public ConfiguredKey account { get; set; }
	}
}
