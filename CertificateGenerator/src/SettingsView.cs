/*
 * A WinForms user control that implements ISettingsView by mapping the interface combo box and
 * radio buttons to properties. Its close and certificate-settings buttons are re-raised as events
 * for a presenter. The constructor fills the about, name and version labels from the entry
 * assembly. The combo box starts disabled and is enabled only while the single-interface radio
 * button is checked.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using Properties = CertificateGenerator.Properties;

namespace CertificateGenerator
{
    public partial class SettingsView : UserControl, ISettingsView
    {
        public System.Collections.Generic.IList<Tuple<NetworkInterface, string>> NetworkInterfaceDataSource
        {
            // Hands back the same list the setter stored; reads null until a data source is
            // assigned.
            get => (System.Collections.Generic.IList<Tuple<NetworkInterface, string>>)networkInterfaceComboBox.DataSource;
            set => networkInterfaceComboBox.DataSource = value;
        }

        public NetworkInterface SelectedNetworkInterface
        {
            // With ValueMember set to Item1, SelectedValue is the NetworkInterface half of the
            // chosen tuple.
            get => (NetworkInterface)networkInterfaceComboBox.SelectedValue;
            set => networkInterfaceComboBox.SelectedValue = value;
        }

        public bool AllNetworkInterfacesSelected
        {
            get => allInterfacesRadioButton.Checked;
            set
            {
                // Both buttons are set explicitly so the pair always disagrees; unchecking the
                // single button also disables the combo box through its CheckedChanged handler.
                allInterfacesRadioButton.Checked = value;
                singleInterfaceRadioButton.Checked = !value;
            }
        }

        public Image ApplicationIcon
        {
            set => iconPictureBox.Image = value;
        }

        public event EventHandler CloseViewRequested;
        public event EventHandler ViewCertificateSettingsRequested;

        public SettingsView()
        {
            InitializeComponent();

            aboutTitleLabel.Text = string.Format(Properties.Resources.SettingsAboutTitle, Assembly.GetEntryAssembly().GetName().Name);
            applicationNameLabel.Text = Assembly.GetEntryAssembly().GetName().Name;
            // The resource format receives the assembly version, such as 1.2.0.0.
            versionLabel.Text = string.Format(Properties.Resources.SettingsVersionText, Assembly.GetEntryAssembly().GetName().Version);
        }

        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            CloseViewRequested?.Invoke(this, EventArgs.Empty);
        }

        private void ViewCertSettingsButton_Click(object sender, System.EventArgs e)
        {
            ViewCertificateSettingsRequested?.Invoke(this, EventArgs.Empty);
        }

        private void SingleInterfaceRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the combo box usable only in single-interface mode, whichever way the radio
            // state changed.
            networkInterfaceComboBox.Enabled = singleInterfaceRadioButton.Checked;
        }
    }
}
