/*
 * Shows the configure-certificate dialog for a certificate tied to no module and, on acceptance,
 * saves the chosen arguments and alternative names to the application settings. The constructor
 * hides the algorithm, organization and CRL-days parts, ties the parameters presenter's validity
 * changes to the Continue state, and listens for close requests. Show blocks in the modal view
 * until OnCloseViewRequested has recorded the outcome and closed the view, then returns that
 * outcome.
 */
using System;

namespace CertificateGenerator
{
	/// <summary>
	/// Configures a certificate that no module gets: its identity and alternative names.
	/// </summary>
	public class CreateStandaloneCertificatePresenter
	{
		private readonly IConfigureCertificateView configureCertificateView;

		private readonly CertificateParametersPresenter certificateParametersPresenter;

		/// <summary>
		/// Set by OnCloseViewRequested before the view closes; Show returns it, so it stays false
		/// when the user cancels.
		/// </summary>
		private bool result;

		public CreateStandaloneCertificatePresenter(IConfigureCertificateView configureCertificateWindow)
		{
			configureCertificateView = configureCertificateWindow ?? throw new ArgumentNullException(nameof(configureCertificateWindow));
			configureCertificateView.CertificateParametersView.AlgorithmColumnVisible = false;
			configureCertificateView.CertificateParametersView.OrganizationColumnVisible = false;
			configureCertificateView.CertificateParametersView.IdentityColumnVisible = true;
			configureCertificateView.CertificateParametersView.AlternativeNameColumnVisible = true;
			configureCertificateView.CertificateParametersView.CrlDaysVisible = false;

			certificateParametersPresenter = new CertificateParametersPresenter(configureCertificateView.CertificateParametersView, CertificateArgs.GetDefaultSettingsCertificateArgs(), null, ProtocolTypes.None);
			certificateParametersPresenter.AllParametersAreValidChanged += OnAllParametersAreValidChanged;

			configureCertificateView.CloseViewRequested += OnCloseViewRequested;
			// Continue starts out matching the validity of the defaults, and
			// OnAllParametersAreValidChanged keeps it in step afterwards.
			configureCertificateView.ContinueIsEnabled = certificateParametersPresenter.AllParametersAreValid;
			configureCertificateView.SetViewWidth = Properties.Settings.Default.NewStandaloneCertificateViewWidth;
		}

		private void OnAllParametersAreValidChanged(object sender, EventArgs e)
		{
			configureCertificateView.ContinueIsEnabled = certificateParametersPresenter.AllParametersAreValid;
		}

		public bool Show()
		{
			configureCertificateView.ShowView();
			return result;
		}

		private void OnCloseViewRequested(object sender, ViewCloseEventArgs e)
		{
			result = e.ViewCloseReason == ViewCloseReason.Acceptance;
			if (result)
			{
				Properties.Settings.Default.CertificateArgs = certificateParametersPresenter.CertificateArguments;
				// The alternative names are added one by one to the arguments just stored in the
				// settings.
				foreach ((string name, AlternativeNameType alternativeNameType) in certificateParametersPresenter.AlternativeNames)
				{
					Properties.Settings.Default.CertificateArgs.AlternativeNames.Add((name, alternativeNameType));
				}
			}

			configureCertificateView.CloseView();
		}
	}
}
