/*
 * Connects a main window to a network module scanner and to a list of CA certificates loaded from
 * the user's local data folder, and lets the user install a certificate on a chosen module. The
 * constructor subscribes to the view's events, sets the Accept header on the shared HttpClient,
 * builds the settings presenter, and then starts both the certificate load and the module scan.
 * Each detected module is queried over HTTP for protocol information and then added to the bound
 * list on the UI thread. Assigning a certificate connects to the module and repeats the credential
 * prompt until login succeeds or the user cancels. It then generates a certificate from the
 * selected CA certificate, installs it on the module and rescans.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using CertificateGenerator.Properties;
using TORRELIO.Common;
using TORRELIO.Common.WinForms;
using Torrelio.Net.Hicp;
using Torrelio.Net.Module;
using Newtonsoft.Json;

namespace CertificateGenerator
{
    public class MainPresenter : IDisposable
    {
        /// <summary>
        /// Bound to the view's module grid. Entries are unique by MacId, which is checked under
        /// moduleListLock when a module is added.
        /// </summary>
        private readonly SortableBindingList<ProjectedModule> projectedModules = new SortableBindingList<ProjectedModule>();
        /// <summary>
        /// Bound to the view's CA list, with each tuple pairing a projection with its subject name.
        /// The startup load adds entries newest first, and a certificate chosen through the manage
        /// dialog is inserted at index 0.
        /// </summary>
        private readonly SortableBindingList<Tuple<ProjectedCertificate, string>> projectedCACertificates = new SortableBindingList<Tuple<ProjectedCertificate, string>>();
        private readonly IMainView mainView;
        private readonly IWin32Window mainViewAsWindow;
        private bool disposedValue;
        private readonly HicpScanner scanner = new HicpScanner();
        /// <summary>
        /// Raw scanner results, cleared together with projectedModules at the start of every scan.
        /// </summary>
        private readonly List<ShicpModule> detectedModules = new List<ShicpModule>();
        /// <summary>
        /// Static, so every presenter instance shares one client, and each constructor call resets
        /// its Accept header.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        private readonly SettingsPresenter settingsPresenter;
        private readonly object listLock = new object();
        private readonly object moduleListLock = new object();

        public MainPresenter(IMainView mainWindow, IBrandingData brandingData)
        {
            this.mainView = mainWindow;
            this.mainViewAsWindow = mainView as IWin32Window;
            mainView.WindowTitle = Assembly.GetEntryAssembly().GetName().Name;
            mainView.WindowIcon = brandingData.ApplicationIcon;
            mainView.ModuleListDataSource = this.projectedModules;
            mainView.CACertificateDataSource = this.projectedCACertificates;
            mainView.ToggleSettingsVisibilityRequested += OnToggleSettingsVisibilityRequested;
            mainView.RefreshModules += OnRefreshModules;
            mainView.OpenWebsiteRequested += OnOpenWebsiteRequested;
            mainView.ManageCACertificatesRequested += OnManageCACertificatesRequested;
            mainView.AssignCertificateRequested += OnAssignCertificateRequested;
            mainView.SelectedCACertificateChanged += OnSelectedCACertificateChanged;
            mainView.SelectedModuleChanged += OnSelectedModuleChanged;

            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(Resources.JsonMediaType));

            ServicePointManager.ServerCertificateValidationCallback += OnServerCertificateValidationCallback;
            scanner.ModuleDetected += OnModuleDetected;

            // Must exist before ScanModules below, which reads its SelectedNetworkInterfaces.
            settingsPresenter = new SettingsPresenter(mainView.SettingsView, scanner.GetNetworkInterfaces(), brandingData);

            // The certificate projections finish on a worker task, so the constructor returns
            // before the CA list is filled.
            ScanProjectedCACertificates();
            ScanModules();
        }

        /// <summary>
        /// Clears both module lists and starts a scan. Results arrive later, one at a time, through
        /// OnModuleDetected. A non-Ok scan result is turned into an IOException so that the same
        /// catch shows it to the user. The error is not rethrown.
        /// </summary>
        private void ScanModules()
        {
            detectedModules.Clear();
            projectedModules.Clear();
            
            try
            {
                var result = scanner.StartScan(settingsPresenter.SelectedNetworkInterfaces.ToList());
                if (result != HicpResult.Ok)
                    throw new System.IO.IOException(string.Format(Resources.ScanningErrorMessage, result));
            }
            catch (Exception exc)
            {
                exc.BasicDisplayToUser(mainViewAsWindow, exc.Message);
            }
        }

        private static async Task<Protocol> GetSupportedProtocolsAndTheirInformation(IPAddress ipAddress)
        {
            if(ipAddress == null)
                throw new ArgumentNullException(nameof(ipAddress));

            HttpResponseMessage response = await client.GetAsync(string.Format(Settings.Default.ProtocolInfoRequestUri, ipAddress));

            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException(Resources.GetProtocolErrorMessage);

            return JsonConvert.DeserializeObject<Protocol>(await response.Content.ReadAsStringAsync());
        }

        private async void AddDetectedModuleToList(ShicpModule detectedModule)
        {
            detectedModules.Add(detectedModule);
            // BitConverter.ToString renders the MAC as hyphen-separated hex, so bytes 00 1A 2B
            // become "00-1A-2B". This string is the key used for duplicate detection.
            var projectedModule = new ProjectedModule
            {
                Type = detectedModule.Description,
                IpAddress = detectedModule.IpAddress.ToString(),
                MacId = BitConverter.ToString(detectedModule.MacId.GetAddressBytes())
            };

            ModuleState state;
            if (detectedModule.IpAddress.Equals(IPAddress.Any))
            {
                state = ModuleState.IPNotConfigured;
            }
            else
            {
                try
                {
                    projectedModule.SetInformationAboutProtocols(await GetSupportedProtocolsAndTheirInformation(detectedModule.IpAddress));
                    state = ModuleState.SecurityProtocolInfoAvailable;
                }
                catch(Exception)
                {
                    state = ModuleState.NoSecurityProtocolInfo;
                }
            }

            // Sets the icons and texts before the row is added, so the row never appears
            // half-filled.
            UpdateStateAndProtocolInfoForModule(projectedModule, state);

            // If the scanner reports the same MAC more than once, only the first arrival is kept.
            Action action = () => { lock (moduleListLock) { if (!projectedModules.Any(item => item.MacId.Equals(projectedModule.MacId))) projectedModules.Add(projectedModule); } };

            // The awaited HTTP call and the detection event may complete off the UI thread.
            // Because the list is bound to a control, the add is marshalled with BeginInvoke when
            // needed.
            if (mainView is Control control && control.InvokeRequired)
                control.BeginInvoke(action);
            else
                action();

        }

        private void OnModuleDetected(object sender, ModuleDetectedEventArgs<IModule> e)
        {
            // Only ShicpModule detections are handled; other IModule types are ignored.
            if (e.DetectedModule is ShicpModule detectedModule)
                AddDetectedModuleToList(detectedModule);
        }

        private bool OnServerCertificateValidationCallback(object sender, X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }

        /// <summary>
        /// Settings are saved on every call, but the scanner is disposed only once, and only when
        /// disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Settings.Default.Save();
            if (!disposedValue)
            {
                if (disposing)
                {
                    scanner.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }

        /// <summary>
        /// The Select is lazy, so the projection tasks start only when ToArray runs inside
        /// Task.Run. From then on only that array is used, which keeps each GetProjection call from
        /// running twice. The second argument to GetCertificates is passed through unchanged.
        /// </summary>
        private void ScanProjectedCACertificates()
        {
            IEnumerable<Certificate> certificates = Certificate.GetCertificates(Directory.GetParent(Application.LocalUserAppDataPath).FullName, true);
            IEnumerable<Task<ProjectedCertificate>> certificateProjectingTasks = certificates.Select(async item =>
            {
                try
                {
                    return await GetProjection(item);
                }
                catch (Exception exc)
                {
                    // Records the failing file's path in the exception's Data under a resource
                    // key, so the grouped error message can list paths. The exception is then
                    // rethrown so the task faults.
                    exc.Data.Add(Resources.ExceptionDataKey, string.Format(Resources.ExceptionPathErrorMessage, item.CertificatePath));
                    throw;
                }
            });

            Task.Run(() =>
            {
                var certificateProjectingTasksArray = certificateProjectingTasks.ToArray();
                try
                {
                    // WaitAll throws only after every task has finished, so the successful
                    // projections below are still complete even when some tasks fault.
                    Task.WaitAll(certificateProjectingTasksArray);
                }
                catch (AggregateException exc)
                {
                    // Reports one message per exception type, listing at most 10 paths. For
                    // example, 13 FormatExceptions give 10 path lines plus an extra line built
                    // from the count 3.
                    foreach(var exceptionGroup in exc.InnerExceptions.GroupBy(item => item.GetType()))
                    {
                        int count = exceptionGroup.Count() - 10;
                        string errorMessage = string.Join(Environment.NewLine, exceptionGroup.Select(item => item.Data[Resources.ExceptionDataKey]).Take(10));
                        if(count > 0)
                            errorMessage += Environment.NewLine + string.Format(Resources.ExtraExceptionMessage, count);
                        Action displayAction = () => exc.BasicDisplayToUser(mainViewAsWindow, errorMessage);

                        if (mainView is Control displayControl && displayControl.InvokeRequired)
                            displayControl.BeginInvoke(displayAction);
                        else
                            displayAction();
                    }
                }
                // Faulted tasks are skipped, and Result does not block because every task has
                // already completed. The ordering is lazy and is evaluated inside the action on
                // the UI thread.
                var sortedCertificates = 
                    certificateProjectingTasksArray.Where(item => !item.IsFaulted).Select(item => item.Result).OrderByDescending(item => item.CreationDate);
                Action action = () => 
                {
                    lock (listLock)
                    {
                        foreach (var item in sortedCertificates)
                            projectedCACertificates.Add(Tuple.Create(item, item.SubjectName));
                    }
                    
                };

                if (mainView is Control control && control.InvokeRequired)
                    control.BeginInvoke(action);
                else
                    action();
            });
        }

        /// <summary>
        /// Reads the certificate's text info and extracts a subject name and a creation date. It
        /// throws FormatException when the subject is empty or the date is missing, so the task
        /// faults and the certificate is reported instead of listed. ExpirationDate is left unset.
        /// </summary>
        private static async Task<ProjectedCertificate> GetProjection(Certificate caCertificate)
        {
            var caCertificateInfo = await caCertificate.GetInfo();
            var subjectName = GetSubjectName(caCertificateInfo);
            var creationDate = GetCreationDate(caCertificateInfo);
            if (string.IsNullOrEmpty(subjectName) || !creationDate.HasValue)
                throw new FormatException(Resources.ParsingInformationFailedMessage);
 
            return new ProjectedCertificate
            {
                SubjectName = subjectName,
                CreationDate = creationDate,
                ConnectedCertificate = caCertificate
            };
        }

        /// <summary>
        /// The first matching field wins: common name, then organizational unit, then organization.
        /// If none match, a fixed resource name is returned.
        /// </summary>
        private static string GetSubjectName(string caCertificateInfo)
        {
            string subjectName;
            var commonName = Regex.Match(caCertificateInfo, Resources.CommonNameMatchExpression);
            var organizationalUnit = Regex.Match(caCertificateInfo, Resources.OrganizationalUnitMatchExpression);
            var organization = Regex.Match(caCertificateInfo, Resources.OrganizationNameMatchExpression);
            if (commonName.Success)
            {
                subjectName = commonName.Value;
            }
            else if (organizationalUnit.Success)
            {
                subjectName = organizationalUnit.Value;
            }
            else if (organization.Success)
            {
                subjectName = organization.Value;
            }
            else
            {
                return Resources.CACertificateName;
            }

            // When the matched value contains the apostrophe marker, a second pattern narrows it
            // to the part that pattern selects.
            if (subjectName.Contains(Resources.SubjectValueApostrophe))
                return Regex.Match(subjectName, Resources.SubjectNameApostropheMatchExpression).Value;
            else
                return subjectName;
        }

        /// <summary>
        /// Returns null unless all three parts match. The month text is mapped to the Month enum
        /// through its description, and the enum's numeric value is used directly as the month
        /// number, so it must lie between 1 and 12. Bad numbers throw from int.Parse or from
        /// DateTime, for example day 31 in a 30-day month. Such an exception also faults the
        /// projection task.
        /// </summary>
        private static DateTime? GetCreationDate(string caCertificateInfo)
        {
            var monthMatch = Regex.Match(caCertificateInfo, Resources.CreationDateMonthMatchExpression);
            var dayMatch = Regex.Match(caCertificateInfo, Resources.CreationDateDayMatchExpression);
            var yearMatch = Regex.Match(caCertificateInfo, Resources.CreationDateYearMatchExpression);
            if (monthMatch.Success && dayMatch.Success && yearMatch.Success)
            {
                return new DateTime(int.Parse(yearMatch.Value),
                    (int)TORRELIO.Common.Utility.GetEnumValueFromDescription<Month>(monthMatch.Value),
                    int.Parse(dayMatch.Value));
            }
            return null;
        }

        private void OnRefreshModules(object sender, EventArgs e)
        {
            // A refresh clears both lists, so rows reappear only as modules answer again.
            ScanModules();
        }

        private void OnToggleSettingsVisibilityRequested(object sender, EventArgs e)
        {
            mainView.SettingsVisible = !mainView.SettingsVisible;
        }

        private async void OnManageCACertificatesRequested(object sender, EventArgs e)
        {
            // The dialog gets a copy of the current projections. A chosen certificate is projected
            // again, and a projection failure is shown to the user instead of being added.
            CACertificateListPresenter listPresenter = new CACertificateListPresenter(new CACertificateListView(),
                new SortableBindingList<ProjectedCertificate>(projectedCACertificates.Select(item => item.Item1).ToList()));
            var chosenCertificate = listPresenter.Show();
            if (chosenCertificate != null)
            {
                try
                {
                    var projectedCertificate = await GetProjection(chosenCertificate);
                    projectedCACertificates.Insert(0, Tuple.Create(projectedCertificate, projectedCertificate.SubjectName));
                }
                catch (Exception exc)
                {
                    exc.BasicDisplayToUser(mainViewAsWindow);
                }
            }
        }

        private void OnOpenWebsiteRequested(object sender, IPEventArgs e)
        {
            // The website URI template is filled with the event's IP address.
            var address = string.Format(Resources.WebsiteUri, e.IPAddress.ToString());

            Desktop.Open(address);
        }

        /// <summary>
        /// The configure dialog must be confirmed first. After that, a connection failure is shown
        /// and ends the method.
        /// </summary>
        private async void OnAssignCertificateRequested(object sender, EventArgs e)
        {
            var ip = IPAddress.Parse(mainView.SelectedModule.IpAddress);
            ConfigureCertificatePresenter configurePresenter = new ConfigureCertificatePresenter(new ConfigureCertificateView(), ip, mainView.SelectedModule.SupportedProtocols);
            if (configurePresenter.Show())
            {
                ConnectedModule connectedModule;
                try
                {
                    connectedModule = await ModuleCommunication.Connect(IPAddress.Parse(mainView.SelectedModule.IpAddress));
                }
                catch (ModuleCommunicationException commExc)
                {
                    MessageBox.Show(mainViewAsWindow, commExc.Message, Resources.UploadAndAssignCertificateFailedMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                var askForUsernameAndPassword = true;
                // Keeps asking only while login fails with CredentialsCouldNotBeVerified, which
                // ModuleCommunication raises for HTTP 401. Any other ModuleCommunicationException
                // is shown and ends the loop, and so does a cancelled prompt.
                while (askForUsernameAndPassword)
                {
                    // If the module already has an account, the prompt asks for a login. Otherwise
                    // it asks for new credentials, and the account is created before logging in.
                    var (inputOk, username, password) = GetUsernameAndPassword(connectedModule.AtLeastOneAccountExist);
                    if (inputOk)
                    {
                        try
                        {
                            // This toggle is paired with the one in finally, so the loading
                            // appearance is restored after each attempt, whether it succeeds or
                            // fails.
                            mainView.ToggleLoadingAppearance();
                            // The logged-in module is disposed as soon as the certificate has been
                            // installed.
                            using (var loggedInModule = connectedModule.AtLeastOneAccountExist ? await connectedModule.Login(username, password)
                                                                                                : await connectedModule.CreateAccountAndLogin(username, password))
                            {
                                var defaultCertificateArgs = CertificateArgs.GetDefaultSettingsCertificateArgs();
                                var moduleCertificate = await Certificate.GenerateCertificate(mainView.SelectedCACertificate.ConnectedCertificate, defaultCertificateArgs);
                                await loggedInModule.InstallAndUseCertificate(moduleCertificate, configurePresenter.GetProtocolNamesToAssign());

                                MessageBox.Show(mainViewAsWindow, string.Format(Resources.CertificateAssignmentSucceededMessage,
                                    string.Format(Resources.ModuleDescription, mainView.SelectedModule.IpAddress, mainView.SelectedModule.Type)),
                                    Resources.CertificateAssignmentSucceededCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                // Rescans so the grid shows the module's new protocol security
                                // state.
                                ScanModules();
                            }
                            askForUsernameAndPassword = false;
                        }
                        catch (ModuleCommunicationException commExc)
                        {
                            if (commExc.ReasonForFailure != ReasonForFailure.CredentialsCouldNotBeVerified)
                            {
                                MessageBox.Show(mainViewAsWindow, commExc.Message, Resources.UploadAndAssignCertificateFailedMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                askForUsernameAndPassword = false;
                            }
                        }
                        finally
                        {
                            mainView.ToggleLoadingAppearance();
                        }
                    }
                    else
                    {
                        askForUsernameAndPassword = false;
                    }
                }
            }
        }

        private void OnSelectedModuleChanged(object sender, EventArgs e)
        {
            // Assigning needs both a CA certificate and a module to be selected, so both selection
            // events recompute the same check.
            mainView.AssignCertificateEnabled = CACertificateAndModuleIsSelected();
        }

        private void OnSelectedCACertificateChanged(object sender, EventArgs e)
        {
            mainView.AssignCertificateEnabled = CACertificateAndModuleIsSelected();
        }

        private bool CACertificateAndModuleIsSelected()
        {
            return mainView.SelectedCACertificate != null && mainView.SelectedModule != null;
        }

        /// <summary>
        /// Cancelling the dialog returns false with empty strings, and the caller treats that as a
        /// request to stop retrying.
        /// </summary>
        private (bool ok, string username, string password) GetUsernameAndPassword(bool oneAccountExist)
        {
            IUsernameAndPasswordPresenter usernameAndPasswordPresenter;
            if (oneAccountExist)
            {
                usernameAndPasswordPresenter = new AuthenticatePresenter(new AuthenticateView(), mainView.SelectedCACertificate.ConnectedCertificate, mainView.SelectedModule);
            }
            else
            {
                usernameAndPasswordPresenter = new CreateAccountPresenter(new CreateAccountView(), mainView.SelectedModule);
            }
            return usernameAndPasswordPresenter.Show() ? (true, usernameAndPasswordPresenter.Username, usernameAndPasswordPresenter.Password) : (false, string.Empty, string.Empty);
        }

        /// <summary>
        /// A protocol missing from ProtocolStates counts as NotSupported. For each of the three
        /// protocols, NotSecured shows the critical icon, Secured shows the OK icon, and any other
        /// state shows no icon plus the no-info text. For example, a dictionary holding only
        /// Https=Secured yields the OK icon for HTTPS and the no-info text for MQTT and OPC UA.
        /// </summary>
        private void UpdateStateAndProtocolInfoForModule(ProjectedModule projectedModule, ModuleState newState)
        {
            projectedModule.State = newState;

            IDictionary<ProtocolTypes, ProtocolState> protocolDictionary = projectedModule.ProtocolStates;
            if (!protocolDictionary.TryGetValue(ProtocolTypes.Https, out var httpsState))
                httpsState = ProtocolState.NotSupported;
            if (!protocolDictionary.TryGetValue(ProtocolTypes.Mqtt, out var mqttState))
                mqttState = ProtocolState.NotSupported;
            if (!protocolDictionary.TryGetValue(ProtocolTypes.OpcUa, out var opcUaState))
                opcUaState = ProtocolState.NotSupported;

            switch (httpsState)
            {
                case ProtocolState.NotSecured:
                    projectedModule.SecurityImageHttps = Resources.StatusSecurityCritical_16x;
                    projectedModule.SecurityTextHttps = string.Empty;
                    break;
                case ProtocolState.Secured:
                    projectedModule.SecurityImageHttps = Resources.StatusSecurityOK_16x;
                    projectedModule.SecurityTextHttps = string.Empty;
                    break;
                default:
                    projectedModule.SecurityImageHttps = null;
                    projectedModule.SecurityTextHttps = Resources.NoProtocolInfoSecurityText;
                    break;
            }

            switch (mqttState)
            {
                case ProtocolState.NotSecured:
                    projectedModule.SecurityImageMqtt = Resources.StatusSecurityCritical_16x;
                    projectedModule.SecurityTextMqtt = string.Empty;
                    break;
                case ProtocolState.Secured:
                    projectedModule.SecurityImageMqtt = Resources.StatusSecurityOK_16x;
                    projectedModule.SecurityTextMqtt = string.Empty;
                    break;
                default:
                    projectedModule.SecurityImageMqtt = null;
                    projectedModule.SecurityTextMqtt = Resources.NoProtocolInfoSecurityText;
                    break;
            }

            switch (opcUaState)
            {
                case ProtocolState.NotSecured:
                    projectedModule.SecurityImageOpcUa = Resources.StatusSecurityCritical_16x;
                    projectedModule.SecurityTextOpcUa = string.Empty;
                    break;
                case ProtocolState.Secured:
                    projectedModule.SecurityImageOpcUa = Resources.StatusSecurityOK_16x;
                    projectedModule.SecurityTextOpcUa = string.Empty;
                    break;
                default:
                    projectedModule.SecurityImageOpcUa = null;
                    projectedModule.SecurityTextOpcUa = Resources.NoProtocolInfoSecurityText;
                    break;
            }
        }
    }
}
