/*
 * Declares the settings panel: a network interface picker of interface and label pairs, an
 * all-interfaces flag, a write-only icon, and events to close or open certificate settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;

namespace CertificateGenerator
{
	public interface ISettingsView
	{
		IList<Tuple<NetworkInterface, string>> NetworkInterfaceDataSource { get; set; }
		NetworkInterface SelectedNetworkInterface { get; set; }
		event EventHandler CloseViewRequested;

		Image ApplicationIcon { set; }

		bool AllNetworkInterfacesSelected { get; set; }

		event EventHandler ViewCertificateSettingsRequested;
	}
}
