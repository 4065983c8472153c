namespace CertificateGenerator
{
	partial class CertificateListView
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
            this.certificateListSplitContainer = new System.Windows.Forms.SplitContainer();
            this.certificateListDataGridView = new System.Windows.Forms.DataGridView();
            this.subjectColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expirationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.certificatesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.newButtonPanel = new System.Windows.Forms.Panel();
            this.newButton = new System.Windows.Forms.Button();
            this.informationPanel = new System.Windows.Forms.Panel();
            this.certificateInfoRichTextBox = new System.Windows.Forms.RichTextBox();
            this.paddingPanel = new System.Windows.Forms.Panel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.folderButton = new System.Windows.Forms.Button();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.selectedTitleLabel = new System.Windows.Forms.Label();
            this.closeButtonPanel = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.certificateListSplitContainer)).BeginInit();
            this.certificateListSplitContainer.Panel1.SuspendLayout();
            this.certificateListSplitContainer.Panel2.SuspendLayout();
            this.certificateListSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.certificateListDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certificatesBindingSource)).BeginInit();
            this.newButtonPanel.SuspendLayout();
            this.informationPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.titlePanel.SuspendLayout();
            this.closeButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // certificateListSplitContainer
            // 
            this.certificateListSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certificateListSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.certificateListSplitContainer.Name = "certificateListSplitContainer";
            this.certificateListSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // certificateListSplitContainer.Panel1
            // 
            this.certificateListSplitContainer.Panel1.Controls.Add(this.certificateListDataGridView);
            this.certificateListSplitContainer.Panel1.Controls.Add(this.newButtonPanel);
            this.certificateListSplitContainer.Panel1MinSize = 108;
            // 
            // certificateListSplitContainer.Panel2
            // 
            this.certificateListSplitContainer.Panel2.Controls.Add(this.informationPanel);
            this.certificateListSplitContainer.Panel2.Controls.Add(this.paddingPanel);
            this.certificateListSplitContainer.Panel2.Controls.Add(this.buttonPanel);
            this.certificateListSplitContainer.Panel2.Controls.Add(this.titlePanel);
            this.certificateListSplitContainer.Panel2MinSize = 80;
            this.certificateListSplitContainer.Size = new System.Drawing.Size(580, 420);
            this.certificateListSplitContainer.SplitterDistance = 202;
            this.certificateListSplitContainer.TabIndex = 2;
            // 
            // certificateListDataGridView
            // 
            this.certificateListDataGridView.AllowUserToAddRows = false;
            this.certificateListDataGridView.AllowUserToDeleteRows = false;
            this.certificateListDataGridView.AllowUserToOrderColumns = true;
            this.certificateListDataGridView.AllowUserToResizeRows = false;
            this.certificateListDataGridView.AutoGenerateColumns = false;
            this.certificateListDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.certificateListDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.certificateListDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.certificateListDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.certificateListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.certificateListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subjectColumn,
            this.creationColumn,
            this.expirationColumn});
            this.certificateListDataGridView.DataSource = this.certificatesBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.certificateListDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.certificateListDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certificateListDataGridView.EnableHeadersVisualStyles = false;
            this.certificateListDataGridView.Location = new System.Drawing.Point(0, 29);
            this.certificateListDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.certificateListDataGridView.MultiSelect = false;
            this.certificateListDataGridView.Name = "certificateListDataGridView";
            this.certificateListDataGridView.RowHeadersVisible = false;
            this.certificateListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.certificateListDataGridView.Size = new System.Drawing.Size(580, 173);
            this.certificateListDataGridView.StandardTab = true;
            this.certificateListDataGridView.TabIndex = 1;
            this.certificateListDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CertificateListDataGridView_ColumnHeaderMouseClick);
            this.certificateListDataGridView.SelectionChanged += new System.EventHandler(this.CertificateListDataGridView_SelectionChanged);
            // 
            // subjectColumn
            // 
            this.subjectColumn.DataPropertyName = "SubjectName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.subjectColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.subjectColumn.FillWeight = 70F;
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
            // expirationColumn
            // 
            this.expirationColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.expirationColumn.DataPropertyName = "ExpirationDate";
            this.expirationColumn.HeaderText = "Expiration Date";
            this.expirationColumn.Name = "expirationColumn";
            this.expirationColumn.ReadOnly = true;
            this.expirationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.expirationColumn.Width = 105;
            // 
            // certificatesBindingSource
            // 
            this.certificatesBindingSource.DataSource = typeof(CertificateGenerator.ProjectedCertificate);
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
            this.newButton.Text = "New standalone certificate...";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // informationPanel
            // 
            this.informationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.informationPanel.Controls.Add(this.certificateInfoRichTextBox);
            this.informationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationPanel.Location = new System.Drawing.Point(9, 38);
            this.informationPanel.Name = "informationPanel";
            this.informationPanel.Size = new System.Drawing.Size(433, 176);
            this.informationPanel.TabIndex = 4;
            // 
            // certificateInfoRichTextBox
            // 
            this.certificateInfoRichTextBox.BackColor = System.Drawing.Color.White;
            this.certificateInfoRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.certificateInfoRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certificateInfoRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.certificateInfoRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.certificateInfoRichTextBox.Name = "certificateInfoRichTextBox";
            this.certificateInfoRichTextBox.ReadOnly = true;
            this.certificateInfoRichTextBox.Size = new System.Drawing.Size(431, 174);
            this.certificateInfoRichTextBox.TabIndex = 1;
            this.certificateInfoRichTextBox.TabStop = false;
            this.certificateInfoRichTextBox.Text = "";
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
            this.selectedTitleLabel.Text = "Selected certificate";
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
            // CertificateListView
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 461);
            this.Controls.Add(this.certificateListSplitContainer);
            this.Controls.Add(this.closeButtonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CertificateListView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Certificates";
            this.certificateListSplitContainer.Panel1.ResumeLayout(false);
            this.certificateListSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.certificateListSplitContainer)).EndInit();
            this.certificateListSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.certificateListDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certificatesBindingSource)).EndInit();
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
		private System.Windows.Forms.SplitContainer certificateListSplitContainer;
		private System.Windows.Forms.DataGridView certificateListDataGridView;
		private System.Windows.Forms.Panel closeButtonPanel;
		private System.Windows.Forms.Button folderButton;
		private System.Windows.Forms.Button newButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.RichTextBox certificateInfoRichTextBox;
		private System.Windows.Forms.BindingSource certificatesBindingSource;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Panel newButtonPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn subjectColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn creationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn expirationColumn;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Label selectedTitleLabel;
        private System.Windows.Forms.Panel paddingPanel;
        private System.Windows.Forms.Panel informationPanel;
    }
}
