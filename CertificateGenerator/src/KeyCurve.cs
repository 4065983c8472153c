/*
 * Elliptic curves offered for keys; each Description holds the curve's standard name.
 */
using System.ComponentModel;

namespace CertificateGenerator
{
	public enum KeyCurve
	{
		[Description("prime256v1")]
		Prime256v1,
		[Description("secp384r1")]
		Secp384r1,
		[Description("secp521r1")]
		Secp521r1
	}
}
