/*
 * Presents the list of CA certificates: it binds a caller-supplied sortable list to the view,
 * reacts to the view's selection, creation, show-in-folder and show-associated events, and reports
 * the last CA certificate created through it when Show returns. Each entry is a
 * ProjectedCertificate built by GetProjection, which parses the certificate's info text with
 * resource regular expressions into a subject name and creation date. The selection handler caches
 * the selected certificate in selectedCACertificate, and the folder and associated-certificates
 * handlers read it from there. Error dialogs are posted through BeginInvoke when the view is a
 * Control called off its UI thread, and run directly otherwise.
 */
using TORRELIO.Common.WinForms;
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using CertificateGenerator.Properties;
using static TORRELIO.Common.Utility;

namespace CertificateGenerator
{
    public class CACertificateListPresenter
    {
        private readonly ICACertificateListView caCertificateListView;
        /// <summary>
        /// The same view cast to IWin32Window, used only as the owner of error dialogs; it is null
        /// if the view does not implement that interface.
        /// </summary>
        private readonly IWin32Window caCertificateListViewAsWindow;
        private readonly SortableBindingList<ProjectedCertificate> projectedCertificates;

        /// <summary>
        /// Set on every selection change, including to null when nothing is selected.
        /// </summary>
        private Certificate selectedCACertificate;
        /// <summary>
        /// Set only after a new CA certificate has been projected and inserted into the list, so
        /// Show returns null if no creation succeeded; a later success replaces an earlier one.
        /// </summary>
        private Certificate generatedCACertificate;

        public CACertificateListPresenter(ICACertificateListView caCertificateListWindow,
                                          SortableBindingList<ProjectedCertificate> projectedCACertificates)
        {
            caCertificateListView = caCertificateListWindow ?? throw new ArgumentNullException(nameof(caCertificateListWindow));
            caCertificateListViewAsWindow = caCertificateListView as IWin32Window;
            projectedCertificates = projectedCACertificates ?? throw new ArgumentNullException(nameof(projectedCACertificates));

            // Binding the shared list means later inserts into projectedCertificates appear in the
            // view without further calls.
            caCertificateListView.CACertificateListDataSource = projectedCertificates;

            caCertificateListView.SelectedCACertificateChanged += OnSelectedCACertificateChanged;
            caCertificateListView.NewCACertificateRequested += OnNewCACertificateRequested;
            caCertificateListView.ShowInFolderRequested += OnShowInFolderRequested;
            caCertificateListView.ShowAssociatedCertificatesRequested += OnShowAssociatedCertificatesRequested;
        }

        /// <summary>
        /// Reads generatedCACertificate once ShowView returns, so the result reflects certificates
        /// created while the view was up.
        /// </summary>
        public Certificate Show()
        {
            caCertificateListView.ShowView();
            return generatedCACertificate;
        }

        /// <summary>
        /// Builds a list entry from the certificate's info text; throws FormatException when the
        /// subject is empty or the creation date could not be parsed, so callers must catch.
        /// </summary>
        private static async Task<ProjectedCertificate> GetProjection(Certificate caCertificate)
        {
            string caCertificateInfo = await caCertificate.GetInfo();

            string subjectName = GetSubjectName(caCertificateInfo);
            DateTime? creationDate = GetCreationDate(caCertificateInfo);

            if (string.IsNullOrEmpty(subjectName) || !creationDate.HasValue)
            {
                throw new FormatException(Resources.ParsingInformationFailedMessage);
            }

            return new ProjectedCertificate
            {
                SubjectName = subjectName,
                CreationDate = creationDate.Value,
                ConnectedCertificate = caCertificate
            };
        }

        /// <summary>
        /// Takes the first field that matches, in the order common name, organizational unit,
        /// organization name; for example, when both a common name and an organization match, the
        /// common name wins. If none match, the resource CA name is returned. A value containing
        /// the apostrophe marker is cut down to the apostrophe expression's match, which is empty
        /// when that expression fails, and GetProjection then rejects it.
        /// </summary>
        private static string GetSubjectName(string caCertificateInfo)
        {
            var commonName = Regex.Match(caCertificateInfo, Resources.CommonNameMatchExpression);
            var organizationalUnit = Regex.Match(caCertificateInfo, Resources.OrganizationalUnitMatchExpression);
            var organizationName = Regex.Match(caCertificateInfo, Resources.OrganizationNameMatchExpression);

            string subject;
            if (commonName.Success)
            {
                subject = commonName.Value;
            }
            else if (organizationalUnit.Success)
            {
                subject = organizationalUnit.Value;
            }
            else if (organizationName.Success)
            {
                subject = organizationName.Value;
            }
            else
            {
                return Resources.CACertificateName;
            }

            if (!subject.Contains(Resources.SubjectValueApostrophe))
            {
                return subject;
            }

            return Regex.Match(subject, Resources.SubjectNameApostropheMatchExpression).Value;
        }

