using System;
using System.Collections.Generic;

namespace CertificateGenerator
{
    /// <summary>
    /// Interface to connect a presenter and a certificate list view.
    /// </summary>
    public interface ICertificateListView
    {
        /// <summary>
        /// Event raised when a new standalone certificate is requested.
        /// </summary>
        event EventHandler NewStandaloneCertificateRequested;

        /// <summary>
        /// Event raised when the selected certificate changes.
        /// </summary>
        event EventHandler SelectedCertificateChanged;

        /// <summary>
        /// Event raised when showing selected certificate in folder is requested.
        /// </summary>
        event EventHandler ShowInFolderRequested;

        /// <summary>
        /// Gets or sets the view title.
        /// </summary>
        string ViewTitle { get; set; }

        /// <summary>
        /// Gets or sets the certificate list data source.
        /// </summary>
        IList<ProjectedCertificate> CertificateListDataSource { get; set; }

        /// <summary>
        /// Gets the certificate list selected item.
        /// </summary>
        Certificate CertificateListSelectedItem { get; }

        /// <summary>
        /// Gets or sets the certificate information text.
        /// </summary>
        string CertificateInformationText { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Show in Folder button is enabled and shall be shown.
        /// </summary>
        bool ShowInFolderEnabled { get; set; }

        /// <summary>
        /// Shows the certificate view.
        /// </summary>
        void ShowView();
    }
}
