// ReSharper disable once CheckNamespace
namespace CertificateGenerator
{
    partial class AlternativeNameView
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.alternativeNamePanel = new System.Windows.Forms.Panel();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.removeButton = new System.Windows.Forms.Button();
            this.alternativeNameTextBox = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.alternativeNamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // alternativeNamePanel
            // 
            this.alternativeNamePanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.alternativeNamePanel.Controls.Add(this.typeComboBox);
            this.alternativeNamePanel.Controls.Add(this.removeButton);
            this.alternativeNamePanel.Controls.Add(this.alternativeNameTextBox);
            this.alternativeNamePanel.Location = new System.Drawing.Point(0, 0);
            this.alternativeNamePanel.Name = "alternativeNamePanel";
            this.alternativeNamePanel.Size = new System.Drawing.Size(247, 24);
            this.alternativeNamePanel.TabIndex = 0;
            // 
            // typeComboBox
            // 
            this.typeComboBox.DisplayMember = "Item1";
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.Location = new System.Drawing.Point(0, 1);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new System.Drawing.Size(50, 23);
            this.typeComboBox.TabIndex = 0;
            this.typeComboBox.ValueMember = "Item2";
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.TypeComboBox_SelectedIndexChanged);
            // 
            // removeButton
            // 
            this.removeButton.AutoSize = true;
            this.removeButton.BackColor = System.Drawing.Color.Transparent;
            this.removeButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.removeButton.FlatAppearance.BorderSize = 0;
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeButton.Image = global::CertificateGenerator.Properties.Resources.Trash_16x;
            this.removeButton.Location = new System.Drawing.Point(223, 0);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(24, 24);
            this.removeButton.TabIndex = 2;
            this.removeButton.UseVisualStyleBackColor = false;
            this.removeButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // alternativeNameTextBox
            // 
            this.alternativeNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alternativeNameTextBox.Location = new System.Drawing.Point(53, 1);
            this.alternativeNameTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.alternativeNameTextBox.Name = "alternativeNameTextBox";
            this.alternativeNameTextBox.Size = new System.Drawing.Size(170, 23);
            this.alternativeNameTextBox.TabIndex = 1;
            this.alternativeNameTextBox.Tag = "";
            this.toolTip.SetToolTip(this.alternativeNameTextBox, "An URI or IP address associated with the certificate.");
            this.alternativeNameTextBox.TextChanged += new System.EventHandler(this.AlternativeNameTextBox_TextChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 32767;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // AlternativeNameView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.alternativeNamePanel);
            this.Name = "AlternativeNameView";
            this.Size = new System.Drawing.Size(247, 24);
            this.Tag = "AlternativeName";
            this.alternativeNamePanel.ResumeLayout(false);
            this.alternativeNamePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel alternativeNamePanel;
        private System.Windows.Forms.TextBox alternativeNameTextBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.ComboBox typeComboBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
