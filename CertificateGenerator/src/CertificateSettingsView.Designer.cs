namespace CertificateGenerator
{
	partial class CertificateSettingsView
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.certificateParametersView = new CertificateGenerator.CertificateParametersView();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.buttonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.okButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 319);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(400, 41);
			this.buttonPanel.TabIndex = 1;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(316, 9);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(232, 9);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "&OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// certificateParametersView
			// 
			this.certificateParametersView.AlgorithmColumnVisible = true;
			this.certificateParametersView.AlternativeNameColumnVisible = true;
			this.certificateParametersView.AlternativeNameDataSource = null;
			this.certificateParametersView.AssignHttpsEnabled = true;
			this.certificateParametersView.AssignHttpsIsSelected = false;
			this.certificateParametersView.AssignMqttEnabled = true;
			this.certificateParametersView.AssignMqttIsSelected = false;
			this.certificateParametersView.AssignOpcUaEnabled = true;
			this.certificateParametersView.AssignOpcUaIsSelected = false;
			this.certificateParametersView.BackColor = System.Drawing.Color.White;
			this.certificateParametersView.CanAddAlternativeName = true;
			this.certificateParametersView.CommonNameText = "";
			this.certificateParametersView.CommonNameTextBackColor = System.Drawing.SystemColors.Window;
			this.certificateParametersView.CountryNameText = "";
			this.certificateParametersView.CrlDaysVisible = true;
			this.certificateParametersView.CrlValidDaysValue = 365;
			this.certificateParametersView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.certificateParametersView.EmailText = "";
			this.certificateParametersView.IdentityColumnVisible = true;
			this.certificateParametersView.KeyAlgorithmDataSource = null;
			this.certificateParametersView.KeyCurveDataSource = null;
			this.certificateParametersView.KeyCurveVisible = false;
			this.certificateParametersView.KeySizeDataSource = null;
			this.certificateParametersView.KeySizeVisible = true;
			this.certificateParametersView.LocalityText = "";
			this.certificateParametersView.Location = new System.Drawing.Point(0, 0);
			this.certificateParametersView.Name = "certificateParametersView";
			this.certificateParametersView.OrganizationalUnitText = "";
			this.certificateParametersView.OrganizationColumnVisible = true;
			this.certificateParametersView.OrganizationNameText = "";
			this.certificateParametersView.ProtocolsColumnVisible = true;
			this.certificateParametersView.SignatureAlgorithmDataSource = null;
			this.certificateParametersView.Size = new System.Drawing.Size(400, 360);
			this.certificateParametersView.StateProvinceText = "";
			this.certificateParametersView.TabIndex = 0;
			this.certificateParametersView.ValidDaysValue = 365;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// CertificateSettingsView
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(400, 360);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.certificateParametersView);
			this.Name = "CertificateSettingsView";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Certificate Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CertificateSettingsView_FormClosing);
			this.buttonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		private CertificateGenerator.CertificateParametersView certificateParametersView;
		private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
