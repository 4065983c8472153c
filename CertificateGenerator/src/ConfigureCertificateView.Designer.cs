namespace CertificateGenerator
{
	partial class ConfigureCertificateView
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
			this.continueButton = new System.Windows.Forms.Button();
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
			this.buttonPanel.Controls.Add(this.continueButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 319);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(474, 41);
			this.buttonPanel.TabIndex = 1;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(390, 9);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// continueButton
			// 
			this.continueButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.continueButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.continueButton.Location = new System.Drawing.Point(306, 9);
			this.continueButton.Name = "continueButton";
			this.continueButton.Size = new System.Drawing.Size(75, 23);
			this.continueButton.TabIndex = 0;
			this.continueButton.Text = "C&ontinue";
			this.continueButton.UseVisualStyleBackColor = true;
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
			this.certificateParametersView.Size = new System.Drawing.Size(474, 360);
			this.certificateParametersView.StateProvinceText = "";
			this.certificateParametersView.TabIndex = 0;
			this.certificateParametersView.ValidDaysValue = 365;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// ConfigureCertificateView
			// 
			this.AcceptButton = this.continueButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(474, 360);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.certificateParametersView);
			this.Name = "ConfigureCertificateView";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configure Certificate";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigureCertificateView_FormClosing);
			this.buttonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		private CertificateGenerator.CertificateParametersView certificateParametersView;
		private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button continueButton;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
