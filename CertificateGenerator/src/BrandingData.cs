using System.ComponentModel;
using System.Drawing;

namespace CertificateGenerator
{
    /// <summary>
    /// The branding of the application: its icon is the main window's.
    /// </summary>
    public class BrandingData : IBrandingData
    {
        public Icon ApplicationIcon { get; } = (Icon)new ComponentResourceManager(typeof(MainWindow)).GetObject("$this.Icon");
    }
}
