using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CertificateGenerator
{
    /// <summary>
    /// Form used to show the certificates a CA certificate has issued
    /// </summary>
    public partial class CertificateListView : Form, ICertificateListView
    {
        public CertificateListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Title of the view
        /// </summary>
        public string ViewTitle
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// List of certificates
        /// </summary>
        public IList<ProjectedCertificate> CertificateListDataSource
        {
            get { return (IList<ProjectedCertificate>)this.certificatesBindingSource.DataSource; }
            set { this.certificatesBindingSource.DataSource = value; }
        }

        /// <summary>
        /// Currently selected certificate
        /// </summary>
        public Certificate CertificateListSelectedItem
        {
            get
            {
                if (this.certificateListDataGridView.SelectedRows.Count <= 0)
                {
                    return null;
                }

                return ((ProjectedCertificate)this.certificateListDataGridView.SelectedRows[0].DataBoundItem).ConnectedCertificate;
            }
        }

        /// <summary>
        /// Text of certificate information
        /// </summary>
        public string CertificateInformationText
        {
            get { return this.certificateInfoRichTextBox.Text; }
            set { this.certificateInfoRichTextBox.Text = value; }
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
        /// Event that is raised when a different certificate is selected
        /// </summary>
        public event EventHandler SelectedCertificateChanged;

        /// <summary>
        /// Event that is raised when a new standalone certificate has been requested
        /// </summary>
        public event EventHandler NewStandaloneCertificateRequested;

        /// <summary>
        /// Event that is raised when the certificate should be shown in its folder
        /// </summary>
        public event EventHandler ShowInFolderRequested;

        /// <summary>
        /// Shows this view as a dialog
        /// </summary>
        public void ShowView()
        {
            this.ShowDialog();
        }

        private void CertificateListDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var column = this.certificateListDataGridView.Columns[e.ColumnIndex];

            if (column != this.certificateListDataGridView.SortedColumn)
            {
                if (this.certificateListDataGridView.SortedColumn != null)
                {
                    this.certificateListDataGridView.SortedColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                column.SortMode = DataGridViewColumnSortMode.Automatic;
                this.certificateListDataGridView.Sort(column, ListSortDirection.Ascending);
            }
        }

        private void CertificateListDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            this.SelectedCertificateChanged?.Invoke(this, e);
        }

        private void FolderButton_Click(object sender, EventArgs e)
        {
            this.ShowInFolderRequested?.Invoke(this, e);
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            this.NewStandaloneCertificateRequested?.Invoke(this, e);
        }
    }
}