        /// <summary>
        /// Returns null unless month, day and year all match.
        /// </summary>
        private static DateTime? GetCreationDate(string caCertificateInfo)
        {
            var creationDateMonth = Regex.Match(caCertificateInfo, Resources.CreationDateMonthMatchExpression);
            var creationDateDay = Regex.Match(caCertificateInfo, Resources.CreationDateDayMatchExpression);
            var creationDateYear = Regex.Match(caCertificateInfo, Resources.CreationDateYearMatchExpression);

            if (creationDateMonth.Success && creationDateDay.Success && creationDateYear.Success)
            {
                // The enum's integer value becomes the month number, so it must fall in 1–12 or
                // the DateTime constructor throws; int.Parse throws on non-digit day or year text.
                Month parsedMonth = GetEnumValueFromDescription<Month>(creationDateMonth.Value);
                var parsedDay = int.Parse(creationDateDay.Value);
                var parsedYear = int.Parse(creationDateYear.Value);

                return new DateTime(parsedYear, (int)parsedMonth, parsedDay);
            }

            return null;
        }

        private async void OnSelectedCACertificateChanged(object sender, EventArgs e)
        {
            // Caching first means the folder and associated handlers see the new selection even
            // while the info text is still loading.
            selectedCACertificate = caCertificateListView.SelectedCACertificate;
            if (selectedCACertificate != null)
            {
                try
                {
                    // The two actions are enabled only after the display info has loaded.
                    caCertificateListView.CACertificateInformationText = await selectedCACertificate.GetDisplayInfo();
                    caCertificateListView.ShowInFolderEnabled = true;
                    caCertificateListView.ShowAssociatedCertificatesEnabled = true;
                }
                catch (Exception exc)
                {
                    // A failed load clears the text and disables both actions, matching the
                    // no-selection state.
                    caCertificateListView.CACertificateInformationText = string.Empty;
                    caCertificateListView.ShowInFolderEnabled = false;
                    caCertificateListView.ShowAssociatedCertificatesEnabled = false;
                    Action action = () => exc.BasicDisplayToUser(caCertificateListViewAsWindow,
                                                                 Resources.ShowInformationErrorMessage);

                    // Off the view's UI thread the dialog is posted with BeginInvoke; otherwise it
                    // is shown inline.
                    if (caCertificateListView is Control control && control.InvokeRequired)
                    {
                        control.BeginInvoke(action);
                    }
                    else
                    {
                        action.Invoke();
                    }
                }
            }
            else
            {
                caCertificateListView.CACertificateInformationText = string.Empty;
                caCertificateListView.ShowInFolderEnabled = false;
                caCertificateListView.ShowAssociatedCertificatesEnabled = false;
            }
        }

        private async void OnNewCACertificateRequested(object sender, EventArgs e)
        {
            // The generate dialog's Show returns the new certificate, or null when nothing was
            // created, in which case nothing changes.
            var generateCACertificatePresenter = new GenerateCACertificatePresenter(new GenerateCACertificateView());
            Certificate caCertificate = generateCACertificatePresenter.Show();
            if (caCertificate != null)
            {
                try
                {
                    ProjectedCertificate projectedCertificate = await GetProjection(caCertificate);
                    // Inserting at index 0 puts the new certificate at the top of the list.
                    projectedCertificates.Insert(0, projectedCertificate);
                    generatedCACertificate = caCertificate;
                }
                catch (Exception exc)
                {
                    exc.BasicDisplayToUser(caCertificateListViewAsWindow);
                }
            }
        }

        private void OnShowInFolderRequested(object sender, EventArgs e)
        {
            try
            {
                // A missing file is turned into FileNotFoundException so the catch can show its
                // path; otherwise Desktop.Open opens the folder containing the certificate.
                if (!File.Exists(selectedCACertificate.CertificatePath))
                {
                    throw new FileNotFoundException(Resources.CertificateNotFoundErrorMessage, selectedCACertificate.CertificatePath);
                }

                Desktop.Open(Directory.GetParent(selectedCACertificate.CertificatePath).FullName);
            }
            catch (Exception exc)
            {
                Action<string> action = (errorMessage) => exc.BasicDisplayToUser(caCertificateListViewAsWindow, errorMessage);

                // Missing-file errors get a message formatted with the path; any other failure
                // gets the generic show-in-folder message.
                if (exc is FileNotFoundException fileNotFoundException)
                {
                    if (caCertificateListView is Control control && control.InvokeRequired)
                    {
                        control.BeginInvoke(action, string.Format(Resources.CertificateNotExistErrorMessage,
                                                                  fileNotFoundException.FileName));
                    }
                    else
                    {
                        action.Invoke(string.Format(Resources.CertificateNotExistErrorMessage,
                                                    fileNotFoundException.FileName));
                    }
                }
                else
                {
                    if (caCertificateListView is Control control && control.InvokeRequired)
                    {
                        control.BeginInvoke(action, Resources.ShowInFolderFailedMessage);
                    }
                    else
                    {
                        action.Invoke(Resources.ShowInFolderFailedMessage);
                    }
                }
            }
        }

        private async void OnShowAssociatedCertificatesRequested(object sender, EventArgs e)
        {
            try
            {
                // The projection supplies the subject name the associated list uses in its title;
                // constructing CertificateListPresenter is enough because its constructor fills
                // and shows its own view.
                ProjectedCertificate connectedCertificate = await GetProjection(selectedCACertificate);
                var certificateListPresenter = new CertificateListPresenter(new CertificateListView(), connectedCertificate);
            }
            catch (Exception exc)
            {
                exc.BasicDisplayToUser(caCertificateListViewAsWindow);
            }
        }
    }
}
