/*
 * Signature hash choices; only SHA-256 is defined, labelled by its Description.
 */
using System.ComponentModel;

namespace CertificateGenerator
{
	public enum SignatureAlgorithm
	{
		[Description("SHA-256")]
		Sha256
	}
}
