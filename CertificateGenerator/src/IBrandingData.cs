using System.Drawing;

namespace CertificateGenerator
{
    /// <summary>
    /// Interface to branding data.
    /// </summary>
    public interface IBrandingData
    {
        /// <summary>
        /// Gets the application icon.
        /// </summary>
        Icon ApplicationIcon { get; }
    }
}
