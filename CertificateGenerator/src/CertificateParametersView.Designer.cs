using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CertificateGenerator
{
    /// <summary>
    /// View to collect the certificate's parameters.
    /// 
    /// The view is a flow of columns. On wider screens, it displays the columns horizontally in a row.
    /// On narrower screens, it displays rows that are narrower than the preferred width of the columns, so it's
    /// impossible to show all the columns next to each other. In that case, the columns start overlapping and the
    /// earlier columns are better positioned to show their full content, while the later columns are bad at showing
    /// their content. However, they don't really need to show their full content, they only need to be discoverable.
    /// Users can scroll sideways to see the rest of the content at their own comfort.
    /// 
    /// In some cases, the view is narrower than the preferred width of the earlier columns, too. In this case,
    /// by default, the columns are partially invisible, except at the edge of the flow.
    /// Users can scroll sideways to see the rest of the content at their own comfort.
    /// </summary>
    public class CertificateParametersView : UserControl, ICertificateParametersView
    {
        private IContainer components;
        private Panel algorithmColumnPanel;
        private NumericUpDown daysNumericUpDown;
        private Label daysLabel;
        private ComboBox signatureAlgorithmComboBox;
        private Label signatureAlgorithmLabel;
        private Panel keySizePanel;
        private Panel keyCurvePanel;
        private Label keyCurveLabel;
        private ComboBox keyCurveComboBox;
        private Label keySizeLabel;
        private ComboBox keySizeComboBox;
        private ComboBox keyAlgorithmComboBox;
        private Label keyAlgorithmLabel;
        private Label algorithmTitleLabel;
        private Panel crlDaysPanel;
        private NumericUpDown crlDaysNumericUpDown;
        private Label crlDaysLabel;
        private TextBox emailTextBox;
        private Label emailLabel;
        private TextBox organizationalUnitTextBox;
        private Label organizationalUnitLabel;
        private TextBox organizationNameTextBox;
        private Label organizationNameLabel;
        private TextBox localityTextBox;
        private Label localityLabel;
        private TextBox stateProvinceTextBox;
        private Label stateProvinceLabel;
        private TextBox countryTextBox;
        private Label countryLabel;
        private Label organizationTitleLabel;
        private Panel organizationColumnPanel;
        private Button addAlternativeNameButton;
        private Label alternativeNameTitleLabel;
        private TableLayoutPanel alternativeNameTableLayoutPanel;
        private TextBox commonNameTextBox;
        private Label commonNameLabel;
        private Label identityLabel;
        private Panel identityColumnPanel;
        private Panel alternativeNameColumnPanel;
        private FlowLayoutPanel certificateParametersFlowLayoutPanel;
        private ToolTip toolTip;
        private BindingSource alternativeNameBindingSource;
        private Panel protocolsColumnPanel;
        private Label protocolsTitleLabel;
        private FlowLayoutPanel flowLayoutPanelForProtocolCheckboxes;
        private CheckBox assignHttpsCheckBox;
        private CheckBox assignMqttCheckBox;
        private CheckBox assignOpcUaCheckBox;
        private ErrorProvider protocolsToAssignErrorProvider;
        private Label protocolsToAssignPlaceholderLabelForError;
        private ToolTip commonNameErrorToolTip;
        private ErrorProvider commonNameErrorProvider;

        public System.Collections.Generic.IList<Tuple<KeyAlgorithm, string>> KeyAlgorithmDataSource
        {
            get
            {
                return (System.Collections.Generic.IList<Tuple<KeyAlgorithm, string>>)this.keyAlgorithmComboBox.DataSource;
            }
            set
            {
                this.keyAlgorithmComboBox.DataSource = value;
            }
        }

        public KeyAlgorithm KeyAlgorithmSelectedItem
        {
            get
            {
                return (KeyAlgorithm)this.keyAlgorithmComboBox.SelectedValue;
            }
            set
            {
                this.keyAlgorithmComboBox.SelectedValue = value;
            }
        }

        public event EventHandler KeyAlgorithmChanged;

        public System.Collections.Generic.IList<Tuple<KeySize, int>> KeySizeDataSource
        {
            get
            {
                return (System.Collections.Generic.IList<Tuple<KeySize, int>>)this.keySizeComboBox.DataSource;
            }
            set
            {
                this.keySizeComboBox.DataSource = value;
            }
        }

        public KeySize KeySizeSelectedItem
        {
            get
            {
                return (KeySize)this.keySizeComboBox.SelectedValue;
            }
            set
            {
                this.keySizeComboBox.SelectedValue = value;
            }
        }

        public bool KeySizeVisible
        {
            get
            {
                return this.keySizePanel.Visible;
            }
            set
            {
                this.keySizePanel.Visible = value;
            }
        }

        public System.Collections.Generic.IList<Tuple<KeyCurve, string>> KeyCurveDataSource
        {
            get
            {
                return (System.Collections.Generic.IList<Tuple<KeyCurve, string>>)this.keyCurveComboBox.DataSource;
            }
            set
            {
                this.keyCurveComboBox.DataSource = value;
            }
        }

        public KeyCurve KeyCurveSelectedItem
        {
            get
            {
                return (KeyCurve)this.keyCurveComboBox.SelectedValue;
            }
            set
            {
                this.keyCurveComboBox.SelectedValue = value;
            }
        }

        public bool KeyCurveVisible
        {
            get
            {
                return this.keyCurvePanel.Visible;
            }
            set
            {
                this.keyCurvePanel.Visible = value;
            }
        }

        public System.Collections.Generic.IList<Tuple<SignatureAlgorithm, string>> SignatureAlgorithmDataSource
        {
            get
            {
                return (System.Collections.Generic.IList<Tuple<SignatureAlgorithm, string>>)this.signatureAlgorithmComboBox.DataSource;
            }
            set
            {
                this.signatureAlgorithmComboBox.DataSource = value;
            }
        }

        public SignatureAlgorithm SignatureAlgorithmSelectedItem
        {
            get
            {
                return (SignatureAlgorithm)this.signatureAlgorithmComboBox.SelectedValue;
            }
            set
            {
                this.signatureAlgorithmComboBox.SelectedValue = value;
            }
        }

        public int ValidDaysValue
        {
            get
            {
                return (int)this.daysNumericUpDown.Value;
            }
            set
            {
                this.daysNumericUpDown.Value = value;
            }
        }

        public int CrlValidDaysValue
        {
            get
            {
                return (int)this.crlDaysNumericUpDown.Value;
            }
            set
            {
                this.crlDaysNumericUpDown.Value = value;
            }
        }

        public string CountryNameText
        {
            get
            {
                return this.countryTextBox.Text;
            }
            set
            {
                this.countryTextBox.Text = value;
            }
        }

        public string StateProvinceText
        {
            get
            {
                return this.stateProvinceTextBox.Text;
            }
            set
            {
                this.stateProvinceTextBox.Text = value;
            }
        }

        public string LocalityText
        {
            get
            {
                return this.localityTextBox.Text;
            }
            set
            {
                this.localityTextBox.Text = value;
            }
        }

        public string OrganizationNameText
        {
            get
            {
                return this.organizationNameTextBox.Text;
            }
            set
            {
                this.organizationNameTextBox.Text = value;
            }
        }

        public string OrganizationalUnitText
        {
            get
            {
                return this.organizationalUnitTextBox.Text;
            }
            set
            {
                this.organizationalUnitTextBox.Text = value;
            }
        }

        public string EmailText
        {
            get
            {
                return this.emailTextBox.Text;
            }
            set
            {
                this.emailTextBox.Text = value;
            }
        }

        public string CommonNameText
        {
            get
            {
                return this.commonNameTextBox.Text;
            }
            set
            {
                this.commonNameTextBox.Text = value;
            }
        }

        public Color CommonNameTextBackColor
        {
            get
            {
                return this.commonNameTextBox.BackColor;
            }
            set
            {
                this.commonNameTextBox.BackColor = value;
            }
        }

        public event EventHandler CommonNameChanged;

        public IBindingList AlternativeNameDataSource
        {
            get
            {
                return (IBindingList)this.alternativeNameBindingSource.DataSource;
            }
            set
            {
                // this.alternativeNameBindingSource.List must not be modified at any point after assigning a value to this.alternativeNameBindingSource.DataSource,
                // because the adding and removing of items in the BindingList should be done in this.alternativeNameBindingSource.DataSource instead.
                this.alternativeNameBindingSource.DataSource = value;
            }
        }

        private readonly int commonNameTextBoxBaseWidth;
        private bool protocolsColumnVisible = true;

        public bool CanAddAlternativeName
        {
            get
            {
                return this.addAlternativeNameButton.Enabled;
            }
            set
            {
                this.addAlternativeNameButton.Enabled = value;
            }
        }

        public event EventHandler AddAlternativeNameRequested;

        public bool CrlDaysVisible
        {
            get
            {
                return this.crlDaysPanel.Visible;
            }
            set
            {
                this.crlDaysPanel.Visible = value;
            }
        }

        public bool ProtocolsColumnVisible
        {
            get
            {
                return this.protocolsColumnVisible;
            }
            set
            {
                this.protocolsColumnVisible = value;
                this.protocolsColumnPanel.Visible = value;
            }
        }

        public bool AlgorithmColumnVisible
        {
            get
            {
                return this.algorithmColumnPanel.Visible;
            }
            set
            {
                this.algorithmColumnPanel.Visible = value;
            }
        }

        public bool OrganizationColumnVisible
        {
            get
            {
                return this.organizationColumnPanel.Visible;
            }
            set
            {
                this.organizationColumnPanel.Visible = value;
            }
        }

        public bool IdentityColumnVisible
        {
            get
            {
                return this.identityColumnPanel.Visible;
            }
            set
            {
                this.identityColumnPanel.Visible = value;
            }
        }

        public bool AlternativeNameColumnVisible
        {
            get
            {
                return this.alternativeNameColumnPanel.Visible;
            }
            set
            {
                this.alternativeNameColumnPanel.Visible = value;
            }
        }

        public bool AssignHttpsEnabled
        {
            get
            {
                return this.assignHttpsCheckBox.Visible;
            }
            set
            {
                this.assignHttpsCheckBox.Visible = value;
            }
        }

        public bool AssignMqttEnabled
        {
            get
            {
                return this.assignMqttCheckBox.Visible;
            }
            set
            {
                this.assignMqttCheckBox.Visible = value;
            }
        }

        public bool AssignOpcUaEnabled
        {
            get
            {
                return this.assignOpcUaCheckBox.Visible;
            }
            set
            {
                this.assignOpcUaCheckBox.Visible = value;
            }
        }

        public bool AssignHttpsIsSelected
        {
            get
            {
                return this.assignHttpsCheckBox.Checked;
            }
            set
            {
                this.assignHttpsCheckBox.Checked = value;
            }
        }

        public bool AssignMqttIsSelected
        {
            get
            {
                return this.assignMqttCheckBox.Checked;
            }
            set
            {
                this.assignMqttCheckBox.Checked = value;
            }
        }

        public bool AssignOpcUaIsSelected
        {
            get
            {
                return this.assignOpcUaCheckBox.Checked;
            }
            set
            {
                this.assignOpcUaCheckBox.Checked = value;
            }
        }

        public event EventHandler<ProtocolsToAssignEventArgs> ProtocolsToAssignChanged;

        /// <summary>
        /// The view is a flow of columns. On wider screens, it displays the columns horizontally in a row.
        /// On narrower screens, it displays rows that are narrower than the preferred width of the columns, so it's
        /// impossible to show all the columns next to each other. In that case, the columns start overlapping and the
        /// earlier columns are better positioned to show their full content, while the later columns are bad at showing
        /// their content. However, they don't really need to show their full content, they only need to be discoverable.
        /// Users can scroll sideways to see the rest of the content at their own comfort.
        /// 
        /// In some cases, the view is narrower than the preferred width of the earlier columns, too. In this case,
        /// by default, the columns are partially invisible, except at the edge of the flow.
        /// Users can scroll sideways to see the rest of the content at their own comfort.
        /// </summary>
        public CertificateParametersView()
        {
            this.InitializeComponent();

            this.alternativeNameTableLayoutPanel.RowCount = 0;

            this.commonNameTextBoxBaseWidth = this.commonNameTextBox.Width;
        }

        private void AddAlternativeNameView(IAlternativeNameView alternativeNameView, int index)
        {
            this.alternativeNameTableLayoutPanel.RowCount++;
            for (int i = index; i < this.alternativeNameTableLayoutPanel.Controls.Count; ++i)
            {
                this.alternativeNameTableLayoutPanel.SetRow(this.alternativeNameTableLayoutPanel.Controls[i], this.alternativeNameTableLayoutPanel.GetRow(this.alternativeNameTableLayoutPanel.Controls[i]) + 1);
            }
            this.alternativeNameTableLayoutPanel.Controls.Add((Control)alternativeNameView, 0, index);
        }

        private void RemoveAlternativeNameView(int index)
        {
            Control control = this.alternativeNameTableLayoutPanel.GetControlFromPosition(0, index);
            if (control != null)
            {
                for (int i = index + 1; i < this.alternativeNameTableLayoutPanel.Controls.Count; ++i)
                {
                    this.alternativeNameTableLayoutPanel.Controls[i].TabIndex = i - 1;
                    this.alternativeNameTableLayoutPanel.SetRow(this.alternativeNameTableLayoutPanel.Controls[i], this.alternativeNameTableLayoutPanel.GetRow(this.alternativeNameTableLayoutPanel.Controls[i]) - 1);
                }
                
                this.alternativeNameTableLayoutPanel.Controls.Remove(control);
            }

            this.alternativeNameTableLayoutPanel.RowCount--;

            // To fix https://stackoverflow.com/questions/3443029/tablelayoutpanel-scroll-bars-seem-stuck

            this.alternativeNameTableLayoutPanel.AutoScroll = false;
            this.alternativeNameTableLayoutPanel.AutoScroll = true;
        }

        private void RefreshAlternativeNameViews()
        {
            for (int i = 0; i < Math.Min(this.alternativeNameBindingSource.Count, this.alternativeNameTableLayoutPanel.RowCount); ++i)
            {
                this.UpdateAlternativeName((IAlternativeNameView)this.alternativeNameBindingSource[i], i);
            }

            for (int i = this.alternativeNameTableLayoutPanel.RowCount; i < this.alternativeNameBindingSource.Count; ++i)
            {
                this.AddAlternativeNameView((IAlternativeNameView)this.alternativeNameBindingSource[i], i);
            }

            while (this.alternativeNameTableLayoutPanel.RowCount > this.alternativeNameBindingSource.Count)
            {
                this.RemoveAlternativeNameView(this.alternativeNameTableLayoutPanel.RowCount - 1);
            }
        }

        private void UpdateAlternativeName(IAlternativeNameView alternativeNameView, int index)
        {
            this.alternativeNameTableLayoutPanel.SetRow((Control)alternativeNameView, index);
        }

        private void AddAlternativeNameButton_Click(object sender, EventArgs e)
        {
            this.AddAlternativeNameRequested?.Invoke(this, e);
        }

        private void KeyAlgorithmComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.KeyAlgorithmChanged?.Invoke(this, e);
        }

        private void CommonNameTextBox_TextChanged(object sender, EventArgs e)
        {
            this.CommonNameChanged?.Invoke(this, e);
        }

        private void AlternativeNameBindingSource_ListChanged(object sender, ListChangedEventArgs e)
{
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    this.AddAlternativeNameView((IAlternativeNameView)this.alternativeNameBindingSource.List[e.NewIndex], e.NewIndex);
                    break;

                case ListChangedType.ItemDeleted:
                    this.RemoveAlternativeNameView(e.NewIndex);
                    break;

                case ListChangedType.Reset:
                case ListChangedType.ItemMoved:
                    this.RefreshAlternativeNameViews();
                    break;

                case ListChangedType.ItemChanged:
                    this.UpdateAlternativeName((IAlternativeNameView)this.alternativeNameBindingSource[e.NewIndex], e.NewIndex);
                    break;
            }
        }

        private void AssignProtocolCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ProtocolTypes protocol = ProtocolTypes.None;

            if (this.assignHttpsCheckBox.Checked)
            {
                protocol |= ProtocolTypes.Https;
            }
            if (this.assignMqttCheckBox.Checked)
            {
                protocol |= ProtocolTypes.Mqtt;
            }
            if (this.assignOpcUaCheckBox.Checked)
            {
                protocol |= ProtocolTypes.OpcUa;
            }

            this.ProtocolsToAssignChanged?.Invoke(this, new ProtocolsToAssignEventArgs(protocol));
        }

        public void SetErrorForProtocolsToAssign(string errorMessage)
        {
            this.protocolsToAssignErrorProvider.SetError(this.protocolsToAssignPlaceholderLabelForError, errorMessage);
        }

        public void ClearErrorForProtocolsToAssign()
        {
            this.protocolsToAssignErrorProvider.Clear();
        }

        public void SetErrorForCommonName(string errorMessage)
        {
            this.commonNameTextBox.Width = this.commonNameTextBoxBaseWidth - this.commonNameErrorProvider.Icon.Width;
            this.commonNameErrorProvider.SetError(this.commonNameTextBox, errorMessage);
        }

        public void ClearErrorForCommonName()
        {
            this.commonNameTextBox.Width = this.commonNameTextBoxBaseWidth;
            this.commonNameErrorProvider.Clear();
        }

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
            this.components = new Container();
            this.algorithmColumnPanel = new Panel();
            this.keyCurvePanel = new Panel();
            this.keyCurveLabel = new Label();
            this.keyCurveComboBox = new ComboBox();
            this.crlDaysPanel = new Panel();
            this.crlDaysNumericUpDown = new NumericUpDown();
            this.crlDaysLabel = new Label();
            this.daysNumericUpDown = new NumericUpDown();
            this.daysLabel = new Label();
            this.signatureAlgorithmComboBox = new ComboBox();
            this.signatureAlgorithmLabel = new Label();
            this.keySizePanel = new Panel();
            this.keySizeLabel = new Label();
            this.keySizeComboBox = new ComboBox();
            this.keyAlgorithmComboBox = new ComboBox();
            this.keyAlgorithmLabel = new Label();
            this.algorithmTitleLabel = new Label();
            this.emailTextBox = new TextBox();
            this.emailLabel = new Label();
            this.organizationalUnitTextBox = new TextBox();
            this.organizationalUnitLabel = new Label();
            this.organizationNameTextBox = new TextBox();
            this.organizationNameLabel = new Label();
            this.localityTextBox = new TextBox();
            this.localityLabel = new Label();
            this.stateProvinceTextBox = new TextBox();
            this.stateProvinceLabel = new Label();
            this.countryTextBox = new TextBox();
            this.countryLabel = new Label();
            this.organizationTitleLabel = new Label();
            this.organizationColumnPanel = new Panel();
            this.addAlternativeNameButton = new Button();
            this.alternativeNameTitleLabel = new Label();
            this.alternativeNameTableLayoutPanel = new TableLayoutPanel();
            this.commonNameTextBox = new TextBox();
            this.commonNameLabel = new Label();
            this.identityLabel = new Label();
            this.identityColumnPanel = new Panel();
            this.alternativeNameColumnPanel = new Panel();
            this.certificateParametersFlowLayoutPanel = new FlowLayoutPanel();
            this.protocolsColumnPanel = new Panel();
            this.flowLayoutPanelForProtocolCheckboxes = new FlowLayoutPanel();
            this.assignHttpsCheckBox = new CheckBox();
            this.assignMqttCheckBox = new CheckBox();
            this.assignOpcUaCheckBox = new CheckBox();
            this.protocolsToAssignPlaceholderLabelForError = new Label();
            this.protocolsTitleLabel = new Label();
            this.toolTip = new ToolTip(this.components);
            this.alternativeNameBindingSource = new BindingSource(this.components);
            this.protocolsToAssignErrorProvider = new ErrorProvider(this.components);
            this.commonNameErrorToolTip = new ToolTip(this.components);
            this.commonNameErrorProvider = new ErrorProvider(this.components);
            this.algorithmColumnPanel.SuspendLayout();
            this.keyCurvePanel.SuspendLayout();
            this.crlDaysPanel.SuspendLayout();
            ((ISupportInitialize)this.crlDaysNumericUpDown).BeginInit();
            ((ISupportInitialize)this.daysNumericUpDown).BeginInit();
            this.keySizePanel.SuspendLayout();
            this.organizationColumnPanel.SuspendLayout();
            this.identityColumnPanel.SuspendLayout();
            this.alternativeNameColumnPanel.SuspendLayout();
            this.certificateParametersFlowLayoutPanel.SuspendLayout();
            this.protocolsColumnPanel.SuspendLayout();
            this.flowLayoutPanelForProtocolCheckboxes.SuspendLayout();
            ((ISupportInitialize)(this.alternativeNameBindingSource)).BeginInit();
            ((ISupportInitialize)(this.protocolsToAssignErrorProvider)).BeginInit();
            ((ISupportInitialize)(this.commonNameErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // algorithmColumnPanel
            // 
            this.algorithmColumnPanel.Controls.Add(this.keyCurvePanel);
            this.algorithmColumnPanel.Controls.Add(this.crlDaysPanel);
            this.algorithmColumnPanel.Controls.Add(this.daysNumericUpDown);
            this.algorithmColumnPanel.Controls.Add(this.daysLabel);
            this.algorithmColumnPanel.Controls.Add(this.signatureAlgorithmComboBox);
            this.algorithmColumnPanel.Controls.Add(this.signatureAlgorithmLabel);
            this.algorithmColumnPanel.Controls.Add(this.keySizePanel);
            this.algorithmColumnPanel.Controls.Add(this.keyAlgorithmComboBox);
            this.algorithmColumnPanel.Controls.Add(this.keyAlgorithmLabel);
            this.algorithmColumnPanel.Controls.Add(this.algorithmTitleLabel);
            this.algorithmColumnPanel.Location = new Point(168, 0);
            this.algorithmColumnPanel.Margin = new Padding(0);
            this.algorithmColumnPanel.Name = "algorithmColumnPanel";
            this.algorithmColumnPanel.Size = new Size(188, 275);
            this.algorithmColumnPanel.TabIndex = 0;
            // 
            // keyCurvePanel
            // 
            this.keyCurvePanel.Controls.Add(this.keyCurveLabel);
            this.keyCurvePanel.Controls.Add(this.keyCurveComboBox);
            this.keyCurvePanel.Location = new Point(9, 90);
            this.keyCurvePanel.Name = "keyCurvePanel";
            this.keyCurvePanel.Size = new Size(170, 40);
            this.keyCurvePanel.TabIndex = 2;
            this.keyCurvePanel.Visible = false;
            // 
            // keyCurveLabel
            // 
            this.keyCurveLabel.AutoSize = true;
            this.keyCurveLabel.Location = new Point(0, 0);
            this.keyCurveLabel.Name = "keyCurveLabel";
            this.keyCurveLabel.Size = new Size(56, 13);
            this.keyCurveLabel.TabIndex = 0;
            this.keyCurveLabel.Text = "&Key Curve";
            // 
            // keyCurveComboBox
            // 
            this.keyCurveComboBox.DisplayMember = "Item2";
            this.keyCurveComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.keyCurveComboBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.keyCurveComboBox.FormattingEnabled = true;
            this.keyCurveComboBox.Location = new Point(0, 16);
            this.keyCurveComboBox.Margin = new Padding(3, 3, 6, 3);
            this.keyCurveComboBox.Name = "keyCurveComboBox";
            this.keyCurveComboBox.Size = new Size(170, 24);
            this.keyCurveComboBox.TabIndex = 1;
            this.toolTip.SetToolTip(this.keyCurveComboBox, "The curve to use in the key.");
            this.keyCurveComboBox.ValueMember = "Item1";
            // 
            // crlDaysPanel
            // 
            this.crlDaysPanel.Controls.Add(this.crlDaysNumericUpDown);
            this.crlDaysPanel.Controls.Add(this.crlDaysLabel);
            this.crlDaysPanel.Location = new Point(9, 226);
            this.crlDaysPanel.Name = "crlDaysPanel";
            this.crlDaysPanel.Size = new Size(170, 40);
            this.crlDaysPanel.TabIndex = 15;
            // 
            // crlDaysNumericUpDown
            // 
            this.crlDaysNumericUpDown.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.crlDaysNumericUpDown.Location = new Point(0, 16);
            this.crlDaysNumericUpDown.Maximum = new Decimal(new Int32[] {
            7300,
            0,
            0,
            0});
            this.crlDaysNumericUpDown.Minimum = new Decimal(new Int32[] {
            1,
            0,
            0,
            0});
            this.crlDaysNumericUpDown.Name = "crlDaysNumericUpDown";
            this.crlDaysNumericUpDown.Size = new Size(170, 23);
            this.crlDaysNumericUpDown.TabIndex = 16;
            this.toolTip.SetToolTip(this.crlDaysNumericUpDown, "The number of days the CRL shall be valid for.");
            this.crlDaysNumericUpDown.Value = new Decimal(new Int32[] {
            365,
            0,
            0,
            0});
            // 
            // crlDaysLabel
            // 
            this.crlDaysLabel.AutoSize = true;
            this.crlDaysLabel.Location = new Point(0, 0);
            this.crlDaysLabel.Name = "crlDaysLabel";
            this.crlDaysLabel.Size = new Size(81, 13);
            this.crlDaysLabel.TabIndex = 15;
            this.crlDaysLabel.Text = "C&RL Valid Days";
            // 
            // daysNumericUpDown
            // 
            this.daysNumericUpDown.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.daysNumericUpDown.Location = new Point(9, 197);
            this.daysNumericUpDown.Maximum = new Decimal(new Int32[] {
            7300,
            0,
            0,
            0});
            this.daysNumericUpDown.Minimum = new Decimal(new Int32[] {
            1,
            0,
            0,
            0});
            this.daysNumericUpDown.Name = "daysNumericUpDown";
            this.daysNumericUpDown.Size = new Size(170, 23);
            this.daysNumericUpDown.TabIndex = 14;
            this.toolTip.SetToolTip(this.daysNumericUpDown, "The number of days the certificate shall be valid for.");
            this.daysNumericUpDown.Value = new Decimal(new Int32[] {
            365,
            0,
            0,
            0});
            // 
            // daysLabel
            // 
            this.daysLabel.AutoSize = true;
            this.daysLabel.Location = new Point(9, 181);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Size = new Size(57, 13);
            this.daysLabel.TabIndex = 13;
            this.daysLabel.Text = "&Valid Days";
            // 
            // signatureAlgorithmComboBox
            // 
            this.signatureAlgorithmComboBox.DisplayMember = "Item2";
            this.signatureAlgorithmComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.signatureAlgorithmComboBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.signatureAlgorithmComboBox.FormattingEnabled = true;
            this.signatureAlgorithmComboBox.Location = new Point(9, 151);
            this.signatureAlgorithmComboBox.Margin = new Padding(3, 3, 6, 3);
            this.signatureAlgorithmComboBox.Name = "signatureAlgorithmComboBox";
            this.signatureAlgorithmComboBox.Size = new Size(170, 24);
            this.signatureAlgorithmComboBox.TabIndex = 12;
            this.toolTip.SetToolTip(this.signatureAlgorithmComboBox, "The algorithm to use in the signature.");
            this.signatureAlgorithmComboBox.ValueMember = "Item1";
            // 
            // signatureAlgorithmLabel
            // 
            this.signatureAlgorithmLabel.AutoSize = true;
            this.signatureAlgorithmLabel.Location = new Point(9, 135);
            this.signatureAlgorithmLabel.Name = "signatureAlgorithmLabel";
            this.signatureAlgorithmLabel.Size = new Size(98, 13);
            this.signatureAlgorithmLabel.TabIndex = 11;
            this.signatureAlgorithmLabel.Text = "&Signature Algorithm";
            // 
            // keySizePanel
            // 
            this.keySizePanel.Controls.Add(this.keySizeLabel);
            this.keySizePanel.Controls.Add(this.keySizeComboBox);
            this.keySizePanel.Location = new Point(9, 90);
            this.keySizePanel.Name = "keySizePanel";
            this.keySizePanel.Size = new Size(170, 40);
            this.keySizePanel.TabIndex = 10;
            // 
            // keySizeLabel
            // 
            this.keySizeLabel.AutoSize = true;
            this.keySizeLabel.Location = new Point(0, 0);
            this.keySizeLabel.Name = "keySizeLabel";
            this.keySizeLabel.Size = new Size(48, 13);
            this.keySizeLabel.TabIndex = 0;
            this.keySizeLabel.Text = "&Key Size";
            // 
            // keySizeComboBox
            // 
            this.keySizeComboBox.DisplayMember = "Item2";
            this.keySizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.keySizeComboBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.keySizeComboBox.FormattingEnabled = true;
            this.keySizeComboBox.Location = new Point(0, 16);
            this.keySizeComboBox.Margin = new Padding(3, 3, 6, 3);
            this.keySizeComboBox.Name = "keySizeComboBox";
            this.keySizeComboBox.Size = new Size(170, 24);
            this.keySizeComboBox.TabIndex = 1;
            this.toolTip.SetToolTip(this.keySizeComboBox, "The number of bits in the certificate key.");
            this.keySizeComboBox.ValueMember = "Item1";
            // 
            // keyAlgorithmComboBox
            // 
            this.keyAlgorithmComboBox.DisplayMember = "Item2";
            this.keyAlgorithmComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.keyAlgorithmComboBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.keyAlgorithmComboBox.FormattingEnabled = true;
            this.keyAlgorithmComboBox.Location = new Point(9, 61);
            this.keyAlgorithmComboBox.Margin = new Padding(3, 3, 6, 3);
            this.keyAlgorithmComboBox.Name = "keyAlgorithmComboBox";
            this.keyAlgorithmComboBox.Size = new Size(170, 24);
            this.keyAlgorithmComboBox.TabIndex = 9;
            this.toolTip.SetToolTip(this.keyAlgorithmComboBox, "The key algorithm to use in the certificate.");
            this.keyAlgorithmComboBox.ValueMember = "Item1";
            this.keyAlgorithmComboBox.SelectedIndexChanged += this.KeyAlgorithmComboBox_SelectedIndexChanged;
            // 
            // keyAlgorithmLabel
            // 
            this.keyAlgorithmLabel.AutoSize = true;
            this.keyAlgorithmLabel.Location = new Point(9, 45);
            this.keyAlgorithmLabel.Name = "keyAlgorithmLabel";
            this.keyAlgorithmLabel.Size = new Size(71, 13);
            this.keyAlgorithmLabel.TabIndex = 7;
            this.keyAlgorithmLabel.Text = "Ke&y Algorithm";
            // 
            // algorithmTitleLabel
            // 
            this.algorithmTitleLabel.AutoSize = true;
            this.algorithmTitleLabel.Font = new Font("Microsoft Sans Serif", 12F);
            this.algorithmTitleLabel.Location = new Point(9, 9);
            this.algorithmTitleLabel.Name = "algorithmTitleLabel";
            this.algorithmTitleLabel.Size = new Size(76, 20);
            this.algorithmTitleLabel.TabIndex = 8;
            this.algorithmTitleLabel.Text = "Algorithm";
            // 
            // emailTextBox
            // 
            this.emailTextBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.emailTextBox.Location = new Point(9, 287);
            this.emailTextBox.Margin = new Padding(3, 3, 6, 3);
            this.emailTextBox.MaxLength = 128;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new Size(170, 23);
            this.emailTextBox.TabIndex = 31;
            this.toolTip.SetToolTip(this.emailTextBox, "Email address connected to the certificate.");
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new Point(9, 271);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new Size(73, 13);
            this.emailLabel.TabIndex = 30;
            this.emailLabel.Text = "&Email Address";
            // 
            // organizationalUnitTextBox
            // 
            this.organizationalUnitTextBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.organizationalUnitTextBox.Location = new Point(9, 242);
            this.organizationalUnitTextBox.Margin = new Padding(3, 3, 6, 3);
            this.organizationalUnitTextBox.MaxLength = 64;
            this.organizationalUnitTextBox.Name = "organizationalUnitTextBox";
            this.organizationalUnitTextBox.Size = new Size(170, 23);
            this.organizationalUnitTextBox.TabIndex = 29;
            this.toolTip.SetToolTip(this.organizationalUnitTextBox, "The name of the department.");
            // 
            // organizationalUnitLabel
            // 
            this.organizationalUnitLabel.AutoSize = true;
            this.organizationalUnitLabel.Location = new Point(9, 226);
            this.organizationalUnitLabel.Name = "organizationalUnitLabel";
            this.organizationalUnitLabel.Size = new Size(121, 13);
            this.organizationalUnitLabel.TabIndex = 28;
            this.organizationalUnitLabel.Text = "Or&ganizational Unit (OU)";
            // 
            // organizationNameTextBox
            // 
            this.organizationNameTextBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.organizationNameTextBox.Location = new Point(9, 197);
            this.organizationNameTextBox.Margin = new Padding(3, 3, 6, 3);
            this.organizationNameTextBox.MaxLength = 64;
            this.organizationNameTextBox.Name = "organizationNameTextBox";
            this.organizationNameTextBox.Size = new Size(170, 23);
            this.organizationNameTextBox.TabIndex = 27;
            this.toolTip.SetToolTip(this.organizationNameTextBox, "The company name.");
            // 
            // organizationNameLabel
            // 
            this.organizationNameLabel.AutoSize = true;
            this.organizationNameLabel.Location = new Point(9, 181);
            this.organizationNameLabel.Name = "organizationNameLabel";
            this.organizationNameLabel.Size = new Size(114, 13);
            this.organizationNameLabel.TabIndex = 26;
            this.organizationNameLabel.Text = "Orga&nization Name (O)";
            // 
            // localityTextBox
            // 
            this.localityTextBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.localityTextBox.Location = new Point(9, 151);
            this.localityTextBox.Margin = new Padding(3, 3, 6, 3);
            this.localityTextBox.MaxLength = 128;
            this.localityTextBox.Name = "localityTextBox";
            this.localityTextBox.Size = new Size(170, 23);
            this.localityTextBox.TabIndex = 25;
            this.toolTip.SetToolTip(this.localityTextBox, "The name of the city.");
            // 
            // localityLabel
            // 
            this.localityLabel.AutoSize = true;
            this.localityLabel.Location = new Point(9, 135);
            this.localityLabel.Name = "localityLabel";
            this.localityLabel.Size = new Size(58, 13);
            this.localityLabel.TabIndex = 24;
            this.localityLabel.Text = "&Locality (L)";
            // 
            // stateProvinceTextBox
            // 
            this.stateProvinceTextBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.stateProvinceTextBox.Location = new Point(9, 106);
            this.stateProvinceTextBox.Margin = new Padding(3, 3, 6, 3);
            this.stateProvinceTextBox.MaxLength = 128;
            this.stateProvinceTextBox.Name = "stateProvinceTextBox";
            this.stateProvinceTextBox.Size = new Size(170, 23);
            this.stateProvinceTextBox.TabIndex = 23;
            this.toolTip.SetToolTip(this.stateProvinceTextBox, "The state or province.");
            // 
            // stateProvinceLabel
            // 
            this.stateProvinceLabel.AutoSize = true;
            this.stateProvinceLabel.Location = new Point(9, 90);
            this.stateProvinceLabel.Name = "stateProvinceLabel";
            this.stateProvinceLabel.Size = new Size(112, 13);
            this.stateProvinceLabel.TabIndex = 22;
            this.stateProvinceLabel.Text = "S&tate or Province (ST)";
            // 
            // countryTextBox
            // 
            this.countryTextBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.countryTextBox.Location = new Point(9, 61);
            this.countryTextBox.Margin = new Padding(3, 3, 6, 3);
            this.countryTextBox.MaxLength = 2;
            this.countryTextBox.Name = "countryTextBox";
            this.countryTextBox.Size = new Size(170, 23);
            this.countryTextBox.TabIndex = 21;
            this.toolTip.SetToolTip(this.countryTextBox, "The two letter country code according to the ISO3166 standard.");
            // 
            // countryLabel
            // 
            this.countryLabel.AutoSize = true;
            this.countryLabel.Location = new Point(9, 45);
            this.countryLabel.Name = "countryLabel";
            this.countryLabel.Size = new Size(90, 13);
            this.countryLabel.TabIndex = 20;
            this.countryLabel.Text = "Co&untry Name (C)";
            // 
            // organizationTitleLabel
            // 
            this.organizationTitleLabel.AutoSize = true;
            this.organizationTitleLabel.Font = new Font("Microsoft Sans Serif", 12F);
            this.organizationTitleLabel.Location = new Point(9, 9);
            this.organizationTitleLabel.Name = "organizationTitleLabel";
            this.organizationTitleLabel.Size = new Size(99, 20);
            this.organizationTitleLabel.TabIndex = 19;
            this.organizationTitleLabel.Text = "Organization";
            // 
            // organizationColumnPanel
            // 
            this.organizationColumnPanel.Controls.Add(this.organizationTitleLabel);
            this.organizationColumnPanel.Controls.Add(this.emailTextBox);
            this.organizationColumnPanel.Controls.Add(this.countryLabel);
            this.organizationColumnPanel.Controls.Add(this.emailLabel);
            this.organizationColumnPanel.Controls.Add(this.countryTextBox);
            this.organizationColumnPanel.Controls.Add(this.organizationalUnitTextBox);
            this.organizationColumnPanel.Controls.Add(this.stateProvinceLabel);
            this.organizationColumnPanel.Controls.Add(this.organizationalUnitLabel);
            this.organizationColumnPanel.Controls.Add(this.stateProvinceTextBox);
            this.organizationColumnPanel.Controls.Add(this.organizationNameTextBox);
            this.organizationColumnPanel.Controls.Add(this.localityLabel);
            this.organizationColumnPanel.Controls.Add(this.organizationNameLabel);
            this.organizationColumnPanel.Controls.Add(this.localityTextBox);
            this.organizationColumnPanel.Location = new Point(356, 0);
            this.organizationColumnPanel.Margin = new Padding(0);
            this.organizationColumnPanel.Name = "organizationColumnPanel";
            this.organizationColumnPanel.Size = new Size(188, 319);
            this.organizationColumnPanel.TabIndex = 32;
            // 
            // addAlternativeNameButton
            // 
            this.addAlternativeNameButton.Location = new Point(9, 32);
            this.addAlternativeNameButton.Name = "addAlternativeNameButton";
            this.addAlternativeNameButton.Size = new Size(75, 23);
            this.addAlternativeNameButton.TabIndex = 33;
            this.addAlternativeNameButton.Text = "&Add";
            this.addAlternativeNameButton.UseVisualStyleBackColor = true;
            this.addAlternativeNameButton.Click += this.AddAlternativeNameButton_Click;
            // 
            // alternativeNameTitleLabel
            // 
            this.alternativeNameTitleLabel.AutoSize = true;
            this.alternativeNameTitleLabel.Font = new Font("Microsoft Sans Serif", 12F);
            this.alternativeNameTitleLabel.Location = new Point(9, 9);
            this.alternativeNameTitleLabel.Name = "alternativeNameTitleLabel";
            this.alternativeNameTitleLabel.Size = new Size(138, 20);
            this.alternativeNameTitleLabel.TabIndex = 34;
            this.alternativeNameTitleLabel.Text = "Alternative Names";
            // 
            // alternativeNameTableLayoutPanel
            // 
            this.alternativeNameTableLayoutPanel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.alternativeNameTableLayoutPanel.AutoScroll = true;
            this.alternativeNameTableLayoutPanel.ColumnCount = 1;
            this.alternativeNameTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.alternativeNameTableLayoutPanel.Location = new Point(7, 57);
            this.alternativeNameTableLayoutPanel.Name = "alternativeNameTableLayoutPanel";
            this.alternativeNameTableLayoutPanel.Padding = new Padding(0, 0, 17, 0);
            this.alternativeNameTableLayoutPanel.RowCount = 2;
            this.alternativeNameTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.alternativeNameTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.alternativeNameTableLayoutPanel.Size = new Size(270, 241);
            this.alternativeNameTableLayoutPanel.TabIndex = 35;
            // 
            // commonNameTextBox
            // 
            this.commonNameTextBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.commonNameTextBox.Location = new Point(9, 61);
            this.commonNameTextBox.Margin = new Padding(3, 3, 6, 3);
            this.commonNameTextBox.MaxLength = 64;
            this.commonNameTextBox.Name = "commonNameTextBox";
            this.commonNameTextBox.Size = new Size(170, 23);
            this.commonNameTextBox.TabIndex = 21;
            this.toolTip.SetToolTip(this.commonNameTextBox, "The name associated with the certificate.");
            this.commonNameTextBox.TextChanged += CommonNameTextBox_TextChanged;
            // 
            // commonNameLabel
            // 
            this.commonNameLabel.AutoSize = true;
            this.commonNameLabel.Location = new Point(9, 45);
            this.commonNameLabel.Name = "commonNameLabel";
            this.commonNameLabel.Size = new Size(103, 13);
            this.commonNameLabel.TabIndex = 20;
            this.commonNameLabel.Text = "Co&mmon Name (CN)";
            // 
            // identityLabel
            // 
            this.identityLabel.AutoSize = true;
            this.identityLabel.Font = new Font("Microsoft Sans Serif", 12F);
            this.identityLabel.Location = new Point(9, 9);
            this.identityLabel.Name = "identityLabel";
            this.identityLabel.Size = new Size(61, 20);
            this.identityLabel.TabIndex = 19;
            this.identityLabel.Text = "Identity";
            // 
            // identityColumnPanel
            // 
            this.identityColumnPanel.Controls.Add(this.identityLabel);
            this.identityColumnPanel.Controls.Add(this.commonNameLabel);
            this.identityColumnPanel.Controls.Add(this.commonNameTextBox);
            this.identityColumnPanel.Location = new Point(544, 0);
            this.identityColumnPanel.Margin = new Padding(0);
            this.identityColumnPanel.Name = "identityColumnPanel";
            this.identityColumnPanel.Size = new Size(188, 93);
            this.identityColumnPanel.TabIndex = 36;
            // 
            // alternativeNameColumnPanel
            // 
            this.alternativeNameColumnPanel.Controls.Add(this.alternativeNameTitleLabel);
            this.alternativeNameColumnPanel.Controls.Add(this.alternativeNameTableLayoutPanel);
            this.alternativeNameColumnPanel.Controls.Add(this.addAlternativeNameButton);
            this.alternativeNameColumnPanel.Location = new Point(732, 0);
            this.alternativeNameColumnPanel.Margin = new Padding(0);
            this.alternativeNameColumnPanel.Name = "alternativeNameColumnPanel";
            this.alternativeNameColumnPanel.Size = new Size(286, 319);
            this.alternativeNameColumnPanel.TabIndex = 37;
            // 
            // certificateParametersFlowLayoutPanel
            // 
            this.certificateParametersFlowLayoutPanel.Controls.Add(this.protocolsColumnPanel);
            this.certificateParametersFlowLayoutPanel.Controls.Add(this.algorithmColumnPanel);
            this.certificateParametersFlowLayoutPanel.Controls.Add(this.organizationColumnPanel);
            this.certificateParametersFlowLayoutPanel.Controls.Add(this.identityColumnPanel);
            this.certificateParametersFlowLayoutPanel.Controls.Add(this.alternativeNameColumnPanel);
            this.certificateParametersFlowLayoutPanel.Location = new Point(0, 0);
            this.certificateParametersFlowLayoutPanel.Name = "certificateParametersFlowLayoutPanel";
            this.certificateParametersFlowLayoutPanel.Size = new Size(1023, 322);
            this.certificateParametersFlowLayoutPanel.TabIndex = 38;
            // 
            // protocolsColumnPanel
            // 
            this.protocolsColumnPanel.Controls.Add(this.flowLayoutPanelForProtocolCheckboxes);
            this.protocolsColumnPanel.Controls.Add(this.protocolsTitleLabel);
            this.protocolsColumnPanel.Location = new Point(3, 3);
            this.protocolsColumnPanel.Name = "protocolsColumnPanel";
            this.protocolsColumnPanel.Size = new Size(162, 272);
            this.protocolsColumnPanel.TabIndex = 38;
            // 
            // flowLayoutPanelForProtocolCheckboxes
            // 
            this.flowLayoutPanelForProtocolCheckboxes.Controls.Add(this.assignHttpsCheckBox);
            this.flowLayoutPanelForProtocolCheckboxes.Controls.Add(this.assignMqttCheckBox);
            this.flowLayoutPanelForProtocolCheckboxes.Controls.Add(this.assignOpcUaCheckBox);
            this.flowLayoutPanelForProtocolCheckboxes.Controls.Add(this.protocolsToAssignPlaceholderLabelForError);
            this.flowLayoutPanelForProtocolCheckboxes.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanelForProtocolCheckboxes.Location = new Point(3, 29);
            this.flowLayoutPanelForProtocolCheckboxes.Name = "flowLayoutPanelForProtocolCheckboxes";
            this.flowLayoutPanelForProtocolCheckboxes.Size = new Size(156, 162);
            this.flowLayoutPanelForProtocolCheckboxes.TabIndex = 10;
            // 
            // assignHttpsCheckBox
            // 
            this.assignHttpsCheckBox.AutoSize = true;
            this.assignHttpsCheckBox.Location = new Point(3, 3);
            this.assignHttpsCheckBox.Name = "assignHttpsCheckBox";
            this.assignHttpsCheckBox.Size = new Size(62, 17);
            this.assignHttpsCheckBox.TabIndex = 0;
            this.assignHttpsCheckBox.Text = "HTTPS";
            this.assignHttpsCheckBox.UseVisualStyleBackColor = true;
            this.assignHttpsCheckBox.CheckedChanged += this.AssignProtocolCheckBox_CheckedChanged;
            // 
            // assignMqttCheckBox
            // 
            this.assignMqttCheckBox.AutoSize = true;
            this.assignMqttCheckBox.Location = new Point(3, 26);
            this.assignMqttCheckBox.Name = "assignMqttCheckBox";
            this.assignMqttCheckBox.Size = new Size(57, 17);
            this.assignMqttCheckBox.TabIndex = 1;
            this.assignMqttCheckBox.Text = "MQTT";
            this.assignMqttCheckBox.UseVisualStyleBackColor = true;
            this.assignMqttCheckBox.CheckedChanged += this.AssignProtocolCheckBox_CheckedChanged;
            // 
            // assignOpcUaCheckBox
            // 
            this.assignOpcUaCheckBox.AutoSize = true;
            this.assignOpcUaCheckBox.Location = new Point(3, 49);
            this.assignOpcUaCheckBox.Name = "assignOpcUaCheckBox";
            this.assignOpcUaCheckBox.Size = new Size(66, 17);
            this.assignOpcUaCheckBox.TabIndex = 2;
            this.assignOpcUaCheckBox.Text = "OPC UA";
            this.assignOpcUaCheckBox.UseVisualStyleBackColor = true;
            this.assignOpcUaCheckBox.CheckedChanged += this.AssignProtocolCheckBox_CheckedChanged;
            // 
            // protocolsToAssignPlaceholderLabelForError
            // 
            this.protocolsToAssignPlaceholderLabelForError.AutoSize = true;
            this.protocolsToAssignPlaceholderLabelForError.Location = new Point(3, 69);
            this.protocolsToAssignPlaceholderLabelForError.Name = "protocolsToAssignPlaceholderLabelForError";
            this.protocolsToAssignPlaceholderLabelForError.Size = new Size(0, 13);
            this.protocolsToAssignPlaceholderLabelForError.TabIndex = 3;
            // 
            // protocolsTitleLabel
            // 
            this.protocolsTitleLabel.AutoSize = true;
            this.protocolsTitleLabel.Font = new Font("Microsoft Sans Serif", 12F);
            this.protocolsTitleLabel.Location = new Point(0, 6);
            this.protocolsTitleLabel.Name = "protocolsTitleLabel";
            this.protocolsTitleLabel.Size = new Size(145, 20);
            this.protocolsTitleLabel.TabIndex = 9;
            this.protocolsTitleLabel.Text = "Protocols to Assign";
            // 
            // alternativeNameBindingSource
            // 
            this.alternativeNameBindingSource.ListChanged += this.AlternativeNameBindingSource_ListChanged;
            // 
            // protocolsToAssignErrorProvider
            // 
            this.protocolsToAssignErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.protocolsToAssignErrorProvider.ContainerControl = this;
            // 
            // commonNameErrorProvider
            // 
            this.commonNameErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.commonNameErrorProvider.ContainerControl = this;
            // 
            // CertificateParametersView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.certificateParametersFlowLayoutPanel);
            this.Name = "CertificateParametersView";
            this.Size = new Size(1025, 322);
            this.algorithmColumnPanel.ResumeLayout(false);
            this.algorithmColumnPanel.PerformLayout();
            this.keyCurvePanel.ResumeLayout(false);
            this.keyCurvePanel.PerformLayout();
            this.crlDaysPanel.ResumeLayout(false);
            this.crlDaysPanel.PerformLayout();
            ((ISupportInitialize)this.crlDaysNumericUpDown).EndInit();
            ((ISupportInitialize)this.daysNumericUpDown).EndInit();
            this.keySizePanel.ResumeLayout(false);
            this.keySizePanel.PerformLayout();
            this.organizationColumnPanel.ResumeLayout(false);
            this.organizationColumnPanel.PerformLayout();
            this.identityColumnPanel.ResumeLayout(false);
            this.identityColumnPanel.PerformLayout();
            this.alternativeNameColumnPanel.ResumeLayout(false);
            this.alternativeNameColumnPanel.PerformLayout();
            this.certificateParametersFlowLayoutPanel.ResumeLayout(false);
            this.protocolsColumnPanel.ResumeLayout(false);
            this.protocolsColumnPanel.PerformLayout();
            this.flowLayoutPanelForProtocolCheckboxes.ResumeLayout(false);
            this.flowLayoutPanelForProtocolCheckboxes.PerformLayout();
            ((ISupportInitialize)(this.alternativeNameBindingSource)).EndInit();
            ((ISupportInitialize)(this.protocolsToAssignErrorProvider)).EndInit();
            ((ISupportInitialize)(this.commonNameErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
