namespace CertificateGenerator
{
	partial class CACertificateListView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.caCertificateListSplitContainer = new System.Windows.Forms.SplitContainer();
            this.caCertificateListDataGridView = new System.Windows.Forms.DataGridView();
            this.subjectColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subjectNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creationDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expirationDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.connectedCertificateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.caCertificatesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.newButtonPanel = new System.Windows.Forms.Panel();
            this.newButton = new System.Windows.Forms.Button();
            this.informationPanel = new System.Windows.Forms.Panel();
            this.caCertificateInfoRichTextBox = new System.Windows.Forms.RichTextBox();
            this.paddingPanel = new System.Windows.Forms.Panel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.folderButton = new System.Windows.Forms.Button();
            this.showCertsButton = new System.Windows.Forms.Button();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.selectedTitleLabel = new System.Windows.Forms.Label();
            this.closeButtonPanel = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.caCertificateListSplitContainer)).BeginInit();
            this.caCertificateListSplitContainer.Panel1.SuspendLayout();
            this.caCertificateListSplitContainer.Panel2.SuspendLayout();
            this.caCertificateListSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caCertificateListDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caCertificatesBindingSource)).BeginInit();
            this.newButtonPanel.SuspendLayout();
            this.informationPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.titlePanel.SuspendLayout();
            this.closeButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // caCertificateListSplitContainer
            // 
            this.caCertificateListSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caCertificateListSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.caCertificateListSplitContainer.Name = "caCertificateListSplitContainer";
            this.caCertificateListSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // caCertificateListSplitContainer.Panel1
            // 
            this.caCertificateListSplitContainer.Panel1.Controls.Add(this.caCertificateListDataGridView);
            this.caCertificateListSplitContainer.Panel1.Controls.Add(this.newButtonPanel);
            this.caCertificateListSplitContainer.Panel1MinSize = 108;
            // 
            // caCertificateListSplitContainer.Panel2
            // 
            this.caCertificateListSplitContainer.Panel2.Controls.Add(this.informationPanel);
            this.caCertificateListSplitContainer.Panel2.Controls.Add(this.paddingPanel);
            this.caCertificateListSplitContainer.Panel2.Controls.Add(this.buttonPanel);
            this.caCertificateListSplitContainer.Panel2.Controls.Add(this.titlePanel);
            this.caCertificateListSplitContainer.Panel2MinSize = 80;
            this.caCertificateListSplitContainer.Size = new System.Drawing.Size(580, 420);
            this.caCertificateListSplitContainer.SplitterDistance = 202;
            this.caCertificateListSplitContainer.TabIndex = 2;
            // 
            // caCertificateListDataGridView
            // 
            this.caCertificateListDataGridView.AllowUserToAddRows = false;
            this.caCertificateListDataGridView.AllowUserToDeleteRows = false;
            this.caCertificateListDataGridView.AllowUserToOrderColumns = true;
            this.caCertificateListDataGridView.AllowUserToResizeRows = false;
            this.caCertificateListDataGridView.AutoGenerateColumns = false;
            this.caCertificateListDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.caCertificateListDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.caCertificateListDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.caCertificateListDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.caCertificateListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.caCertificateListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subjectColumn,
            this.creationColumn,
            this.subjectNameDataGridViewTextBoxColumn,
            this.creationDateDataGridViewTextBoxColumn,
            this.expirationDateDataGridViewTextBoxColumn,
            this.connectedCertificateDataGridViewTextBoxColumn});
            this.caCertificateListDataGridView.DataSource = this.caCertificatesBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.caCertificateListDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.caCertificateListDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caCertificateListDataGridView.EnableHeadersVisualStyles = false;
            this.caCertificateListDataGridView.Location = new System.Drawing.Point(0, 29);
            this.caCertificateListDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.caCertificateListDataGridView.MultiSelect = false;
            this.caCertificateListDataGridView.Name = "caCertificateListDataGridView";
            this.caCertificateListDataGridView.RowHeadersVisible = false;
            this.caCertificateListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.caCertificateListDataGridView.Size = new System.Drawing.Size(580, 173);
            this.caCertificateListDataGridView.StandardTab = true;
            this.caCertificateListDataGridView.TabIndex = 1;
            this.caCertificateListDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CaCertificateListDataGridView_ColumnHeaderMouseClick);
            this.caCertificateListDataGridView.SelectionChanged += new System.EventHandler(this.CaCertificateListDataGridView_SelectionChanged);
            // 
            // subjectColumn
            // 
            this.subjectColumn.DataPropertyName = "SubjectName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.subjectColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.subjectColumn.FillWeight = 85F;
            this.subjectColumn.HeaderText = "Subject";
            this.subjectColumn.Name = "subjectColumn";
            this.subjectColumn.ReadOnly = true;
            this.subjectColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // creationColumn
            // 
            this.creationColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.creationColumn.DataPropertyName = "CreationDate";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.creationColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.creationColumn.FillWeight = 15F;
            this.creationColumn.HeaderText = "Creation Date";
            this.creationColumn.Name = "creationColumn";
            this.creationColumn.ReadOnly = true;
            this.creationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.creationColumn.Width = 105;
            // 
            // subjectNameDataGridViewTextBoxColumn
            // 
            this.subjectNameDataGridViewTextBoxColumn.DataPropertyName = "SubjectName";
            this.subjectNameDataGridViewTextBoxColumn.HeaderText = "SubjectName";
            this.subjectNameDataGridViewTextBoxColumn.Name = "subjectNameDataGridViewTextBoxColumn";
            this.subjectNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // creationDateDataGridViewTextBoxColumn
            // 
            this.creationDateDataGridViewTextBoxColumn.DataPropertyName = "CreationDate";
            this.creationDateDataGridViewTextBoxColumn.HeaderText = "CreationDate";
            this.creationDateDataGridViewTextBoxColumn.Name = "creationDateDataGridViewTextBoxColumn";
            this.creationDateDataGridViewTextBoxColumn.Visible = false;
            // 
            // expirationDateDataGridViewTextBoxColumn
            // 
            this.expirationDateDataGridViewTextBoxColumn.DataPropertyName = "ExpirationDate";
            this.expirationDateDataGridViewTextBoxColumn.HeaderText = "ExpirationDate";
            this.expirationDateDataGridViewTextBoxColumn.Name = "expirationDateDataGridViewTextBoxColumn";
            this.expirationDateDataGridViewTextBoxColumn.Visible = false;
            // 
            // connectedCertificateDataGridViewTextBoxColumn
            // 
            this.connectedCertificateDataGridViewTextBoxColumn.DataPropertyName = "ConnectedCertificate";
            this.connectedCertificateDataGridViewTextBoxColumn.HeaderText = "ConnectedCertificate";
            this.connectedCertificateDataGridViewTextBoxColumn.Name = "connectedCertificateDataGridViewTextBoxColumn";
            this.connectedCertificateDataGridViewTextBoxColumn.Visible = false;
            // 
            // caCertificatesBindingSource
            // 
            this.caCertificatesBindingSource.DataSource = typeof(CertificateGenerator.ProjectedCertificate);
            // 
            // newButtonPanel
            // 
            this.newButtonPanel.BackColor = System.Drawing.Color.White;
            this.newButtonPanel.Controls.Add(this.newButton);
            this.newButtonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.newButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.newButtonPanel.Name = "newButtonPanel";
            this.newButtonPanel.Size = new System.Drawing.Size(580, 29);
            this.newButtonPanel.TabIndex = 0;
            // 
            // newButton
            // 
            this.newButton.AutoSize = true;
            this.newButton.Location = new System.Drawing.Point(3, 3);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(75, 23);
            this.newButton.TabIndex = 0;
            this.newButton.Text = "New...";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // informationPanel
            // 
            this.informationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.informationPanel.Controls.Add(this.caCertificateInfoRichTextBox);
            this.informationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationPanel.Location = new System.Drawing.Point(9, 38);
            this.informationPanel.Name = "informationPanel";
            this.informationPanel.Size = new System.Drawing.Size(433, 176);
            this.informationPanel.TabIndex = 4;
            // 
            // caCertificateInfoRichTextBox
            // 
            this.caCertificateInfoRichTextBox.BackColor = System.Drawing.Color.White;
            this.caCertificateInfoRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.caCertificateInfoRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caCertificateInfoRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.caCertificateInfoRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.caCertificateInfoRichTextBox.Name = "caCertificateInfoRichTextBox";
            this.caCertificateInfoRichTextBox.ReadOnly = true;
            this.caCertificateInfoRichTextBox.Size = new System.Drawing.Size(431, 174);
            this.caCertificateInfoRichTextBox.TabIndex = 1;
            this.caCertificateInfoRichTextBox.TabStop = false;
            this.caCertificateInfoRichTextBox.Text = "";
            // 
            // paddingPanel
            // 
            this.paddingPanel.BackColor = System.Drawing.Color.White;
            this.paddingPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.paddingPanel.Location = new System.Drawing.Point(0, 38);
            this.paddingPanel.Name = "paddingPanel";
            this.paddingPanel.Size = new System.Drawing.Size(9, 176);
            this.paddingPanel.TabIndex = 4;
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = System.Drawing.Color.White;
            this.buttonPanel.Controls.Add(this.folderButton);
            this.buttonPanel.Controls.Add(this.showCertsButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPanel.Location = new System.Drawing.Point(442, 38);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(138, 176);
            this.buttonPanel.TabIndex = 5;
            // 
            // folderButton
            // 
            this.folderButton.AutoSize = true;
            this.folderButton.Enabled = false;
            this.folderButton.Location = new System.Drawing.Point(9, 9);
            this.folderButton.Name = "folderButton";
            this.folderButton.Size = new System.Drawing.Size(120, 35);
            this.folderButton.TabIndex = 1;
            this.folderButton.Text = "&Show in folder";
            this.folderButton.UseVisualStyleBackColor = true;
            this.folderButton.Click += new System.EventHandler(this.FolderButton_Click);
            // 
            // showCertsButton
            // 
            this.showCertsButton.Enabled = false;
            this.showCertsButton.Location = new System.Drawing.Point(9, 53);
            this.showCertsButton.Name = "showCertsButton";
            this.showCertsButton.Size = new System.Drawing.Size(120, 35);
            this.showCertsButton.TabIndex = 2;
            this.showCertsButton.Text = "S&how associated certificates...";
            this.showCertsButton.UseVisualStyleBackColor = true;
            this.showCertsButton.Click += new System.EventHandler(this.ShowCertsButton_Click);
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.White;
            this.titlePanel.Controls.Add(this.selectedTitleLabel);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(580, 38);
            this.titlePanel.TabIndex = 3;
            // 
            // selectedTitleLabel
            // 
            this.selectedTitleLabel.AutoSize = true;
            this.selectedTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.selectedTitleLabel.Location = new System.Drawing.Point(6, 9);
            this.selectedTitleLabel.Name = "selectedTitleLabel";
            this.selectedTitleLabel.Size = new System.Drawing.Size(171, 20);
            this.selectedTitleLabel.TabIndex = 4;
            this.selectedTitleLabel.Text = "Selected CA certificate";
            // 
            // closeButtonPanel
            // 
            this.closeButtonPanel.Controls.Add(this.closeButton);
            this.closeButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.closeButtonPanel.Location = new System.Drawing.Point(0, 420);
            this.closeButtonPanel.Name = "closeButtonPanel";
            this.closeButtonPanel.Size = new System.Drawing.Size(580, 41);
            this.closeButtonPanel.TabIndex = 6;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(496, 9);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "SubjectName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn1.FillWeight = 85F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Subject";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 141;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "CreationDate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn2.FillWeight = 15F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Creation Date";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 105;
            // 
            // CACertificateListView
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 461);
            this.Controls.Add(this.caCertificateListSplitContainer);
            this.Controls.Add(this.closeButtonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CACertificateListView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage CA Certificates";
            this.caCertificateListSplitContainer.Panel1.ResumeLayout(false);
            this.caCertificateListSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caCertificateListSplitContainer)).EndInit();
            this.caCertificateListSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caCertificateListDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caCertificatesBindingSource)).EndInit();
            this.newButtonPanel.ResumeLayout(false);
            this.newButtonPanel.PerformLayout();
            this.informationPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.closeButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.SplitContainer caCertificateListSplitContainer;
		private System.Windows.Forms.DataGridView caCertificateListDataGridView;
		private System.Windows.Forms.Panel closeButtonPanel;
		private System.Windows.Forms.Button folderButton;
		private System.Windows.Forms.Button newButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button showCertsButton;
		private System.Windows.Forms.RichTextBox caCertificateInfoRichTextBox;
		private System.Windows.Forms.BindingSource caCertificatesBindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Panel newButtonPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn subjectColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn creationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn subjectNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn creationDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn expirationDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn connectedCertificateDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Label selectedTitleLabel;
        private System.Windows.Forms.Panel paddingPanel;
        private System.Windows.Forms.Panel informationPanel;
    }
}
