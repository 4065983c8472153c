/*
 * Connects a settings view to the machine's network interfaces and branding. It fills the
 * interface list, sets the icon and opens the certificate-settings dialog modally when the view
 * asks for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace CertificateGenerator
{
    public class SettingsPresenter
    {
        private readonly ISettingsView settingsView;

        public IEnumerable<NetworkInterface> SelectedNetworkInterfaces
        {
            get
            {
                // Read from the view on every access. With "all" checked it yields every interface
                // in the data source; otherwise it yields a one-element sequence holding the
                // current selection.
                return settingsView.AllNetworkInterfacesSelected
                    ? settingsView.NetworkInterfaceDataSource.Select(item => item.Item1)
                    : new[] { settingsView.SelectedNetworkInterface };
            }
        }

        public SettingsPresenter(ISettingsView settingsWindow, IEnumerable<NetworkInterface> networkInterfaces, IBrandingData brandingData)
        {
            // Only the view is null-checked; a null networkInterfaces or brandingData fails on the
            // following lines.
            settingsView = settingsWindow ?? throw new ArgumentNullException(nameof(settingsWindow));
            // Each tuple pairs the interface with its Description, matching the combo box's
            // ValueMember Item1 and DisplayMember Item2.
            settingsView.NetworkInterfaceDataSource = networkInterfaces.Select(item => Tuple.Create(item, item.Description)).ToList();
            settingsView.ViewCertificateSettingsRequested += OnViewCertificateSettingsRequested;

            settingsView.ApplicationIcon = brandingData.ApplicationIcon.ToBitmap();
        }

        private void OnViewCertificateSettingsRequested(object sender, EventArgs e)
        {
            using (var certificateSettingsView = new CertificateSettingsView())
            {
                // The presenter is not stored; it only needs to live while the dialog runs, and
                // the using block disposes the dialog once ShowDialog returns.
                _ = new CertificateSettingsPresenter(certificateSettingsView);

                certificateSettingsView.ShowDialog();
            }
        }
    }
}
