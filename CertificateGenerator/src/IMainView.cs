/*
 * Declares the main window: a module list, a CA certificate picker of certificate and label pairs,
 * and the embedded settings panel with its visibility. Events cover refreshing modules, opening a
 * website for an IP, managing CA certificates and assigning a certificate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CertificateGenerator
{
	public interface IMainView
	{
		string WindowTitle { get; set; }
		Icon WindowIcon { get; set; }

		IList<ProjectedModule> ModuleListDataSource { get; set; }

		IList<Tuple<ProjectedCertificate, string>> CACertificateDataSource { get; set; }
		ProjectedCertificate SelectedCACertificate { get; set; }
		event EventHandler SelectedCACertificateChanged;

		/// <summary>
		/// Read-only here, unlike SelectedCACertificate, which this interface also lets callers
		/// set.
		/// </summary>
		ProjectedModule SelectedModule { get; }
		event EventHandler SelectedModuleChanged;
		event EventHandler RefreshModules;

		ISettingsView SettingsView { get; }

		bool SettingsVisible { get; set; }

		bool AssignCertificateEnabled { get; set; }

		event EventHandler ToggleSettingsVisibilityRequested;
		event EventHandler<IPEventArgs> OpenWebsiteRequested;
		event EventHandler ManageCACertificatesRequested;
		event EventHandler AssignCertificateRequested;

		void ToggleLoadingAppearance();
	}
}
