/*
 * Drives the dialog that creates a CA certificate. The constructor chooses which parameter columns
 * the embedded parameters view shows, seeds a CertificateParametersPresenter with the CA arguments
 * stored in Settings, and keeps the generate button enabled only while the common name is valid.
 * Show blocks in the modal dialog and then returns whatever certificate the close handler stored.
 * The dialog closes after a successful generation or a cancellation; a failed generation shows the
 * error and leaves it open.
 */
using System;
using System.Windows.Forms;
using CertificateGenerator.Properties;
using TORRELIO.Common.WinForms;

namespace CertificateGenerator
{
    public class GenerateCACertificatePresenter
    {
        readonly IGenerateCACertificateView generateCACertificateView;
        readonly IWin32Window generateCACertificateViewAsWindow;
        readonly CertificateParametersPresenter certificateParametersPresenter;
        Certificate generatedCACertificate;

        public GenerateCACertificatePresenter(IGenerateCACertificateView generateCACertificateWindow)
        {
            generateCACertificateView = generateCACertificateWindow ??
                throw new ArgumentNullException("generateCACertificateWindow");
            // Null when the view is not a window; it is used only as the owner for error messages.
            generateCACertificateViewAsWindow = generateCACertificateView as IWin32Window;

            generateCACertificateView.CertificateParametersView.AlgorithmColumnVisible = true;
            generateCACertificateView.CertificateParametersView.OrganizationColumnVisible = true;
            generateCACertificateView.CertificateParametersView.IdentityColumnVisible = true;
            generateCACertificateView.CertificateParametersView.AlternativeNameColumnVisible = false;
            generateCACertificateView.CertificateParametersView.CrlDaysVisible = true;

            certificateParametersPresenter = new CertificateParametersPresenter(generateCACertificateView.
                CertificateParametersView, Settings.Default.CAArgs, null, ProtocolTypes.None);

            generateCACertificateView.CloseViewRequested += OnCloseViewRequested;
            certificateParametersPresenter.CommonNameChanged += OnCommonNameChanged;

            // Sets the initial state for the arguments loaded from Settings; after that,
            // CommonNameChanged keeps it current.
            UpdateEnableGenerateCertificateEnable();
        }

        async void OnCloseViewRequested(object sender, ViewCloseEventArgs e)
        {
            if (e.ViewCloseReason == ViewCloseReason.Acceptance)
            {
                var caArgs = certificateParametersPresenter.CertificateArguments;

                try
                {
                    generatedCACertificate = await Certificate.GenerateCertificate(null, caArgs);
                    // The arguments are stored in Settings only after generation succeeds, so a
                    // failed attempt leaves the previous values in place.
                    Settings.Default.CAArgs = caArgs;

                    generateCACertificateView.CloseView();
                }
                catch (Exception ex)
                {
                    ex.BasicDisplayToUser(generateCACertificateViewAsWindow);
                }
            }
            else
            {
                generateCACertificateView.CloseView();
            }
        }

        void OnCommonNameChanged(object sender, EventArgs e)
        {
            UpdateEnableGenerateCertificateEnable();
        }

        void UpdateEnableGenerateCertificateEnable()
        {
            generateCACertificateView.GenerateCertificateEnable = certificateParametersPresenter.ValidCommonName;
        }

        public Certificate Show()
        {
            generateCACertificateView.ShowView();
            // Holds the most recently generated certificate, or null when none has been generated
            // yet.
            return generatedCACertificate;
        }
    }
}
