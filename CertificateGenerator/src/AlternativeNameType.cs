/*
 * Lists the kinds of subject alternative name; each member's Description attribute holds its
 * display text.
 */
using System.ComponentModel;

namespace CertificateGenerator
{
    /// <summary>
    /// Alternative name type.
    /// </summary>
    public enum AlternativeNameType
    {
        [Description("IP")]
        IP,
        /// <summary>
        /// The Description text "DNS" differs in case from the member name Dns.
        /// </summary>
        [Description("DNS")]
        Dns,
        [Description("URI")]
        Uri
    }
}
