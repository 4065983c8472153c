namespace CertificateGenerator
{
  partial class MainWindow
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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
      this.moduleDataGridView = new System.Windows.Forms.DataGridView();
      this.securityImageMqttDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
      this.securityImageOpcUaDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
      this.webColumn = new System.Windows.Forms.DataGridViewImageColumn();
      this.certificatePanel = new System.Windows.Forms.Panel();
      this.assignButton = new System.Windows.Forms.Button();
      this.caCertificateComboBox = new System.Windows.Forms.ComboBox();
      this.caCertificateLabel = new System.Windows.Forms.Label();
      this.manageButton = new System.Windows.Forms.Button();
      this.toolbar = new System.Windows.Forms.MenuStrip();
      this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ipColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.macColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.securityColumnHttps = new CertificateGenerator.DataGridViewTextImageColumn();
      this.securityColumnMqtt = new CertificateGenerator.DataGridViewTextImageColumn();
      this.securityColumnOpcUa = new CertificateGenerator.DataGridViewTextImageColumn();
      this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ipAddressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.macIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.securityImageDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
      this.modulesBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.settingsView = new CertificateGenerator.SettingsView();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextImageColumn1 = new CertificateGenerator.DataGridViewTextImageColumn();
      this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.moduleDataGridView)).BeginInit();
      this.certificatePanel.SuspendLayout();
      this.toolbar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.modulesBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStripContainer
      // 
      this.toolStripContainer.BottomToolStripPanelVisible = false;
      // 
      // toolStripContainer.ContentPanel
      // 
      this.toolStripContainer.ContentPanel.Controls.Add(this.moduleDataGridView);
      this.toolStripContainer.ContentPanel.Controls.Add(this.certificatePanel);
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(675, 407);
      this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStripContainer.LeftToolStripPanelVisible = false;
      this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
      this.toolStripContainer.Name = "toolStripContainer";
      this.toolStripContainer.RightToolStripPanelVisible = false;
      this.toolStripContainer.Size = new System.Drawing.Size(675, 435);
      this.toolStripContainer.TabIndex = 0;
      this.toolStripContainer.Text = "toolStripContainer";
      // 
      // toolStripContainer.TopToolStripPanel
      // 
      this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolbar);
      // 
      // moduleDataGridView
      // 
      this.moduleDataGridView.AllowUserToAddRows = false;
      this.moduleDataGridView.AllowUserToOrderColumns = true;
      this.moduleDataGridView.AllowUserToResizeRows = false;
      this.moduleDataGridView.AutoGenerateColumns = false;
      this.moduleDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.moduleDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
      this.moduleDataGridView.BackgroundColor = System.Drawing.Color.White;
      this.moduleDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.moduleDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      this.moduleDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.moduleDataGridView.ColumnHeadersHeight = 21;
      this.moduleDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.moduleDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.typeColumn,
            this.ipColumn,
            this.macColumn,
            this.securityColumnHttps,
            this.securityColumnMqtt,
            this.securityColumnOpcUa,
            this.typeDataGridViewTextBoxColumn,
            this.ipAddressDataGridViewTextBoxColumn,
            this.macIdDataGridViewTextBoxColumn,
            this.securityImageDataGridViewImageColumn,
            this.securityImageMqttDataGridViewImageColumn,
            this.securityImageOpcUaDataGridViewImageColumn,
            this.webColumn});
      this.moduleDataGridView.DataSource = this.modulesBindingSource;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.moduleDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
      this.moduleDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.moduleDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
      this.moduleDataGridView.EnableHeadersVisualStyles = false;
      this.moduleDataGridView.Location = new System.Drawing.Point(0, 0);
      this.moduleDataGridView.MultiSelect = false;
      this.moduleDataGridView.Name = "moduleDataGridView";
      this.moduleDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      this.moduleDataGridView.RowHeadersVisible = false;
      this.moduleDataGridView.RowHeadersWidth = 51;
      this.moduleDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.moduleDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.moduleDataGridView.Size = new System.Drawing.Size(675, 366);
      this.moduleDataGridView.StandardTab = true;
      this.moduleDataGridView.TabIndex = 2;
      this.moduleDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ModuleDataGridView_CellContentClick);
      this.moduleDataGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ModuleDataGridView_CellMouseEnter);
      this.moduleDataGridView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.ModuleDataGridView_CellMouseLeave);
      this.moduleDataGridView.SelectionChanged += new System.EventHandler(this.ModuleDataGridView_SelectionChanged);
      this.moduleDataGridView.Sorted += new System.EventHandler(this.ModuleDataGridView_Sorted);
      // 
      // securityImageMqttDataGridViewImageColumn
      // 
      this.securityImageMqttDataGridViewImageColumn.DataPropertyName = "SecurityImageMqtt";
      this.securityImageMqttDataGridViewImageColumn.HeaderText = "SecurityImageMqtt";
      this.securityImageMqttDataGridViewImageColumn.MinimumWidth = 6;
      this.securityImageMqttDataGridViewImageColumn.Name = "securityImageMqttDataGridViewImageColumn";
      this.securityImageMqttDataGridViewImageColumn.Visible = false;
      // 
      // securityImageOpcUaDataGridViewImageColumn
      // 
      this.securityImageOpcUaDataGridViewImageColumn.DataPropertyName = "SecurityImageOpcUa";
      this.securityImageOpcUaDataGridViewImageColumn.HeaderText = "SecurityImageOpcUa";
      this.securityImageOpcUaDataGridViewImageColumn.MinimumWidth = 6;
      this.securityImageOpcUaDataGridViewImageColumn.Name = "securityImageOpcUaDataGridViewImageColumn";
      this.securityImageOpcUaDataGridViewImageColumn.Visible = false;
      // 
      // webColumn
      // 
      this.webColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.webColumn.FillWeight = 5F;
      this.webColumn.HeaderText = "";
      this.webColumn.MinimumWidth = 20;
      this.webColumn.Name = "webColumn";
      this.webColumn.ReadOnly = true;
      this.webColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.webColumn.Width = 20;
      // 
      // certificatePanel
      // 
      this.certificatePanel.BackColor = System.Drawing.SystemColors.Control;
      this.certificatePanel.Controls.Add(this.assignButton);
      this.certificatePanel.Controls.Add(this.caCertificateComboBox);
      this.certificatePanel.Controls.Add(this.caCertificateLabel);
      this.certificatePanel.Controls.Add(this.manageButton);
      this.certificatePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.certificatePanel.Location = new System.Drawing.Point(0, 366);
      this.certificatePanel.Name = "certificatePanel";
      this.certificatePanel.Size = new System.Drawing.Size(675, 41);
      this.certificatePanel.TabIndex = 4;
      // 
      // assignButton
      // 
      this.assignButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.assignButton.AutoSize = true;
      this.assignButton.Enabled = false;
      this.assignButton.Location = new System.Drawing.Point(527, 5);
      this.assignButton.Name = "assignButton";
      this.assignButton.Size = new System.Drawing.Size(139, 27);
      this.assignButton.TabIndex = 6;
      this.assignButton.Text = "&Assign Certificate...";
      this.assignButton.UseVisualStyleBackColor = true;
      this.assignButton.Click += new System.EventHandler(this.AssignButton_Click);
      // 
      // caCertificateComboBox
      // 
      this.caCertificateComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.caCertificateComboBox.BackColor = System.Drawing.Color.White;
      this.caCertificateComboBox.DisplayMember = "Item2";
      this.caCertificateComboBox.DropDownHeight = 100;
      this.caCertificateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.caCertificateComboBox.FormattingEnabled = true;
      this.caCertificateComboBox.IntegralHeight = false;
      this.caCertificateComboBox.Location = new System.Drawing.Point(92, 10);
      this.caCertificateComboBox.Name = "caCertificateComboBox";
      this.caCertificateComboBox.Size = new System.Drawing.Size(170, 21);
      this.caCertificateComboBox.TabIndex = 4;
      this.caCertificateComboBox.ValueMember = "Item1";
      this.caCertificateComboBox.SelectedIndexChanged += new System.EventHandler(this.CaCertificateComboBox_SelectedIndexChanged);
      // 
      // caCertificateLabel
      // 
      this.caCertificateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.caCertificateLabel.AutoSize = true;
      this.caCertificateLabel.Location = new System.Drawing.Point(9, 14);
      this.caCertificateLabel.Name = "caCertificateLabel";
      this.caCertificateLabel.Size = new System.Drawing.Size(74, 13);
      this.caCertificateLabel.TabIndex = 3;
      this.caCertificateLabel.Text = "&CA Certificate:";
      this.caCertificateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // manageButton
      // 
      this.manageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.manageButton.AutoSize = true;
      this.manageButton.Location = new System.Drawing.Point(271, 5);
      this.manageButton.Name = "manageButton";
      this.manageButton.Size = new System.Drawing.Size(81, 27);
      this.manageButton.TabIndex = 5;
      this.manageButton.Text = "&Manage...";
      this.manageButton.UseVisualStyleBackColor = true;
      this.manageButton.Click += new System.EventHandler(this.ManageButton_Click);
      // 
      // toolbar
      // 
      this.toolbar.BackColor = System.Drawing.Color.White;
      this.toolbar.Dock = System.Windows.Forms.DockStyle.None;
      this.toolbar.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.settingsToolStripMenuItem});
      this.toolbar.Location = new System.Drawing.Point(0, 0);
      this.toolbar.Name = "toolbar";
      this.toolbar.ShowItemToolTips = true;
      this.toolbar.Size = new System.Drawing.Size(675, 28);
      this.toolbar.TabIndex = 1;
      this.toolbar.Text = "menuStrip1";
      // 
      // refreshToolStripMenuItem
      // 
      this.refreshToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
      this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
      this.refreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
      this.refreshToolStripMenuItem.Size = new System.Drawing.Size(32, 24);
      this.refreshToolStripMenuItem.Text = "&Refresh";
      this.refreshToolStripMenuItem.ToolTipText = "Rescan for devices.";
      this.refreshToolStripMenuItem.Click += new System.EventHandler(this.RefreshToolStripMenuItem_Click);
      // 
      // settingsToolStripMenuItem
      // 
      this.settingsToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.settingsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
      this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
      this.settingsToolStripMenuItem.Size = new System.Drawing.Size(32, 24);
      this.settingsToolStripMenuItem.Text = "&Settings";
      this.settingsToolStripMenuItem.ToolTipText = "Show the settings.";
      this.settingsToolStripMenuItem.Click += new System.EventHandler(this.SettingsToolStripMenuItem_Click);
      // 
      // typeColumn
      // 
      this.typeColumn.DataPropertyName = "Type";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.typeColumn.DefaultCellStyle = dataGridViewCellStyle3;
      this.typeColumn.FillWeight = 25.25989F;
      this.typeColumn.HeaderText = "Device";
      this.typeColumn.MinimumWidth = 100;
      this.typeColumn.Name = "typeColumn";
      this.typeColumn.ReadOnly = true;
      // 
      // ipColumn
      // 
      this.ipColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.ipColumn.DataPropertyName = "IpAddress";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.ipColumn.DefaultCellStyle = dataGridViewCellStyle4;
      this.ipColumn.FillWeight = 11.70006F;
      this.ipColumn.HeaderText = "IP";
      this.ipColumn.MinimumWidth = 100;
      this.ipColumn.Name = "ipColumn";
      this.ipColumn.ReadOnly = true;
      this.ipColumn.Width = 125;
      // 
      // macColumn
      // 
      this.macColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.macColumn.DataPropertyName = "MacId";
      this.macColumn.FillWeight = 15.21008F;
      this.macColumn.HeaderText = "MAC";
      this.macColumn.MinimumWidth = 120;
      this.macColumn.Name = "macColumn";
      this.macColumn.ReadOnly = true;
      this.macColumn.Width = 120;
      // 
      // securityColumnHttps
      // 
      this.securityColumnHttps.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.securityColumnHttps.DataPropertyName = "SecurityTextHttps";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.securityColumnHttps.DefaultCellStyle = dataGridViewCellStyle5;
      this.securityColumnHttps.HeaderText = "HTTPS";
      this.securityColumnHttps.MinimumWidth = 60;
      this.securityColumnHttps.Name = "securityColumnHttps";
      this.securityColumnHttps.ReadOnly = true;
      this.securityColumnHttps.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.securityColumnHttps.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.securityColumnHttps.Width = 60;
      // 
      // securityColumnMqtt
      // 
      this.securityColumnMqtt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.securityColumnMqtt.DataPropertyName = "SecurityTextMqtt";
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.securityColumnMqtt.DefaultCellStyle = dataGridViewCellStyle6;
      this.securityColumnMqtt.HeaderText = "MQTT";
      this.securityColumnMqtt.MinimumWidth = 60;
      this.securityColumnMqtt.Name = "securityColumnMqtt";
      this.securityColumnMqtt.ReadOnly = true;
      this.securityColumnMqtt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.securityColumnMqtt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.securityColumnMqtt.Width = 60;
      // 
      // securityColumnOpcUa
      // 
      this.securityColumnOpcUa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.securityColumnOpcUa.DataPropertyName = "SecurityTextOpcUa";
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.securityColumnOpcUa.DefaultCellStyle = dataGridViewCellStyle7;
      this.securityColumnOpcUa.HeaderText = "OPC UA";
      this.securityColumnOpcUa.MinimumWidth = 60;
      this.securityColumnOpcUa.Name = "securityColumnOpcUa";
      this.securityColumnOpcUa.ReadOnly = true;
      this.securityColumnOpcUa.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.securityColumnOpcUa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.securityColumnOpcUa.Width = 60;
      // 
      // typeDataGridViewTextBoxColumn
      // 
      this.typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
      this.typeDataGridViewTextBoxColumn.HeaderText = "Type";
      this.typeDataGridViewTextBoxColumn.MinimumWidth = 6;
      this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
      this.typeDataGridViewTextBoxColumn.Visible = false;
      // 
      // ipAddressDataGridViewTextBoxColumn
      // 
      this.ipAddressDataGridViewTextBoxColumn.DataPropertyName = "IpAddress";
      this.ipAddressDataGridViewTextBoxColumn.HeaderText = "IpAddress";
      this.ipAddressDataGridViewTextBoxColumn.MinimumWidth = 6;
      this.ipAddressDataGridViewTextBoxColumn.Name = "ipAddressDataGridViewTextBoxColumn";
      this.ipAddressDataGridViewTextBoxColumn.Visible = false;
      // 
      // macIdDataGridViewTextBoxColumn
      // 
      this.macIdDataGridViewTextBoxColumn.DataPropertyName = "MacId";
      this.macIdDataGridViewTextBoxColumn.HeaderText = "MacId";
      this.macIdDataGridViewTextBoxColumn.MinimumWidth = 6;
      this.macIdDataGridViewTextBoxColumn.Name = "macIdDataGridViewTextBoxColumn";
      this.macIdDataGridViewTextBoxColumn.Visible = false;
      // 
      // securityImageDataGridViewImageColumn
      // 
      this.securityImageDataGridViewImageColumn.DataPropertyName = "SecurityImageHttps";
      this.securityImageDataGridViewImageColumn.HeaderText = "SecurityImage";
      this.securityImageDataGridViewImageColumn.MinimumWidth = 6;
      this.securityImageDataGridViewImageColumn.Name = "securityImageDataGridViewImageColumn";
      this.securityImageDataGridViewImageColumn.Visible = false;
      // 
      // modulesBindingSource
      // 
      this.modulesBindingSource.DataSource = typeof(CertificateGenerator.ProjectedModule);
      this.modulesBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.ModulesBindingSource_ListChanged);
      // 
      // settingsView
      // 
      this.settingsView.AllNetworkInterfacesSelected = true;
      this.settingsView.Dock = System.Windows.Forms.DockStyle.Right;
      this.settingsView.Location = new System.Drawing.Point(675, 0);
      this.settingsView.Margin = new System.Windows.Forms.Padding(4);
      this.settingsView.Name = "settingsView";
      this.settingsView.NetworkInterfaceDataSource = null;
      this.settingsView.SelectedNetworkInterface = null;
      this.settingsView.Size = new System.Drawing.Size(280, 435);
      this.settingsView.TabIndex = 5;
      this.settingsView.Visible = false;
      this.settingsView.CloseViewRequested += new System.EventHandler(this.SettingsView_CloseViewRequested);
      // 
      // dataGridViewTextBoxColumn1
      // 
      this.dataGridViewTextBoxColumn1.DataPropertyName = "Type";
      this.dataGridViewTextBoxColumn1.FillWeight = 30F;
      this.dataGridViewTextBoxColumn1.HeaderText = "Type";
      this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.ReadOnly = true;
      this.dataGridViewTextBoxColumn1.Width = 345;
      // 
      // dataGridViewTextBoxColumn2
      // 
      this.dataGridViewTextBoxColumn2.DataPropertyName = "IpAddress";
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
      this.dataGridViewTextBoxColumn2.FillWeight = 10F;
      this.dataGridViewTextBoxColumn2.HeaderText = "IP";
      this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
      this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
      this.dataGridViewTextBoxColumn2.ReadOnly = true;
      this.dataGridViewTextBoxColumn2.Width = 115;
      // 
      // dataGridViewTextBoxColumn3
      // 
      this.dataGridViewTextBoxColumn3.DataPropertyName = "MacId";
      this.dataGridViewTextBoxColumn3.FillWeight = 13F;
      this.dataGridViewTextBoxColumn3.HeaderText = "MAC";
      this.dataGridViewTextBoxColumn3.MinimumWidth = 6;
      this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
      this.dataGridViewTextBoxColumn3.ReadOnly = true;
      this.dataGridViewTextBoxColumn3.Width = 149;
      // 
      // dataGridViewTextImageColumn1
      // 
      this.dataGridViewTextImageColumn1.DataPropertyName = "Security";
      dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.dataGridViewTextImageColumn1.DefaultCellStyle = dataGridViewCellStyle9;
      this.dataGridViewTextImageColumn1.FillWeight = 10F;
      this.dataGridViewTextImageColumn1.HeaderText = "Security";
      this.dataGridViewTextImageColumn1.MinimumWidth = 6;
      this.dataGridViewTextImageColumn1.Name = "dataGridViewTextImageColumn1";
      this.dataGridViewTextImageColumn1.ReadOnly = true;
      this.dataGridViewTextImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewTextImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.dataGridViewTextImageColumn1.Width = 107;
      // 
      // dataGridViewTextBoxColumn4
      // 
      this.dataGridViewTextBoxColumn4.FillWeight = 5F;
      this.dataGridViewTextBoxColumn4.HeaderText = "Https";
      this.dataGridViewTextBoxColumn4.MinimumWidth = 6;
      this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
      this.dataGridViewTextBoxColumn4.ReadOnly = true;
      this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.dataGridViewTextBoxColumn4.Width = 57;
      // 
      // MainWindow
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.LightSteelBlue;
      this.ClientSize = new System.Drawing.Size(955, 435);
      this.Controls.Add(this.toolStripContainer);
      this.Controls.Add(this.settingsView);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(600, 174);
      this.Name = "MainWindow";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Evvedex Certificate Generator";
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer.TopToolStripPanel.PerformLayout();
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.moduleDataGridView)).EndInit();
      this.certificatePanel.ResumeLayout(false);
      this.certificatePanel.PerformLayout();
      this.toolbar.ResumeLayout(false);
      this.toolbar.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.modulesBindingSource)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ToolStripContainer toolStripContainer;
    private System.Windows.Forms.MenuStrip toolbar;
    private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
    private System.Windows.Forms.DataGridView moduleDataGridView;
    private System.Windows.Forms.Panel certificatePanel;
    private System.Windows.Forms.Button assignButton;
    private System.Windows.Forms.ComboBox caCertificateComboBox;
    private System.Windows.Forms.Label caCertificateLabel;
    private System.Windows.Forms.Button manageButton;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private DataGridViewTextImageColumn dataGridViewTextImageColumn1;
    private System.Windows.Forms.BindingSource modulesBindingSource;
    private SettingsView settingsView;
    private System.Windows.Forms.DataGridViewTextBoxColumn securityTextDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn ipColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn macColumn;
    private DataGridViewTextImageColumn securityColumnHttps;
    private DataGridViewTextImageColumn securityColumnMqtt;
    private DataGridViewTextImageColumn securityColumnOpcUa;
    private System.Windows.Forms.DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn ipAddressDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn macIdDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewImageColumn securityImageDataGridViewImageColumn;
    private System.Windows.Forms.DataGridViewImageColumn securityImageMqttDataGridViewImageColumn;
    private System.Windows.Forms.DataGridViewImageColumn securityImageOpcUaDataGridViewImageColumn;
    private System.Windows.Forms.DataGridViewImageColumn webColumn;
  }
}
