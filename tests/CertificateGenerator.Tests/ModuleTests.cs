/*
 * Runs MainPresenter against FakeMainView or the real MainWindow, with modules that
 * TestData.StartModules starts on loopback addresses and that the presenter finds by scanning. The
 * presenter fills the view's lists asynchronously, so each test polls with Ui.WaitUntil through
 * Listed and ListedCA before it selects, raises events or asserts. Dialogs that open during an
 * assignment are answered by the callback given to Ui, and their captions and texts are checked in
 * order through ui.Dialogs. The later tests call ModuleCommunication directly to check the reason
 * and message of each failure: wrong credentials, certificates the module refuses, a module that
 * does not answer, and answers from ScriptedModule that cannot be read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using CertificateGenerator.Properties;
using Xunit;

namespace CertificateGenerator.Tests
{
    public class ModuleTests : GeneratorTest
    {
        /// <summary>
        /// Returns null while the presenter has not yet set the data source, so it can be polled
        /// inside WaitUntil. ToList takes a copy before searching.
        /// </summary>
        private static ProjectedModule Listed(FakeMainView view, string description)
        {
            return view.ModuleListDataSource?.ToList().FirstOrDefault(item => item.Type == description);
        }

        private static ProjectedCertificate ListedCA(FakeMainView view, string subjectName)
        {
            // Looks the CA up by its display text (Item2) and returns the certificate (Item1), or
            // null while it is not listed yet.
            return view.CACertificateDataSource?.ToList().FirstOrDefault(item => item.Item2 == subjectName)?.Item1;
        }

        [Fact]
        public void StartListsTheCACertificatesAndEachModuleWithItsState()
        {
            TestData.Await(Certificate.GenerateCertificate(null, TestData.Arguments("Start CA")));
            using (TestData.StartModules(TestData.Gateway(), TestData.OpcUaModule(), TestData.PlainModule(), TestData.ModuleWithoutAddress()))
            using (new Ui())
            {
                var view = new FakeMainView();
                using (new MainPresenter(view, new BrandingData()))
                {
                    // Filtering on the "Test " prefix counts only the four modules started here,
                    // ignoring anything else the scan may find. The wait also needs the CA
                    // generated above to be listed.
                    Assert.True(Ui.WaitUntil(() => view.ModuleListDataSource.ToList().Count(item => item.Type.StartsWith("Test ")) == 4 && ListedCA(view, "Start CA") != null));

                    var gateway = Listed(view, "Test Gateway");
                    // One tuple comparison checks address, MAC and state together, and the failure
                    // message shows all three.
                    Assert.Equal(("127.0.1.2", "02-00-00-01-00-02", ModuleState.SecurityProtocolInfoAvailable), (gateway.IpAddress, gateway.MacId, gateway.State));
                    Assert.Equal(ProtocolTypes.Https | ProtocolTypes.Mqtt, gateway.SupportedProtocols);
                    Assert.Equal(ProtocolState.NotSecured, gateway.ProtocolStates[ProtocolTypes.Https]);
                    Assert.Equal(ProtocolState.Secured, gateway.ProtocolStates[ProtocolTypes.Mqtt]);
                    Assert.NotNull(gateway.SecurityImageHttps);
                    Assert.NotNull(gateway.SecurityImageMqtt);
                    // The gateway does not support OPC UA, so that column gets no image and the
                    // no-information text.
                    Assert.Equal((null, Resources.NoProtocolInfoSecurityText), (gateway.SecurityImageOpcUa, gateway.SecurityTextOpcUa));

                    var opcUa = Listed(view, "Test OPC UA Module");
                    Assert.Equal(ProtocolState.NotSecured, opcUa.ProtocolStates.Single(item => item.Key == ProtocolTypes.OpcUa).Value);
                    Assert.Equal(ModuleState.NoSecurityProtocolInfo, Listed(view, "Test Plain Module").State);
                    var withoutAddress = Listed(view, "Test Module Without Address");
                    Assert.Equal(("0.0.0.0", ModuleState.IPNotConfigured), (withoutAddress.IpAddress, withoutAddress.State));
                    Assert.Equal(Resources.NoProtocolInfoSecurityText, withoutAddress.SecurityTextHttps);

                    Assert.Equal(System.Reflection.Assembly.GetEntryAssembly().GetName().Name, view.WindowTitle);
                    Assert.NotNull(view.WindowIcon);
                    // Assigning needs both a module and a CA: with the CA unset it stays disabled,
                    // and setting the CA enables it.
                    view.Select(gateway, null);
                    Assert.False(view.AssignCertificateEnabled);
                    view.Select(gateway, ListedCA(view, "Start CA"));
                    Assert.True(view.AssignCertificateEnabled);
                }
            }
        }

        [Fact]
        public void RefreshScansTheChosenInterfacesAgain()
        {
            using (TestData.StartModules(TestData.Gateway()))
            using (new Ui())
            {
                var view = new FakeMainView();
                var settingsView = (FakeSettingsView)view.SettingsView;
                using (new MainPresenter(view, new BrandingData()))
                {
                    Assert.True(Ui.WaitUntil(() => Listed(view, "Test Gateway") != null));
                    var listedBefore = Listed(view, "Test Gateway");
                    // Clearing this makes the presenter scan only SelectedNetworkInterface on the
                    // next refresh.
                    settingsView.AllNetworkInterfacesSelected = false;
                    var other = settingsView.NetworkInterfaceDataSource.Select(item => item.Item1).FirstOrDefault(item => item.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                    // A machine may have only the loopback interface, in which case this half of
                    // the test is skipped.
                    if (other != null)
                    {
                        settingsView.SelectedNetworkInterface = other;
                        view.RaiseRefreshModules();
                        // The modules listen on loopback only, so scanning another interface must
                        // leave the list empty. WaitUntil returns false when the 1500 ms pass
                        // without the condition coming true.
                        Assert.False(Ui.WaitUntil(() => view.ModuleListDataSource.ToList().Any(), 1500));
                    }

                    settingsView.SelectedNetworkInterface = settingsView.NetworkInterfaceDataSource.Select(item => item.Item1).First(item => item.NetworkInterfaceType == NetworkInterfaceType.Loopback);
                    view.RaiseRefreshModules();
                    // A different entry from the one found before shows that the rescan built the
                    // list anew rather than leaving the old entry in place.
                    Assert.True(Ui.WaitUntil(() => Listed(view, "Test Gateway") is ProjectedModule listed && listed != listedBefore));
                }
            }
        }

        [Fact]
        public void TheMainWindowShowsTheSettingsPanelAndLetsOnlyModulesWithSecurityInformationBeSelected()
        {
            using (TestData.StartModules(TestData.Gateway(), TestData.PlainModule()))
            using (new Ui())
            using (var window = new MainWindow())
            {
                window.Show();
                using (new MainPresenter(window, new BrandingData()))
                {
                    var grid = Ui.Find<DataGridView>(window, "moduleDataGridView");
                    Assert.True(Ui.WaitUntil(() => grid.Rows.Cast<DataGridViewRow>().Count(row => (row.DataBoundItem as ProjectedModule)?.Type.StartsWith("Test ") == true) == 2));

                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        var module = (ProjectedModule)row.DataBoundItem;
                        // Setting CurrentCell selects the row through the grid's own events.
                        grid.CurrentCell = row.Cells[0];
                        // Only a module whose security protocol information is available becomes
                        // the selected module; any other row leaves the selection null and is
                        // read-only.
                        Assert.Equal(module.State == ModuleState.SecurityProtocolInfoAvailable ? module : null, window.SelectedModule);
                        Assert.Equal(module.State != ModuleState.SecurityProtocolInfoAvailable, row.ReadOnly);
                    }

                    Assert.False(window.SettingsVisible);
                    ((ToolStripMenuItem)Ui.Field(window, "settingsToolStripMenuItem")).PerformClick();
                    Assert.True(window.SettingsVisible);
                    // Lets pending window messages run before the close button is clicked.
                    Application.DoEvents();
                    Ui.Click(window, "closeButton");
                    Assert.False(window.SettingsVisible);
                    // Picking an interface in the real settings view must read back as the same
                    // object.
                    var lastInterface = window.SettingsView.NetworkInterfaceDataSource.Last().Item1;
                    window.SettingsView.SelectedNetworkInterface = lastInterface;
                    Assert.Same(lastInterface, window.SettingsView.SelectedNetworkInterface);

                    var entryName = System.Reflection.Assembly.GetEntryAssembly().GetName();
                    Assert.Equal(entryName.Name, Ui.Find<Label>(window, "applicationNameLabel").Text);
                    Assert.Contains(entryName.Version.ToString(), Ui.Find<Label>(window, "versionLabel").Text);
                    Assert.NotNull(Ui.Find<PictureBox>(window, "iconPictureBox").Image);
                }
            }
        }

        [Fact]
        public void CertificateSettingsAreEditedAndKept()
        {
            // The callback switches the settings dialog to an elliptic curve key on secp521r1 with
            // country SE and confirms with OK. It returns false for any other form.
            using (new Ui(form =>
            {
                if (!(form is CertificateSettingsView settings))
                {
                    return false;
                }
                settings.CertificateParametersView.KeyAlgorithmSelectedItem = KeyAlgorithm.EllipticCurve;
                settings.CertificateParametersView.KeyCurveSelectedItem = KeyCurve.Secp521r1;
                settings.CertificateParametersView.CountryNameText = "SE";
                Ui.Click(settings, "okButton");
                return true;
            }))
            {
                var view = new FakeMainView();
                using (new MainPresenter(view, new BrandingData()))
                {
                    ((FakeSettingsView)view.SettingsView).RaiseViewCertificateSettingsRequested();
                }
            }

            // Reload drops the in-memory values and reads the stored ones again, so the assertion
            // shows that the settings were saved and not only held in memory.
            Settings.Default.Reload();
            var kept = CertificateArgs.GetDefaultSettingsCertificateArgs();
            Assert.Equal((KeyAlgorithm.EllipticCurve, KeyCurve.Secp521r1, "SE"), (kept.KeyAlgorithm, kept.KeyCurve, kept.CountryName));
        }

        [Fact]
        public void TheWebIconOpensTheModulesPage()
        {
            using (var desktop = new FakeDesktop())
            using (new Ui())
            {
                var view = new FakeMainView();
                using (new MainPresenter(view, new BrandingData()))
                {
                    // The presenter turns the address into a web address and hands it to the
                    // desktop, where FakeDesktop records it.
                    view.RaiseOpenWebsiteRequested(IPAddress.Parse("127.0.1.2"));
                    Assert.True(Ui.WaitUntil(() => desktop.HandedOn.Any()));
                }
                // Checked after the presenter is disposed, which also shows that exactly one
                // hand-off happened.
                Assert.Equal(new[] { "http://127.0.1.2/" }, desktop.HandedOn);
            }
        }

        [Fact]
        public void ACertificateIsAssignedToAModuleWhoseFirstAccountIsCreated()
        {
            TestData.Await(Certificate.GenerateCertificate(null, TestData.Arguments("Assigning CA")));
            using (var modules = TestData.StartModules(TestData.Gateway()))
            using (var ui = new Ui(form =>
            {
                // The gateway has no account yet, so assigning goes through Configure Certificate,
                // accepted with its defaults, and then Create Account. Every other form is left to
                // the presenter.
                switch (form)
                {
                    case ConfigureCertificateView configure:
                        Ui.Click(configure, "continueButton");
                        return true;
                    case CreateAccountView account:
                        account.Username = "operator";
                        account.Password = "secret";
                        account.RepeatPassword = "secret";
                        Ui.Click(account, "continueButton");
                        return true;
                }
                return false;
            }))
            {
                var view = new FakeMainView();
                using (new MainPresenter(view, new BrandingData()))
                {
                    Assert.True(Ui.WaitUntil(() => Listed(view, "Test Gateway") != null && ListedCA(view, "Assigning CA") != null));
                    view.Select(Listed(view, "Test Gateway"), ListedCA(view, "Assigning CA"));

                    view.RaiseAssignCertificateRequested();

                    // Waits until HTTPS reads as secured; TryGetValue keeps the poll from failing
                    // before the entry exists.
                    Assert.True(Ui.WaitUntil(() => Listed(view, "Test Gateway")?.ProtocolStates.TryGetValue(ProtocolTypes.Https, out var state) == true && state == ProtocolState.Secured));
                    // MQTT was already secured on the gateway and stays that way.
                    Assert.Equal(ProtocolState.Secured, Listed(view, "Test Gateway").ProtocolStates[ProtocolTypes.Mqtt]);
                    Assert.Equal(new[] { "Configure Certificate", "Create Account", Resources.CertificateAssignmentSucceededCaption }, ui.Dialogs.Select(item => item.Caption));
                    Assert.Equal("The certificate has been installed and assigned on Test Gateway at 127.0.1.2.", ui.Dialogs.Last().Text);
                    // The loading look is switched on when the assignment starts and off again
                    // when it ends.
                    Assert.Equal(2, view.LoadingToggles);

                    // Stops the modules, so the second assignment reaches no module.
                    modules.Dispose();
                    view.RaiseAssignCertificateRequested();
                    // Two more dialogs appear after the first three. The last pairs the
                    // upload-and-assign failure with the first-account status message that wraps
                    // the not-responding text.
                    Assert.True(Ui.WaitUntil(() => ui.Dialogs.Count == 5));
                    Assert.Equal((Resources.UploadAndAssignCertificateFailedMessage, string.Format(Resources.ReadStatusForFirstAccountFailedMessage, Resources.ModuleNotRespondingMessage)), ui.Dialogs.Last());
                }
            }
        }

        [Fact]
        public void AWrongPasswordIsAskedForAgain()
        {
            TestData.Await(Certificate.GenerateCertificate(null, TestData.Arguments("Log-in CA")));
            // One wrong password, then the right one. Dequeue throws if the Authentication dialog
            // is asked for a third time.
            var passwords = new Queue<string>(new[] { "wrong", "right" });
            using (TestData.StartModules(TestData.OpcUaModule()))
            using (var ui = new Ui(form =>
            {
                switch (form)
                {
                    case ConfigureCertificateView configure:
                        // The OPC UA module already has an account, so the flow asks for
                        // Authentication instead of Create Account. OPC UA is chosen as the
                        // protocol to secure.
                        configure.CertificateParametersView.AssignOpcUaIsSelected = true;
                        Ui.Click(configure, "continueButton");
                        return true;
                    case AuthenticateView authenticate:
                        authenticate.Username = "admin";
                        authenticate.Password = passwords.Dequeue();
                        Ui.Click(authenticate, "continueButton");
                        return true;
                }
                return false;
            }))
            {
                var view = new FakeMainView();
                using (new MainPresenter(view, new BrandingData()))
                {
                    Assert.True(Ui.WaitUntil(() => Listed(view, "Test OPC UA Module") != null && ListedCA(view, "Log-in CA") != null));
                    view.Select(Listed(view, "Test OPC UA Module"), ListedCA(view, "Log-in CA"));

                    view.RaiseAssignCertificateRequested();

                    Assert.True(Ui.WaitUntil(() => Listed(view, "Test OPC UA Module")?.ProtocolStates.TryGetValue(ProtocolTypes.OpcUa, out var state) == true && state == ProtocolState.Secured));
                    // The wrong password brings back a second Authentication dialog before the
                    // assignment succeeds.
                    Assert.Equal(new[] { "Configure Certificate", "Authentication", "Authentication", Resources.CertificateAssignmentSucceededCaption }, ui.Dialogs.Select(item => item.Caption));
                }
            }
        }

        [Fact]
        public void ModulesRefuseWrongCredentialsAndCertificates()
        {
            var ca = TestData.Await(Certificate.GenerateCertificate(null, TestData.Arguments("Refusal CA")));
            // Issued for the OPC UA module's address, which Connect uses below.
            var issued = TestData.Await(Certificate.GenerateCertificate(ca, TestData.Arguments("127.0.1.3")));
            var bogusFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "bogus");
            Directory.CreateDirectory(bogusFolder);
            File.WriteAllText(Path.Combine(bogusFolder, "certificate.crt"), "not a certificate");
            File.WriteAllText(Path.Combine(bogusFolder, "certificate.key"), "not a key");
            // GetCertificates on the parent folder finds the bogus subfolder as a certificate
            // without checking its contents, so its garbage files reach the module.
            var bogus = Certificate.GetCertificates(Path.GetDirectoryName(bogusFolder), false).Single();

            using (TestData.StartModules(TestData.OpcUaModule()))
            {
                var connected = TestData.Await(ModuleCommunication.Connect(IPAddress.Parse("127.0.1.3")));
                // The OPC UA module already has an account, so Login is the next step.
                Assert.True(connected.AtLeastOneAccountExist);
                var wrong = Assert.Throws<ModuleCommunicationException>(() => TestData.Await(connected.Login("admin", "wrong")));
                Assert.Equal(ReasonForFailure.CredentialsCouldNotBeVerified, wrong.ReasonForFailure);

                using (var loggedIn = TestData.Await(connected.Login("admin", "right")))
                {
                    // A certificate that does not parse is refused at install. The module's error
                    // code and text are kept in the inner exception.
                    var refused = Assert.Throws<ModuleCommunicationException>(() => TestData.Await(loggedIn.InstallAndUseCertificate(bogus, ProtocolTypes.OpcUa)));
                    Assert.Equal(ReasonForFailure.CertificateInstallationFailed, refused.ReasonForFailure);
                    Assert.Equal(Resources.OperationByUserNotAllowedMessage, refused.Message);
                    Assert.Equal("The module refused the certificate (error 3: The certificate does not parse.).", refused.InnerException.Message);

                    // A valid certificate is installed, but assigning it for HTTPS is refused,
                    // which is reported as FaultyCertificate.
                    var notAssigned = Assert.Throws<ModuleCommunicationException>(() => TestData.Await(loggedIn.InstallAndUseCertificate(issued, ProtocolTypes.Https)));
                    Assert.Equal(ReasonForFailure.FaultyCertificate, notAssigned.ReasonForFailure);
                    Assert.StartsWith("The module refused to assign the certificate (error 5", notAssigned.Message);
                }
            }
        }

        [Fact]
        public void AModuleThatDoesNotAnswerIsReported()
        {
            // Nothing answers at this address, so Connect fails with NoResponse.
            var silent = Assert.Throws<ModuleCommunicationException>(() => TestData.Await(ModuleCommunication.Connect(IPAddress.Parse("127.0.1.99"))));

            Assert.Equal(ReasonForFailure.NoResponse, silent.ReasonForFailure);
            Assert.Contains(Resources.ModuleNotRespondingMessage, silent.Message);
        }

        [Fact]
        public void UnreadableAnswersAreReported()
        {
            // Answers by request path. The test rewrites entries of this same dictionary between
            // calls to change what later requests get.
            var answers = new Dictionary<string, string>
            {
                ["/api/security/firstaccount/status"] = "{\"account\":{\"configured\":true}}",
                ["/api/security/sessions/login"] = "<html>Welcome</html>",
            };
            using (new ScriptedModule("127.0.1.9", answers))
            {
                var connected = TestData.Await(ModuleCommunication.Connect(IPAddress.Parse("127.0.1.9")));
                var login = Assert.Throws<ModuleCommunicationException>(() => TestData.Await(connected.Login("admin", "admin")));
                // An HTML page where JSON is expected makes the login fail with reason Other.
                Assert.Equal((ReasonForFailure.Other, Resources.AuthenticationFailedErrorMessage), (login.ReasonForFailure, login.Message));

                // An empty login answer is accepted, since the Login below succeeds.
                answers["/api/security/sessions/login"] = string.Empty;
                // The install answer carries an unreadable Result; only its Error number reaches
                // the inner exception's message.
                answers["/api/certificates/install"] = "{\"Result\":\"unreadable\",\"Error\":7}";
                answers["/api/certificates/assignments"] = "not JSON";
                var ca = TestData.Await(Certificate.GenerateCertificate(null, TestData.Arguments("Unreadable CA")));
                var issued = TestData.Await(Certificate.GenerateCertificate(ca, TestData.Arguments("127.0.1.9")));
                using (var loggedIn = TestData.Await(connected.Login("admin", "admin")))
                {
                    var install = Assert.Throws<ModuleCommunicationException>(() => TestData.Await(loggedIn.InstallAndUseCertificate(issued, ProtocolTypes.Https)));
                    Assert.Equal(ReasonForFailure.CertificateAssignFailed, install.ReasonForFailure);
                    Assert.Equal("The module refused the certificate (error 7).", install.InnerException.Message);

                    // Install now succeeds, so the failure moves on to the assignments answer,
                    // which is not JSON and gives the read-status error.
                    answers["/api/certificates/install"] = "{\"Result\":0}";
                    var read = Assert.Throws<ModuleCommunicationException>(() => TestData.Await(loggedIn.InstallAndUseCertificate(issued, ProtocolTypes.Https)));
                    Assert.Equal((ReasonForFailure.Other, Resources.ReadStatusForDevCertsErrorMessage), (read.ReasonForFailure, read.Message));
                }
            }
        }
    }
}
