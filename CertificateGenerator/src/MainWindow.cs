/*
 * Acts as the main window's view: it exposes bound data and selections as properties and turns
 * menu, button, combo and grid events into its own events for a listener to handle. Module rows
 * come from modulesBindingSource. Security images, read-only state, gray text and the web icon are
 * set on grid cells and rows rather than bound, so they are reapplied from each row's
 * ProjectedModule after every list change and after every sort. Hover handlers swap the web icon
 * and build tooltips from the module state and per-protocol state. Only rows whose state is
 * SecurityProtocolInfoAvailable stay selected.
 */
namespace CertificateGenerator
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Net;
  using System.Reflection;
  using System.Windows.Forms;

  using CertificateGenerator.Properties;

  /// <summary>
  /// The main window of the application.
  /// </summary>
  public partial class MainWindow : Form, IMainView
  {
    public string WindowTitle { get => Text; set => Text = value; }

    public Icon WindowIcon { get => Icon; set => Icon = value; }

    /// <summary>
    /// Only read this after a list has been assigned: until then the designer leaves a Type as the
    /// binding source's DataSource, and the cast to IList fails.
    /// </summary>
    public IList<ProjectedModule> ModuleListDataSource
    {
      get => (IList<ProjectedModule>) modulesBindingSource.DataSource;
      set => modulesBindingSource.DataSource = value;
    }

    /// <summary>
    /// Each item pairs a certificate with its label. DisplayMember Item2 shows the string, and
    /// ValueMember Item1 makes SelectedValue return the ProjectedCertificate.
    /// </summary>
    public IList<Tuple<ProjectedCertificate, string>> CACertificateDataSource
    {
      get => (IList<Tuple<ProjectedCertificate, string>>)caCertificateComboBox.DataSource;
      set => caCertificateComboBox.DataSource = value; 
    }

    /// <summary>
    /// Setting this selects the item whose Item1 matches. A change of index then raises
    /// SelectedCACertificateChanged through the combo handler.
    /// </summary>
    public ProjectedCertificate SelectedCACertificate
    {
      get => (ProjectedCertificate) caCertificateComboBox.SelectedValue;
      set => caCertificateComboBox.SelectedValue = value;
    }

    /// <summary>
    /// MultiSelect is off, so at most one row is selected. This returns null when none is, which
    /// ModuleDataGridView_SelectionChanged forces for rows that cannot be selected.
    /// </summary>
    public ProjectedModule SelectedModule
    {
      get
      {
        return moduleDataGridView.SelectedRows.Count > 0 ?
               (ProjectedModule)moduleDataGridView.SelectedRows[0].DataBoundItem :
               null;
      }
    }

    public ISettingsView SettingsView => settingsView;

    public bool SettingsVisible { get => settingsView.Visible; set => settingsView.Visible = value; }

    public bool AssignCertificateEnabled { get => assignButton.Enabled; set => assignButton.Enabled = value; }

    public event EventHandler SelectedCACertificateChanged;

    public event EventHandler SelectedModuleChanged;

    public event EventHandler RefreshModules;

    public event EventHandler ToggleSettingsVisibilityRequested;

    public event EventHandler<IPEventArgs> OpenWebsiteRequested;

    public event EventHandler ManageCACertificatesRequested;

    public event EventHandler AssignCertificateRequested;

    /// <summary>
    /// DataGridView reports row index -1 for column header cells, so every "&gt; headerRowIndex"
    /// test skips header events.
    /// </summary>
    private readonly int headerRowIndex = -1;

    public MainWindow()
    {
      this.InitializeComponent();

      // DoubleBuffered is not public on DataGridView, so reflection sets it. If the resource name
      // does not match a property, GetProperty returns null and the next line throws.
      var property = this.moduleDataGridView.GetType().GetProperty(Resources.DoubleBufferedPropertyName, BindingFlags.Instance | BindingFlags.NonPublic);
      property.SetValue(this.moduleDataGridView, true, null);

      var webIconColumn = (DataGridViewImageColumn) this.moduleDataGridView.Columns[this.webColumn.Index];

      // With a null NullValue, web cells left without a value, which are rows whose module has no
      // IP, draw nothing instead of the default placeholder image.
      webIconColumn.DefaultCellStyle.NullValue = null;
    }

    /// <summary>
    /// Each call inverts the current state, so calls must come in pairs, one before and one after a
    /// load. An unpaired call leaves the window disabled with a wait cursor.
    /// </summary>
    public void ToggleLoadingAppearance()
    {
      this.UseWaitCursor = !this.UseWaitCursor;
      this.toolStripContainer.Enabled = !this.toolStripContainer.Enabled;
    }

    /// <summary>
    /// Any protocol missing from ProtocolStates is treated as NotSupported. For example, a module
    /// whose only entry is Https=Secured, with state SecurityProtocolInfoAvailable, shows the
    /// "secured" tooltip in the HTTPS column and the "not supported" tooltip in the MQTT and OPC UA
    /// columns.
    /// </summary>
    private void ModuleDataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex > this.headerRowIndex)
      {
        var projectedModule = (ProjectedModule) this.moduleDataGridView.Rows[e.RowIndex].DataBoundItem;
        var protocols = projectedModule.ProtocolStates;

        if (!protocols.TryGetValue(ProtocolTypes.Https, out var statusHttps))
        {
          statusHttps = ProtocolState.NotSupported;
        }

        if (!protocols.TryGetValue(ProtocolTypes.Mqtt, out var statusMqtt))
        {
          statusMqtt = ProtocolState.NotSupported;
        }

        if (!protocols.TryGetValue(ProtocolTypes.OpcUa, out var statusOpcUa))
        {
          statusOpcUa = ProtocolState.NotSupported;
        }

        if (e.ColumnIndex == this.webColumn.Index)
        {
          // Rows without an IP keep an empty web cell, so they get no icon, tooltip or hand
          // cursor.
          if (((ProjectedModule) this.moduleDataGridView.Rows[e.RowIndex].DataBoundItem).State != ModuleState.IPNotConfigured)
          {
            this.moduleDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.web_16x_color;
            this.moduleDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = Resources.WebsiteIconTooltip;
            this.Cursor = Cursors.Hand;
          }
        }
        else if (e.ColumnIndex == this.typeColumn.Index || e.ColumnIndex == this.ipColumn.Index || e.ColumnIndex == this.macColumn.Index)
        {
          // The type, IP and MAC columns only explain why a row is unavailable; the default state
          // gives an empty tooltip.
          this.moduleDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = this.GetTooltipBasedOnModuleState(projectedModule.State);
        }
        else if (e.ColumnIndex == this.securityColumnHttps.Index)
        {
          this.moduleDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = this.GetTooltipForProtocolColumnBasedOnState(projectedModule.State, statusHttps);
        }
        else if (e.ColumnIndex == this.securityColumnMqtt.Index)
        {
          this.moduleDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = this.GetTooltipForProtocolColumnBasedOnState(projectedModule.State, statusMqtt);
        }
        else if (e.ColumnIndex == this.securityColumnOpcUa.Index)
        {
          this.moduleDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = this.GetTooltipForProtocolColumnBasedOnState(projectedModule.State, statusOpcUa);
        }
      }
    }

    private void ModuleDataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex > this.headerRowIndex)
      {
        // This mirrors the enter handler: it restores the black-and-white icon and default cursor
        // only for rows that received the colored icon.
        if (e.ColumnIndex == this.webColumn.Index)
        {
          if (((ProjectedModule) this.moduleDataGridView.Rows[e.RowIndex].DataBoundItem).State != ModuleState.IPNotConfigured)
          {
            this.moduleDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.web_16x_bw;
            this.moduleDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = String.Empty;
            this.Cursor = Cursors.Default;
          }
        }
        else
        {
          this.moduleDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = String.Empty;
        }
      }
    }

    private void RefreshToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.RefreshModules?.Invoke(this, e);
    }

    private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.ToggleSettingsVisibilityRequested?.Invoke(this, e);
    }

    private void ModuleDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex > this.headerRowIndex && e.ColumnIndex == this.webColumn.Index)
      {
        // The address is parsed back from the IP cell's displayed text. IPAddress.Parse throws
        // FormatException if that text is not a valid address.
        var ip = IPAddress.Parse(this.moduleDataGridView.Rows[e.RowIndex].Cells[this.ipColumn.Index].Value.ToString());
        this.OpenWebsiteRequested?.Invoke(this, new IPEventArgs(ip));
      }
    }

    private void ManageButton_Click(object sender, EventArgs e)
    {
      this.ManageCACertificatesRequested?.Invoke(this, e);
    }

    private void AssignButton_Click(object sender, EventArgs e)
    {
      this.AssignCertificateRequested?.Invoke(this, e);
    }

    private void ModulesBindingSource_ListChanged(object sender, ListChangedEventArgs e)
    {
      // Reset events carry NewIndex -1 and are skipped here. The upper bound check skips
      // notifications for indices the grid has no row for yet.
      if (e.NewIndex < this.moduleDataGridView.RowCount && e.NewIndex > this.headerRowIndex)
      {
        var projectedModule = (ProjectedModule) this.moduleDataGridView.Rows[e.NewIndex].DataBoundItem;

        var securityColumnHttpsCell = (DataGridViewTextImageCell)this.moduleDataGridView.Rows[e.NewIndex].Cells[this.securityColumnHttps.Index];
        var securityColumnMqttCell = (DataGridViewTextImageCell)this.moduleDataGridView.Rows[e.NewIndex].Cells[this.securityColumnMqtt.Index];
        var securityColumnOpcUaCell = (DataGridViewTextImageCell)this.moduleDataGridView.Rows[e.NewIndex].Cells[this.securityColumnOpcUa.Index];

        securityColumnHttpsCell.Image = projectedModule.SecurityImageHttps;
        securityColumnMqttCell.Image = projectedModule.SecurityImageMqtt;
        securityColumnOpcUaCell.Image = projectedModule.SecurityImageOpcUa;

        // Rows whose module lacks security protocol info are made read-only and grayed. Nothing
        // here turns these settings back off for a row.
        if (projectedModule.State != ModuleState.SecurityProtocolInfoAvailable)
        {
          this.moduleDataGridView.Rows[e.NewIndex].ReadOnly = true;
          this.moduleDataGridView.Rows[e.NewIndex].DefaultCellStyle.ForeColor = SystemColors.GrayText;
        }

        // Placing the black-and-white icon here lets the hover handlers toggle it to color and
        // back.
        if (projectedModule.State != ModuleState.IPNotConfigured)
        {
          var webIconCell = this.moduleDataGridView.Rows[e.NewIndex].Cells[this.webColumn.Index];
          webIconCell.Value = Resources.web_16x_bw;
        }
      }
    }

    /// <summary>
    /// Sorting changes which module is bound at each row index, so every row's images, styling and
    /// web icon are reapplied from its current module.
    /// </summary>
    private void ModuleDataGridView_Sorted(object sender, EventArgs e)
    {
      foreach (DataGridViewRow row in this.moduleDataGridView.Rows)
      {
        var projectedModule = (ProjectedModule) row.DataBoundItem;

        var securityColumnHttpsCell = (DataGridViewTextImageCell)row.Cells[this.securityColumnHttps.Index];
        var securityColumnMqttCell = (DataGridViewTextImageCell)row.Cells[this.securityColumnMqtt.Index];
        var securityColumnOpcUaCell = (DataGridViewTextImageCell)row.Cells[this.securityColumnOpcUa.Index];

        securityColumnHttpsCell.Image = projectedModule.SecurityImageHttps;
        securityColumnMqttCell.Image = projectedModule.SecurityImageMqtt;
        securityColumnOpcUaCell.Image = projectedModule.SecurityImageOpcUa;

        if (projectedModule.State != ModuleState.SecurityProtocolInfoAvailable)
        {
          row.ReadOnly = true;
          row.DefaultCellStyle.ForeColor = SystemColors.GrayText;
        }

        if (projectedModule.State != ModuleState.IPNotConfigured)
        {
          var webIconCell = row.Cells[this.webColumn.Index];
          webIconCell.Value = Resources.web_16x_bw;
        }
      }
    }

    private void CaCertificateComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.SelectedCACertificateChanged?.Invoke(this, e);
    }

    private void SettingsView_CloseViewRequested(object sender, EventArgs e)
    {
      this.ToggleSettingsVisibilityRequested?.Invoke(this, e);
    }

    private void ModuleDataGridView_SelectionChanged(object sender, EventArgs e)
    {
      // CurrentRow is null when the grid is empty. Clearing the selection for missing or
      // ineligible modules happens before the event is raised, so listeners reading SelectedModule
      // get null in those cases.
      var projectedModule = (ProjectedModule) this.moduleDataGridView.CurrentRow?.DataBoundItem;
      if (projectedModule == null || projectedModule.State != ModuleState.SecurityProtocolInfoAvailable)
      {
        this.moduleDataGridView.ClearSelection();
      }

      this.SelectedModuleChanged?.Invoke(this, e);
    }

    private string GetTooltipBasedOnModuleState(ModuleState moduleState)
    {
      // Only the no-IP and no-security-info states produce text; SecurityProtocolInfoAvailable and
      // any other state give an empty string.
      var tooltip = String.Empty;

      switch (moduleState)
      {
        case ModuleState.IPNotConfigured:
          tooltip = Resources.ScannedModuleHasNoIpAddressTooltip;
          break;
        case ModuleState.NoSecurityProtocolInfo:
          tooltip = Resources.ScannedModuleIsNotASecurityModuleTooltip;
          break;
        default:
          tooltip = String.Empty;
          break;
      }

      return tooltip;
    }

    /// <summary>
    /// Module state is checked before protocol state, so a module without IP shows the no-IP
    /// tooltip in all three protocol columns whatever protocol entries it has. Any protocol state
    /// other than Secured or NotSecured falls through to "not supported".
    /// </summary>
    private string GetTooltipForProtocolColumnBasedOnState(ModuleState moduleState, ProtocolState protocolState)
    {
      var tooltip = string.Empty;

      // Module does not have TCP/IP.
      if (moduleState == ModuleState.IPNotConfigured)
      {
        tooltip = Resources.ScannedModuleHasNoIpAddressTooltip;
      }
      else if (moduleState == ModuleState.NoSecurityProtocolInfo)
      {
        tooltip = Resources.ScannedModuleIsNotASecurityModuleTooltip;
      }
      else if (protocolState == ProtocolState.Secured)
      {
        tooltip = Resources.ScannedModuleSpecificSecurityProtocolIsSecuredTooltip;
      }
      else if (protocolState == ProtocolState.NotSecured)
      {
        tooltip = Resources.ScannedModuleSpecificSecurityProtocolIsNotSecuredTooltip;
      }
      else
      {
        tooltip = Resources.ScannedModuleSpecificSecurityProtocolNotSupportedTooltip;
      }

      return tooltip;
    }
  }
}
