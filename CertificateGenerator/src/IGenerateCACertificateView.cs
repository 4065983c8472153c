/*
 * Declares the CA generation window: shared parameters form, show and close, a close request and a
 * write-only generate switch.
 */
using System;

namespace CertificateGenerator
{
	public interface IGenerateCACertificateView
	{
		ICertificateParametersView CertificateParametersView { get; }

		void ShowView();
		void CloseView();
		event EventHandler<ViewCloseEventArgs> CloseViewRequested;

		bool GenerateCertificateEnable { set; }
	}
}
