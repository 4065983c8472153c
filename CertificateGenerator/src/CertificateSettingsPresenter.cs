/*
 * Edits the default certificate settings through the shared certificate parameters view. Algorithm
 * and organization fields are shown; identity, alternative names and CRL days are hidden, and
 * ProtocolTypes.None hides the protocol choice. The presenter is seeded from
 * Properties.Settings.Default.CertificateArgs. An accepting close writes the edited arguments back
 * to that setting, and every close request then closes the view.
 */
using System;

namespace CertificateGenerator
{
	public class CertificateSettingsPresenter
	{
		private readonly ICertificateSettingsView certificateSettingsView;

		private readonly CertificateParametersPresenter certificateParametersPresenter;

		public CertificateSettingsPresenter(ICertificateSettingsView certificateSettingsWindow)
		{
			certificateSettingsView = certificateSettingsWindow ?? throw new ArgumentNullException(nameof(certificateSettingsWindow));

			certificateSettingsView.CertificateParametersView.AlgorithmColumnVisible = true;
			certificateSettingsView.CertificateParametersView.OrganizationColumnVisible = true;
			certificateSettingsView.CertificateParametersView.IdentityColumnVisible = false;
			certificateSettingsView.CertificateParametersView.AlternativeNameColumnVisible = false;
			certificateSettingsView.CertificateParametersView.CrlDaysVisible = false;
			certificateParametersPresenter = new CertificateParametersPresenter(certificateSettingsView.CertificateParametersView, Properties.Settings.Default.CertificateArgs, null, ProtocolTypes.None);

			certificateSettingsView.CloseViewRequested += OnCloseViewRequested;
		}

		private void OnCloseViewRequested(object sender, ViewCloseEventArgs e)
		{
			if (e.ViewCloseReason == ViewCloseReason.Acceptance)
			{
				Properties.Settings.Default.CertificateArgs = certificateParametersPresenter.CertificateArguments;
			}

			certificateSettingsView.CloseView();
		}
	}
}
