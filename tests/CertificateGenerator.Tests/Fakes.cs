/*
 * Fake implementations of the presenters' view interfaces. Each one keeps whatever the presenter
 * sets in plain properties and raises the view's events when a test calls its Raise, Select, Enter
 * or Choose methods, so a test plays the user by calling those methods and then reads the
 * properties. The two list fakes take the test's action and run it as ShowView, so the action runs
 * while the presenter is inside its Show. FakeDesktop puts a shell script named xdg-open first on
 * PATH for the lifetime of the object, and the script appends each argument it receives to a file
 * that HandedOn reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;

namespace CertificateGenerator.Tests
{
    internal sealed class FakeSettingsView : ISettingsView
    {
        public IList<Tuple<NetworkInterface, string>> NetworkInterfaceDataSource { get; set; }
        public NetworkInterface SelectedNetworkInterface { get; set; }
        public Image ApplicationIcon { get; set; }
        /// <summary>
        /// Starts as true, so a presenter scans every interface unless a test clears this and picks
        /// SelectedNetworkInterface.
        /// </summary>
        public bool AllNetworkInterfacesSelected { get; set; } = true;
        public event EventHandler CloseViewRequested;
        public event EventHandler ViewCertificateSettingsRequested;

        public void RaiseViewCertificateSettingsRequested() => ViewCertificateSettingsRequested?.Invoke(this, EventArgs.Empty);
        public void RaiseCloseViewRequested() => CloseViewRequested?.Invoke(this, EventArgs.Empty);
    }

    internal sealed class FakeMainView : IMainView
    {
        public string WindowTitle { get; set; }
        public Icon WindowIcon { get; set; }
        public IList<ProjectedModule> ModuleListDataSource { get; set; }
        public IList<Tuple<ProjectedCertificate, string>> CACertificateDataSource { get; set; }
        public ProjectedCertificate SelectedCACertificate { get; set; }
        public ProjectedModule SelectedModule { get; set; }
        /// <summary>
        /// One fixed instance, so tests can cast it to FakeSettingsView and raise its events or
        /// change its selection.
        /// </summary>
        public ISettingsView SettingsView { get; } = new FakeSettingsView();
        public bool SettingsVisible { get; set; }
        public bool AssignCertificateEnabled { get; set; }
        /// <summary>
        /// Counts the calls to ToggleLoadingAppearance. An assignment that turns the loading look
        /// on and then off again leaves 2.
        /// </summary>
        public int LoadingToggles { get; private set; }

        public event EventHandler SelectedCACertificateChanged;
        public event EventHandler SelectedModuleChanged;
        public event EventHandler RefreshModules;
        public event EventHandler ToggleSettingsVisibilityRequested;
        public event EventHandler<IPEventArgs> OpenWebsiteRequested;
        public event EventHandler ManageCACertificatesRequested;
        public event EventHandler AssignCertificateRequested;

        public void ToggleLoadingAppearance() => LoadingToggles++;

        /// <summary>
        /// The module is set and announced before the CA certificate. While SelectedModuleChanged
        /// is handled, SelectedCACertificate still holds its old value.
        /// </summary>
        public void Select(ProjectedModule module, ProjectedCertificate caCertificate)
        {
            SelectedModule = module;
            SelectedModuleChanged?.Invoke(this, EventArgs.Empty);
            SelectedCACertificate = caCertificate;
            SelectedCACertificateChanged?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseRefreshModules() => RefreshModules?.Invoke(this, EventArgs.Empty);
        public void RaiseToggleSettingsVisibilityRequested() => ToggleSettingsVisibilityRequested?.Invoke(this, EventArgs.Empty);
        public void RaiseOpenWebsiteRequested(System.Net.IPAddress address) => OpenWebsiteRequested?.Invoke(this, new IPEventArgs(address));
        public void RaiseManageCACertificatesRequested() => ManageCACertificatesRequested?.Invoke(this, EventArgs.Empty);
        public void RaiseAssignCertificateRequested() => AssignCertificateRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A CA certificate list whose ShowView runs what the test does while the list is shown.</summary>
    internal sealed class FakeCACertificateListView : ICACertificateListView
    {
        private readonly Action<FakeCACertificateListView> whileShown;

        public FakeCACertificateListView(Action<FakeCACertificateListView> whileShown) => this.whileShown = whileShown;

        public IList<ProjectedCertificate> CACertificateListDataSource { get; set; }
        public Certificate SelectedCACertificate { get; private set; }
        public string CACertificateInformationText { get; set; }
        public bool ShowInFolderEnabled { get; set; }
        public bool ShowAssociatedCertificatesEnabled { get; set; }

        public event EventHandler NewCACertificateRequested;
        public event EventHandler SelectedCACertificateChanged;
        public event EventHandler ShowInFolderRequested;
        public event EventHandler ShowAssociatedCertificatesRequested;

        /// <summary>
        /// Runs synchronously, so the presenter's Show blocks until the test's action returns. The
        /// action itself must wait for any asynchronous work it needs to observe.
        /// </summary>
        public void ShowView() => whileShown(this);

        /// <summary>
        /// Sets the selection before raising the event, so handlers read the new certificate.
        /// </summary>
        public void Select(Certificate certificate)
        {
            SelectedCACertificate = certificate;
            SelectedCACertificateChanged?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseNewCACertificateRequested() => NewCACertificateRequested?.Invoke(this, EventArgs.Empty);
        public void RaiseShowInFolderRequested() => ShowInFolderRequested?.Invoke(this, EventArgs.Empty);
        public void RaiseShowAssociatedCertificatesRequested() => ShowAssociatedCertificatesRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A certificate list whose ShowView runs what the test does while the list is shown.</summary>
    internal sealed class FakeCertificateListView : ICertificateListView
    {
        private readonly Action<FakeCertificateListView> whileShown;

        /// <summary>
        /// Same pattern as the CA list fake: the action runs as ShowView and gets this view to
        /// drive.
        /// </summary>
        public FakeCertificateListView(Action<FakeCertificateListView> whileShown) => this.whileShown = whileShown;

        public string ViewTitle { get; set; }
        public IList<ProjectedCertificate> CertificateListDataSource { get; set; }
        public Certificate CertificateListSelectedItem { get; private set; }
        public string CertificateInformationText { get; set; }
        public bool ShowInFolderEnabled { get; set; }

        public event EventHandler NewStandaloneCertificateRequested;
        public event EventHandler SelectedCertificateChanged;
        public event EventHandler ShowInFolderRequested;

        public void ShowView() => whileShown(this);

        /// <summary>
        /// Sets the selection before raising the event, so handlers read the new certificate.
        /// </summary>
        public void Select(Certificate certificate)
        {
            CertificateListSelectedItem = certificate;
            SelectedCertificateChanged?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseNewStandaloneCertificateRequested() => NewStandaloneCertificateRequested?.Invoke(this, EventArgs.Empty);
        public void RaiseShowInFolderRequested() => ShowInFolderRequested?.Invoke(this, EventArgs.Empty);
    }

    internal sealed class FakeAlternativeNameView : IAlternativeNameView
    {
        /// <summary>
        /// Starts empty rather than null, so code that checks the text's length or content works
        /// before anything is entered.
        /// </summary>
        public string AlternativeNameText { get; set; } = string.Empty;
        public IEnumerable<(string Name, AlternativeNameType AlternativeNameType)> AlternativeNameTypeDataSource { get; set; }
        public AlternativeNameType SelectedAlternativeNameType { get; set; }
        public bool IsShowingError { get; private set; }
        public event EventHandler RemoveAlternativeNameRequested;
        public event EventHandler AlternativeNameChanged;

        /// <summary>
        /// Sets the type before the text, then raises one AlternativeNameChanged event, so a
        /// handler sees both values together.
        /// </summary>
        public void Enter(AlternativeNameType type, string text)
        {
            SelectedAlternativeNameType = type;
            AlternativeNameText = text;
            AlternativeNameChanged?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseRemoveAlternativeNameRequested() => RemoveAlternativeNameRequested?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// Keeps only whether an error is shown; the message is dropped.
        /// </summary>
        public void SetError(string errorMessage) => IsShowingError = true;
        public void ClearError() => IsShowingError = false;
    }

    internal sealed class FakeCertificateParametersView : ICertificateParametersView
    {
        public IList<Tuple<KeyAlgorithm, string>> KeyAlgorithmDataSource { get; set; }
        public KeyAlgorithm KeyAlgorithmSelectedItem { get; set; }
        public IList<Tuple<KeySize, int>> KeySizeDataSource { get; set; }
        public KeySize KeySizeSelectedItem { get; set; }
        public bool KeySizeVisible { get; set; }
        public IList<Tuple<KeyCurve, string>> KeyCurveDataSource { get; set; }
        public KeyCurve KeyCurveSelectedItem { get; set; }
        public bool KeyCurveVisible { get; set; }
        public IList<Tuple<SignatureAlgorithm, string>> SignatureAlgorithmDataSource { get; set; }
        public SignatureAlgorithm SignatureAlgorithmSelectedItem { get; set; }
        public int ValidDaysValue { get; set; }
        public int CrlValidDaysValue { get; set; }
        public string CountryNameText { get; set; }
        public string StateProvinceText { get; set; }
        public string LocalityText { get; set; }
        public string OrganizationNameText { get; set; }
        public string OrganizationalUnitText { get; set; }
        public string EmailText { get; set; }
        public string CommonNameText { get; set; }
        public Color CommonNameTextBackColor { get; set; }
        public IBindingList AlternativeNameDataSource { get; set; }
        public bool CanAddAlternativeName { get; set; }
        public bool CrlDaysVisible { get; set; }
        public bool ProtocolsColumnVisible { get; set; }
        public bool AlgorithmColumnVisible { get; set; }
        public bool OrganizationColumnVisible { get; set; }
        public bool IdentityColumnVisible { get; set; }
        public bool AlternativeNameColumnVisible { get; set; }
        public bool AssignHttpsEnabled { get; set; }
        public bool AssignMqttEnabled { get; set; }
        public bool AssignOpcUaEnabled { get; set; }
        public bool AssignHttpsIsSelected { get; set; }
        public bool AssignMqttIsSelected { get; set; }
        public bool AssignOpcUaIsSelected { get; set; }
        /// <summary>
        /// Hold the last message set through the SetError methods. The Clear methods set them back
        /// to null, so null means no error is shown.
        /// </summary>
        public string CommonNameError { get; private set; }
        public string ProtocolsError { get; private set; }

        public event EventHandler KeyAlgorithmChanged;
        public event EventHandler CommonNameChanged;
        public event EventHandler AddAlternativeNameRequested;
        public event EventHandler<ProtocolsToAssignEventArgs> ProtocolsToAssignChanged;

        public void SetErrorForProtocolsToAssign(string errorMessage) => ProtocolsError = errorMessage;
        public void ClearErrorForProtocolsToAssign() => ProtocolsError = null;
        public void SetErrorForCommonName(string errorMessage) => CommonNameError = errorMessage;
        public void ClearErrorForCommonName() => CommonNameError = null;

        /// <summary>
        /// Sets the property first so that the KeyAlgorithmChanged handler reads the new algorithm.
        /// </summary>
        public void ChooseKeyAlgorithm(KeyAlgorithm algorithm)
        {
            KeyAlgorithmSelectedItem = algorithm;
            KeyAlgorithmChanged?.Invoke(this, EventArgs.Empty);
        }

        public void EnterCommonName(string commonName)
        {
            CommonNameText = commonName;
            CommonNameChanged?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseAddAlternativeNameRequested() => AddAlternativeNameRequested?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// Only raises the event with the chosen flags; the Assign…IsSelected properties are left
        /// unchanged.
        /// </summary>
        public void ChooseProtocols(ProtocolTypes protocols) => ProtocolsToAssignChanged?.Invoke(this, new ProtocolsToAssignEventArgs(protocols));
    }

    /// <summary>Stands in for xdg-open while a test runs: it writes what it is handed to a file.</summary>
    internal sealed class FakeDesktop : IDisposable
    {
        /// <summary>
        /// A new folder per instance, so parallel or repeated fakes do not share a script or a
        /// record file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read during field initialization, before the constructor body puts the script folder on
        /// PATH, so Dispose can restore the value that was there before.
        /// </summary>
        private readonly string previousPath = Environment.GetEnvironmentVariable("PATH");
        private readonly string handedOn;

        public FakeDesktop()
        {
            Directory.CreateDirectory(folder);
            handedOn = Path.Combine(folder, "handed-on.txt");
            var script = Path.Combine(folder, "xdg-open");
            // The script appends its first argument as one line, so each hand-off adds a line and
            // HandedOn lists them in call order.
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> \"" + handedOn + "\"\n");
            // The script must be executable before PATH points at it. WaitForExit makes sure chmod
            // has finished before any lookup of xdg-open can happen.
            System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            // ':' is the Unix PATH separator. Putting the folder first makes this xdg-open win
            // over any installed one for processes started afterwards.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + previousPath);
        }

        /// <summary>
        /// Empty until the script has run once, because the record file is created only by its
        /// first append.
        /// </summary>
        public string[] HandedOn => File.Exists(handedOn) ? File.ReadAllLines(handedOn) : new string[0];

        public void Dispose()
        {
            // Only PATH is restored; the folder and its record file stay where they are.
            Environment.SetEnvironmentVariable("PATH", previousPath);
        }
    }
}
