/*
 * Declares a configure window that embeds the shared parameters form, with a write-only width and
 * a switchable Continue.
 */
using System;

namespace CertificateGenerator
{
    public interface IConfigureCertificateView
    {
        int SetViewWidth { set; }

		ICertificateParametersView CertificateParametersView { get; }

        bool ContinueIsEnabled { get; set; }

        void ShowView();
        void CloseView();

        event EventHandler<ViewCloseEventArgs> CloseViewRequested;
    }
}
