/*
 * Key algorithm choices, each with its display text in a Description attribute.
 */
using System.ComponentModel;

namespace CertificateGenerator
{
	public enum KeyAlgorithm
	{
		[Description("RSA")]
		RSA,
		[Description("Elliptic Curve")]
		EllipticCurve
	}
}
