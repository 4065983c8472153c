using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace CertificateGenerator
{
    /// <summary>
    /// Form used to show a list of CA certificates
    /// </summary>
    public partial class CACertificateListView : Form, ICACertificateListView
    {
        public CACertificateListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// List of CA certificates
        /// </summary>
        public IList<ProjectedCertificate> CACertificateListDataSource
        {
            get { return (IList<ProjectedCertificate>)this.caCertificatesBindingSource.DataSource; }
            set { this.caCertificatesBindingSource.DataSource = value; }
        }

        /// <summary>
        /// Currently selected CA certificate
        /// </summary>
        public Certificate SelectedCACertificate
        {
            get
            {
                if (this.caCertificateListDataGridView.SelectedRows.Count <= 0)
                {
                    return null;
                }

                return ((ProjectedCertificate)this.caCertificateListDataGridView.SelectedRows[0].DataBoundItem).ConnectedCertificate;
            }
        }

        /// <summary>
        /// Text of CA certificate information
        /// </summary>
        public string CACertificateInformationText
        {
            get { return this.caCertificateInfoRichTextBox.Text; }
            set { this.caCertificateInfoRichTextBox.Text = value; }
        }

        /// <summary>
        /// Flag indicating whether the show in folder button is enabled
        /// </summary>
        public bool ShowInFolderEnabled
        {
            get { return this.folderButton.Enabled; }
            set { this.folderButton.Enabled = value; }
        }

        /// <summary>
        /// Flag indicating whether the show associated certificates button is enabled
        /// </summary>
        public bool ShowAssociatedCertificatesEnabled
        {
            get { return this.showCertsButton.Enabled; }
            set { this.showCertsButton.Enabled = value; }
        }

        /// <summary>
        /// Event that is raised when a different CA certificate is selected
        /// </summary>
        public event EventHandler SelectedCACertificateChanged;

        /// <summary>
        /// Event that is raised when a new CA certificate has been requested
        /// </summary>
        public event EventHandler NewCACertificateRequested;

        /// <summary>
        /// Event that is raised when CA certificates should be shown in their folder
        /// </summary>
        public event EventHandler ShowInFolderRequested;

        /// <summary>
        /// Event that is raised when CA certificates should show associated certificates
        /// </summary>
        public event EventHandler ShowAssociatedCertificatesRequested;

        /// <summary>
        /// Shows this view as a dialog
        /// </summary>
        public void ShowView()
        {
            this.ShowDialog();
        }

        /// <summary>
        /// Handles the event that is raised when the header of a column in the data grid view is clicked
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Object holding information on the event, such as which cell was clicked</param>
        private void CaCertificateListDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var column = this.caCertificateListDataGridView.Columns[e.ColumnIndex];

            if (column != this.caCertificateListDataGridView.SortedColumn)
            {
                if (this.caCertificateListDataGridView.SortedColumn != null)
                {
                    this.caCertificateListDataGridView.SortedColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                column.SortMode = DataGridViewColumnSortMode.Automatic;
                this.caCertificateListDataGridView.Sort(column, ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Handles the event that is raised when the selected CA Certificate is changed in the data grid view
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Object holding information on the event</param>
        private void CaCertificateListDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            this.SelectedCACertificateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Handles the event that is raised when the folder button is clicked
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Object holding information on the event</param>
        private void FolderButton_Click(object sender, EventArgs e)
        {
            this.ShowInFolderRequested?.Invoke(this, e);
        }

        /// <summary>
        /// Handles the event that is raised when the AssociatedCertificates button is clicked
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Object holding information on the event</param>
        private void ShowCertsButton_Click(object sender, EventArgs e)
        {
            this.ShowAssociatedCertificatesRequested?.Invoke(this, e);
        }

        /// <summary>
        /// Handles the event that is raised when the new button is clicked
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Object holding information on the event</param>
        private void NewButton_Click(object sender, EventArgs e)
        {
            this.NewCACertificateRequested?.Invoke(this, e);
        }
    }
}
