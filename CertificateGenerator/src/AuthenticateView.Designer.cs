using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CertificateGenerator
{
    public partial class AuthenticateView
    {
        IContainer components;
        Panel buttonPanel;
        Button cancelButton;
        Button continueButton;
        Panel informationPanel;
        Label moduleLabel;
        Label titleLabel;
        TextBox passwordTextBox;
        TextBox usernameTextBox;
        TORRELIO.Common.WinForms.CueTextExtender cueTextExtender;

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
            components = new Container();
            buttonPanel = new Panel();
            continueButton = new Button();
            cancelButton = new Button();
            informationPanel = new Panel();
            moduleLabel = new Label();
            titleLabel = new Label();
            passwordTextBox = new TextBox();
            usernameTextBox = new TextBox();
            cueTextExtender = new TORRELIO.Common.WinForms.CueTextExtender(components);
            buttonPanel.SuspendLayout();
            informationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cueTextExtender)).BeginInit();
            SuspendLayout();
            // 
            // buttonPanel
            // 
            buttonPanel.Controls.Add(continueButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new Point(0, 118);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new Size(392, 41);
            buttonPanel.TabIndex = 1;
            // 
            // continueButton
            // 
            continueButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            continueButton.DialogResult = DialogResult.OK;
            continueButton.Enabled = false;
            continueButton.Location = new Point(224, 9);
            continueButton.Name = "continueButton";
            continueButton.Size = new Size(75, 23);
            continueButton.TabIndex = 2;
            continueButton.Text = "Continue";
            continueButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(308, 9);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // informationPanel
            // 
            informationPanel.BackColor = Color.White;
            informationPanel.Controls.Add(moduleLabel);
            informationPanel.Controls.Add(titleLabel);
            informationPanel.Controls.Add(passwordTextBox);
            informationPanel.Controls.Add(usernameTextBox);
            informationPanel.Dock = DockStyle.Fill;
            informationPanel.Location = new Point(0, 0);
            informationPanel.Name = "informationPanel";
            informationPanel.Size = new Size(392, 118);
            informationPanel.TabIndex = 0;
            // 
            // moduleLabel
            // 
            moduleLabel.Anchor = AnchorStyles.Top;
            moduleLabel.AutoEllipsis = true;
            moduleLabel.Location = new Point(9, 38);
            moduleLabel.Name = "moduleLabel";
            moduleLabel.Size = new Size(374, 13);
            moduleLabel.TabIndex = 0;
            // 
            // titleLabel
            // 
            titleLabel.Anchor = AnchorStyles.Top;
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font("Microsoft Sans Serif", 12F);
            titleLabel.Location = new Point(9, 9);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(181, 20);
            titleLabel.TabIndex = 0;
            titleLabel.Text = "Authentication Required";
            // 
            // passwordTextBox
            // 
            passwordTextBox.Anchor = AnchorStyles.Top;
            cueTextExtender.SetCueText(passwordTextBox, "Password");
            passwordTextBox.Location = new Point(9, 89);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.Size = new Size(170, 20);
            passwordTextBox.TabIndex = 1;
            passwordTextBox.UseSystemPasswordChar = true;
            passwordTextBox.TextChanged += new EventHandler(PasswordTextBox_TextChanged);
            // 
            // usernameTextBox
            // 
            usernameTextBox.Anchor = AnchorStyles.Top;
            cueTextExtender.SetCueText(usernameTextBox, "Username");
            usernameTextBox.Location = new Point(9, 60);
            usernameTextBox.Name = "usernameTextBox";
            usernameTextBox.Size = new Size(170, 20);
            usernameTextBox.TabIndex = 0;
            usernameTextBox.TextChanged += new EventHandler(UsernameTextBox_TextChanged);
            // 
            // cueTextExtender
            // 
            cueTextExtender.ShowCueWhenFocused = true;
            // 
            // AuthenticateView
            // 
            AcceptButton = continueButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(392, 159);
            Controls.Add(informationPanel);
            Controls.Add(buttonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AuthenticateView";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Authentication";
            FormClosing += new FormClosingEventHandler(AuthenticateView_FormClosing);
            buttonPanel.ResumeLayout(false);
            informationPanel.ResumeLayout(false);
            informationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cueTextExtender)).EndInit();
            ResumeLayout(false);
        }
    }
}
