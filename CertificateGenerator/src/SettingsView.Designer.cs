namespace CertificateGenerator
{
    partial class SettingsView
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Panel settingsPanel;
        private System.Windows.Forms.RadioButton singleInterfaceRadioButton;
        private System.Windows.Forms.RadioButton allInterfacesRadioButton;
        private System.Windows.Forms.Label scanTitleLabel;
        private System.Windows.Forms.ComboBox networkInterfaceComboBox;
        private System.Windows.Forms.Label certificateTitleLabel;
        private System.Windows.Forms.PictureBox iconPictureBox;
        private System.Windows.Forms.Button viewCertSettingsButton;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label applicationNameLabel;
        private System.Windows.Forms.Label aboutTitleLabel;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsView));
            this.titlePanel = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.titleLabel = new System.Windows.Forms.Label();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.versionLabel = new System.Windows.Forms.Label();
            this.applicationNameLabel = new System.Windows.Forms.Label();
            this.aboutTitleLabel = new System.Windows.Forms.Label();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.viewCertSettingsButton = new System.Windows.Forms.Button();
            this.certificateTitleLabel = new System.Windows.Forms.Label();
            this.networkInterfaceComboBox = new System.Windows.Forms.ComboBox();
            this.singleInterfaceRadioButton = new System.Windows.Forms.RadioButton();
            this.allInterfacesRadioButton = new System.Windows.Forms.RadioButton();
            this.scanTitleLabel = new System.Windows.Forms.Label();
            this.titlePanel.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.LightGray;
            this.titlePanel.Controls.Add(this.closeButton);
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(280, 24);
            this.titlePanel.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.SystemColors.ControlDark;
            this.closeButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Image = global::CertificateGenerator.Properties.Resources.CloseWinBlack;
            this.closeButton.Location = new System.Drawing.Point(268, 0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(12, 12);
            this.closeButton.TabIndex = 1;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.titleLabel.Location = new System.Drawing.Point(3, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(133, 24);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Settings";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // settingsPanel
            // 
            this.settingsPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.settingsPanel.Controls.Add(this.versionLabel);
            this.settingsPanel.Controls.Add(this.applicationNameLabel);
            this.settingsPanel.Controls.Add(this.aboutTitleLabel);
            this.settingsPanel.Controls.Add(this.iconPictureBox);
            this.settingsPanel.Controls.Add(this.viewCertSettingsButton);
            this.settingsPanel.Controls.Add(this.certificateTitleLabel);
            this.settingsPanel.Controls.Add(this.networkInterfaceComboBox);
            this.settingsPanel.Controls.Add(this.singleInterfaceRadioButton);
            this.settingsPanel.Controls.Add(this.allInterfacesRadioButton);
            this.settingsPanel.Controls.Add(this.scanTitleLabel);
            this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsPanel.Location = new System.Drawing.Point(0, 24);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(280, 538);
            this.settingsPanel.TabIndex = 1;
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(8, 280);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(78, 13);
            this.versionLabel.TabIndex = 9;
            this.versionLabel.Text = "Version 0.0.0.0";
            // 
            // applicationNameLabel
            // 
            this.applicationNameLabel.AutoSize = true;
            this.applicationNameLabel.Location = new System.Drawing.Point(8, 267);
            this.applicationNameLabel.Name = "applicationNameLabel";
            this.applicationNameLabel.Size = new System.Drawing.Size(142, 13);
            this.applicationNameLabel.TabIndex = 8;
            this.applicationNameLabel.Text = "Evvedex Certificate Generator";
            // 
            // aboutTitleLabel
            // 
            this.aboutTitleLabel.AutoSize = true;
            this.aboutTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.aboutTitleLabel.Location = new System.Drawing.Point(27, 247);
            this.aboutTitleLabel.Name = "aboutTitleLabel";
            this.aboutTitleLabel.Size = new System.Drawing.Size(232, 17);
            this.aboutTitleLabel.TabIndex = 7;
            this.aboutTitleLabel.Text = "About Evvedex Certificate Generator";
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox.Image")));
            this.iconPictureBox.Location = new System.Drawing.Point(5, 248);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(16, 16);
            this.iconPictureBox.TabIndex = 6;
            this.iconPictureBox.TabStop = false;
            // 
            // viewCertSettingsButton
            // 
            this.viewCertSettingsButton.Location = new System.Drawing.Point(8, 169);
            this.viewCertSettingsButton.Name = "viewCertSettingsButton";
            this.viewCertSettingsButton.Size = new System.Drawing.Size(172, 23);
            this.viewCertSettingsButton.TabIndex = 4;
            this.viewCertSettingsButton.Text = "&Edit certificate default settings...";
            this.viewCertSettingsButton.UseVisualStyleBackColor = true;
            this.viewCertSettingsButton.Click += new System.EventHandler(this.ViewCertSettingsButton_Click);
            // 
            // certificateTitleLabel
            // 
            this.certificateTitleLabel.AutoSize = true;
            this.certificateTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.certificateTitleLabel.Location = new System.Drawing.Point(5, 149);
            this.certificateTitleLabel.Name = "certificateTitleLabel";
            this.certificateTitleLabel.Size = new System.Drawing.Size(126, 17);
            this.certificateTitleLabel.TabIndex = 4;
            this.certificateTitleLabel.Text = "Certificate Settings";
            // 
            // networkInterfaceComboBox
            // 
            this.networkInterfaceComboBox.DisplayMember = "Item2";
            this.networkInterfaceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.networkInterfaceComboBox.Enabled = false;
            this.networkInterfaceComboBox.FormattingEnabled = true;
            this.networkInterfaceComboBox.Location = new System.Drawing.Point(27, 87);
            this.networkInterfaceComboBox.Name = "networkInterfaceComboBox";
            this.networkInterfaceComboBox.Size = new System.Drawing.Size(245, 21);
            this.networkInterfaceComboBox.TabIndex = 3;
            this.networkInterfaceComboBox.ValueMember = "Item1";
            // 
            // singleInterfaceRadioButton
            // 
            this.singleInterfaceRadioButton.AutoSize = true;
            this.singleInterfaceRadioButton.Location = new System.Drawing.Point(8, 64);
            this.singleInterfaceRadioButton.Name = "singleInterfaceRadioButton";
            this.singleInterfaceRadioButton.Size = new System.Drawing.Size(264, 17);
            this.singleInterfaceRadioButton.TabIndex = 2;
            this.singleInterfaceRadioButton.Text = "S&can using a specific Network Interface Controller:";
            this.singleInterfaceRadioButton.UseVisualStyleBackColor = true;
            this.singleInterfaceRadioButton.CheckedChanged += new System.EventHandler(this.SingleInterfaceRadioButton_CheckedChanged);
            // 
            // allInterfacesRadioButton
            // 
            this.allInterfacesRadioButton.AutoSize = true;
            this.allInterfacesRadioButton.Checked = true;
            this.allInterfacesRadioButton.Location = new System.Drawing.Point(8, 41);
            this.allInterfacesRadioButton.Name = "allInterfacesRadioButton";
            this.allInterfacesRadioButton.Size = new System.Drawing.Size(231, 17);
            this.allInterfacesRadioButton.TabIndex = 1;
            this.allInterfacesRadioButton.TabStop = true;
            this.allInterfacesRadioButton.Text = "&Scan using all Network Interface Controllers";
            this.allInterfacesRadioButton.UseVisualStyleBackColor = true;
            // 
            // scanTitleLabel
            // 
            this.scanTitleLabel.AutoSize = true;
            this.scanTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanTitleLabel.Location = new System.Drawing.Point(5, 21);
            this.scanTitleLabel.Name = "scanTitleLabel";
            this.scanTitleLabel.Size = new System.Drawing.Size(95, 17);
            this.scanTitleLabel.TabIndex = 0;
            this.scanTitleLabel.Text = "Scan Settings";
            // 
            // SettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.titlePanel);
            this.Name = "SettingsView";
            this.Size = new System.Drawing.Size(280, 562);
            this.titlePanel.ResumeLayout(false);
            this.settingsPanel.ResumeLayout(false);
            this.settingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
