/*
 * Holds one settable flag named configured, with no logic.
 */
namespace CertificateGenerator
{
	public class ConfiguredKey
	{
		public bool configured { get; set; }
	}
}
