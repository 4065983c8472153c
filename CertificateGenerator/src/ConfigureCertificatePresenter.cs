/*
 * Sets up the certificate parameters view for one device address. It uses the default settings
 * arguments with the IP address as common name, a single IP alternative name, and the protocols
 * that may be assigned. The Continue button follows the parameters presenter's overall validity.
 * Show opens the view and returns the result set by the close handler, where acceptance stores the
 * arguments and alternative names in the default settings.
 */
using System;
using System.Net;

namespace CertificateGenerator
{
	public class ConfigureCertificatePresenter
	{
		private readonly IConfigureCertificateView configureCertificateView;

		private readonly CertificateParametersPresenter certificateParametersPresenter;

		private bool result;

		public ConfigureCertificatePresenter(IConfigureCertificateView configureCertificateWindow, IPAddress ipAddress, ProtocolTypes enabledProtocolTypes)
		{
			configureCertificateView = configureCertificateWindow ?? throw new ArgumentNullException(nameof(configureCertificateWindow));
			configureCertificateView.CertificateParametersView.AlgorithmColumnVisible = false;
			configureCertificateView.CertificateParametersView.OrganizationColumnVisible = false;
			configureCertificateView.CertificateParametersView.IdentityColumnVisible = true;
			configureCertificateView.CertificateParametersView.AlternativeNameColumnVisible = true;
			configureCertificateView.CertificateParametersView.CrlDaysVisible = false;


			var certificateArgs = CertificateArgs.GetDefaultSettingsCertificateArgs();
			certificateArgs.CommonName = ipAddress.ToString();

			var alternativeNames = new System.ComponentModel.BindingList<(string name, AlternativeNameType alternativeNameType)>
			{
				(ipAddress.ToString(), AlternativeNameType.IP)
			};
			certificateParametersPresenter = new CertificateParametersPresenter(configureCertificateView.CertificateParametersView, certificateArgs, alternativeNames, enabledProtocolTypes);
			certificateParametersPresenter.AllParametersAreValidChanged += OnAllParametersAreValidChanged;

			configureCertificateView.CloseViewRequested += OnCloseViewRequested;
			// Needed because AllParametersAreValidChanged fires only on a change, and the
			// presenter's first validation ran before this class subscribed.
			configureCertificateView.ContinueIsEnabled = certificateParametersPresenter.AllParametersAreValid;
			configureCertificateView.SetViewWidth = Properties.Settings.Default.ConfigureCertificateViewWidth;
		}

		private void OnAllParametersAreValidChanged(object sender, EventArgs e)
		{
			configureCertificateView.ContinueIsEnabled = certificateParametersPresenter.AllParametersAreValid;
		}

		public bool Show()
		{
			configureCertificateView.ShowView();
			// Returns whatever OnCloseViewRequested last set; result starts false.
			return result;
		}

		public ProtocolTypes GetProtocolNamesToAssign()
		{
			return certificateParametersPresenter.ProtocolsForCertificate;
		}

		private void OnCloseViewRequested(object sender, ViewCloseEventArgs e)
		{
			if (e.ViewCloseReason == ViewCloseReason.Acceptance)
				{
					// CertificateArguments carries no alternative names, so they are appended
					// afterwards to the stored settings arguments.
					Properties.Settings.Default.CertificateArgs = certificateParametersPresenter.CertificateArguments;
					foreach ((string name, AlternativeNameType alternativeNameType) in certificateParametersPresenter.AlternativeNames)
					{
					    Properties.Settings.Default.CertificateArgs.AlternativeNames.Add((name, alternativeNameType));
                    }
					result = true;
				}
				else
				{
					result = false;
				}

			configureCertificateView.CloseView();
		}
	}
}
