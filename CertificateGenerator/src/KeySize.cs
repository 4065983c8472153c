/*
 * Key sizes whose values are the sizes themselves, so casting to int gives 1024 or 2048.
 */
namespace CertificateGenerator
{
	public enum KeySize
	{
		KeySize1024 = 1024,
		KeySize2048 = 2048
	}
}
