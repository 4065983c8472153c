using System;
using System.Collections.Generic;

namespace CertificateGenerator
{
    /// <summary>
    /// Interface to connect a presenter and a CA certificate list view.
    /// </summary>
    public interface ICACertificateListView
    {
        /// <summary>
        /// Event raised when a new CA certificate is requested.
        /// </summary>
        event EventHandler NewCACertificateRequested;

        /// <summary>
        /// Event raised when the selected CA certificate changes.
        /// </summary>
        event EventHandler SelectedCACertificateChanged;

        /// <summary>
        /// Event raised when showing selected CA certificate in folder is requested.
        /// </summary>
        event EventHandler ShowInFolderRequested;

        /// <summary>
        /// Event raised when showing associated certificates is requested.
        /// </summary>
        event EventHandler ShowAssociatedCertificatesRequested;

        /// <summary>
        /// Gets or sets the CA certificate list data source.
        /// </summary>
        IList<ProjectedCertificate> CACertificateListDataSource { get; set; }

        /// <summary>
        /// Gets the certificate list selected item.
        /// </summary>
        Certificate SelectedCACertificate { get; }

        /// <summary>
        /// Gets or sets the CA certificate information text.
        /// </summary>
        string CACertificateInformationText { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Show in Folder button is enabled and shall be shown.
        /// </summary>
        bool ShowInFolderEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether showing associated certificates is enabled.
        /// </summary>
        bool ShowAssociatedCertificatesEnabled { get; set; }

        /// <summary>
        /// Show the CA certificate view.
        /// </summary>
        void ShowView();
    }
}
