/*
 * States a module can report about its IP setup and security protocol information.
 */
namespace CertificateGenerator
{
	public enum ModuleState
	{
		SecurityProtocolInfoAvailable,
		IPNotConfigured,
		NoSecurityProtocolInfo
	}
}
