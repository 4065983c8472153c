using System;
using System.Windows.Forms;
using CertificateGenerator.Properties;

namespace CertificateGenerator
{
    /// <summary>
    ///     The main entry point for the application.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        ///     The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var mainWindow = new MainWindow();
            using (new MainPresenter(mainWindow, new BrandingData()))
            {
                Application.Run(mainWindow);
            }
            Settings.Default.Save();
        }
    }
}
