/*
 * Settings window contract: exposes the shared parameters form, closes on call and raises a close
 * request.
 */
using System;

namespace CertificateGenerator
{
	public interface ICertificateSettingsView
	{
		ICertificateParametersView CertificateParametersView { get; }

		void CloseView();
		event EventHandler<ViewCloseEventArgs> CloseViewRequested;
	}
}
