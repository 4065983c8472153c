/*
 * Gives the result code 0 the name Noerror.
 */
namespace CertificateGenerator
{
	public static class ModuleResult
	{
		public const int Noerror = 0;
	}
}
