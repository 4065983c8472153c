using System;
using System.Diagnostics;

namespace CertificateGenerator
{
    /// <summary>
    /// Hands a web address or a folder on to the desktop: to the shell on Windows, elsewhere to xdg-open,
    /// since Mono's shell execution does not hand them on.
    /// </summary>
    public static class Desktop
    {
        public static void Open(string addressOrFolder)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start(addressOrFolder);
            }
            else
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + addressOrFolder + "\"") { UseShellExecute = false });
            }
        }
    }
}
