/*
 * Bit flags so protocols combine; for example, Https | OpcUa is 5, and None is 0.
 */
using System;

namespace CertificateGenerator
{
	[Flags]
	public enum ProtocolTypes
	{
		None = 0,
		Https = 1,
		Mqtt = 2,
		OpcUa = 4
	}
}
