/*
 * Lists the certificates stored alongside one CA certificate and lets the user inspect them, open
 * their folder and create a standalone certificate from that CA. The constructor binds an internal
 * sortable list, wires the view's events, starts PopulateList and shows the view, so the list may
 * fill after the view appears. PopulateList reads the CA's directory, projects each certificate
 * concurrently through GetProjection, reports parsing failures grouped by exception type and
 * replaces the list contents sorted newest first. The selection handler sets currentCertificate,
 * which is what the show-in-folder handler opens, and creating a standalone certificate triggers a
 * fresh PopulateList.
 */
using TORRELIO.Common.WinForms;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using CertificateGenerator.Properties;
using static TORRELIO.Common.Utility;

namespace CertificateGenerator
{
    public class CertificateListPresenter
    {
        /// <summary>
        /// Caps how many failing paths one error dialog lists; for example, 13 failures of one
        /// exception type list 10 paths and an extra line reporting 3 more.
        /// </summary>
        private const int MaxExceptionDetails = 10;

        private readonly ICertificateListView certificateListView;
        private readonly IWin32Window certificateListViewAsWindow;
        /// <summary>
        /// Owned by this presenter and bound to the view; only addItemsToList changes its contents.
        /// </summary>
        private readonly SortableBindingList<ProjectedCertificate> projectedCertificates = new SortableBindingList<ProjectedCertificate>();
        private readonly Certificate caCertificate;
        /// <summary>
        /// Held while the list is cleared and refilled so that overlapping refreshes do not
        /// interleave their adds.
        /// </summary>
        private readonly object listLock = new object();

        /// <summary>
        /// Last non-null selection; a null selection leaves it as it was.
        /// </summary>
        private Certificate currentCertificate;

        public CertificateListPresenter(ICertificateListView certificateListWindow,
                                        ProjectedCertificate issuer)
        {
            certificateListView = certificateListWindow;
            certificateListViewAsWindow = certificateListView as IWin32Window;
            // The CA certificate whose directory is listed and which is passed to
            // GenerateCertificate for standalone certificates.
            caCertificate = issuer.ConnectedCertificate;

            certificateListView.CertificateListDataSource = projectedCertificates;
            // The title is formatted with the issuer's projected subject name.
            certificateListView.ViewTitle = string.Format(Resources.CertificateListTitle, issuer.SubjectName);

            certificateListView.SelectedCertificateChanged += SelectedCertificateChanged;
            certificateListView.ShowInFolderRequested += ShowInFolderRequested;
            certificateListView.NewStandaloneCertificateRequested += CreateStandaloneCertificateRequested;

            // PopulateList returns once its background work is queued, so ShowView is reached
            // without waiting for parsing.
            PopulateList();
            certificateListView.ShowView();
        }

        private void PopulateList()
        {
            // Lists certificates from the folder that contains the CA certificate file.
            IEnumerable<Certificate> caCertificates = Certificate.GetCertificates(Directory.GetParent(caCertificate.CertificatePath).FullName, false);
            // Select is lazy: no projection starts until the sequence is materialised inside
            // Task.Run below.
            IEnumerable<Task<ProjectedCertificate>> certificateProjectingTasks = caCertificates.Select(async item =>
            {
                try
                {
                    return await GetProjection(item);
                }
                catch (Exception exception)
                {
                    // The failing path is attached to the exception under a resource key and the
                    // exception is rethrown, so the aggregated error can name each file.
                    exception.Data.Add(Resources.ExceptionDataKey, string.Format(Resources.ExceptionPathErrorMessage, item.CertificatePath));
                    throw;
                }
            });

            Task.Run(() =>
            {
                // ToArray starts every projection once and keeps the tasks, so the results read
                // below come from these same tasks rather than from a second run of the lazy
                // Select.
                Task<ProjectedCertificate>[] certificatesWithParsingTasks = certificateProjectingTasks.ToArray();
                try
                {
                    // WaitAll waits for every task and throws AggregateException if any faulted;
                    // the faulted ones are dropped below while the rest are still listed.
                    Task.WaitAll(certificatesWithParsingTasks);
                }
                catch (AggregateException exception)
                {
                    // One dialog is shown per exception type, each listing the attached paths up
                    // to MaxExceptionDetails.
                    var groupedExceptions = exception.InnerExceptions.GroupBy(item => item.GetType());
                    foreach (var exceptions in groupedExceptions)
                    {
                        int extraDataCount = exceptions.Count() - MaxExceptionDetails;
                        string errorMessage = string.Join(Environment.NewLine, exceptions.Select(item => item.Data[Resources.ExceptionDataKey])
                                                                                          .Take(MaxExceptionDetails));

                        if (extraDataCount > 0)
                        {
                            errorMessage = errorMessage + Environment.NewLine + string.Format(Resources.ExtraExceptionMessage, extraDataCount);
                        }

                        Action action = () => exception.BasicDisplayToUser(certificateListViewAsWindow, errorMessage);
                        if (certificateListView is Control control && control.InvokeRequired)
                        {
                            control.BeginInvoke(action);
                        }
                        else
                        {
                            action.Invoke();
                        }
                    }
                }

                // Only successful tasks are kept, ordered by creation date with the newest first;
                // the query is lazy and runs inside addItemsToList, when every task has already
                // finished, so Result does not block.
                var sortedCertificates = certificatesWithParsingTasks.Where(item => !item.IsFaulted)
                                                                     .Select(item => item.Result)
                                                                     .OrderByDescending(item => item.CreationDate);

                Action addItemsToList = () =>
                {
                    lock (listLock)
                    {
                        // Clearing first makes each refresh replace the list rather than append to
                        // it.
                        projectedCertificates.Clear();
                        foreach (var certificate in sortedCertificates)
                        {
                            projectedCertificates.Add(certificate);
                        }
                    }
                };

                // Because the list is bound to the view, it is changed on the view's UI thread
                // when the view is a Control and this code runs elsewhere.
                if (certificateListView is Control invokeControl && invokeControl.InvokeRequired)
                {
                    invokeControl.BeginInvoke(addItemsToList);
                }
                else
                {
                    addItemsToList();
                }
            });
        }

        /// <summary>
        /// Uses the same parsing as the CA list plus an optional expiration date: a missing
        /// expiration leaves ExpirationDate null, while a missing subject or creation date throws
        /// FormatException.
        /// </summary>
        private static async Task<ProjectedCertificate> GetProjection(Certificate certificate)
        {
            string caCertificateInfo = await certificate.GetInfo();

            string subjectName = GetSubjectName(caCertificateInfo);
            DateTime? creationDate = GetCreationDate(caCertificateInfo);
            DateTime? expireDate = GetExpireDate(caCertificateInfo);

            if (string.IsNullOrEmpty(subjectName) || !creationDate.HasValue)
            {
                throw new FormatException(Resources.ParsingInformationFailedMessage);
            }

            return new ProjectedCertificate
            {
                SubjectName = subjectName,
                CreationDate = creationDate.Value,
                ExpirationDate = expireDate,
                ConnectedCertificate = certificate
            };
        }

        /// <summary>
        /// The common name takes precedence over the organizational unit, then the organization
        /// name; unmatched info yields the resource CA name, and an apostrophe-marked value is
        /// reduced to the apostrophe expression's match.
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
        /// All three parts must match or the result is null, which makes GetProjection throw.
        /// </summary>
        private static DateTime? GetCreationDate(string caCertificateInfo)
        {
            var creationDateMonth = Regex.Match(caCertificateInfo, Resources.CreationDateMonthMatchExpression);
            var creationDateDay = Regex.Match(caCertificateInfo, Resources.CreationDateDayMatchExpression);
            var creationDateYear = Regex.Match(caCertificateInfo, Resources.CreationDateYearMatchExpression);

            if (creationDateMonth.Success && creationDateDay.Success && creationDateYear.Success)
            {
                Month parsedMonth = GetEnumValueFromDescription<Month>(creationDateMonth.Value);
                var parsedDay = int.Parse(creationDateDay.Value);
                var parsedYear = int.Parse(creationDateYear.Value);

                return new DateTime(parsedYear, (int)parsedMonth, parsedDay);
            }

            return null;
        }

        /// <summary>
        /// Returns null unless month, day and year all match; the month enum value must be 1–12 for
        /// DateTime, and int.Parse throws on non-digit text.
        /// </summary>
        private static DateTime? GetExpireDate(string certificateInfo)
        {
            var expirationDateMonth = Regex.Match(certificateInfo, Resources.ExpirationDateMonthMatchExpression);
            var expirationDateDay = Regex.Match(certificateInfo, Resources.ExpirationDateDayMatchExpression);
            var expirationDateYear = Regex.Match(certificateInfo, Resources.ExpirationDateYearMatchExpression);

            if (expirationDateMonth.Success && expirationDateDay.Success && expirationDateYear.Success)
            {
                Month parsedMonth = GetEnumValueFromDescription<Month>(expirationDateMonth.Value);
                var parsedDay = int.Parse(expirationDateDay.Value);
                var parsedYear = int.Parse(expirationDateYear.Value);

                return new DateTime(parsedYear, (int)parsedMonth, parsedDay);
            }

            return null;
        }

        private async void SelectedCertificateChanged(object sender, EventArgs e)
        {
            if (certificateListView.CertificateListSelectedItem != null)
            {
                currentCertificate = certificateListView.CertificateListSelectedItem;
                try
                {
                    certificateListView.CertificateInformationText = await currentCertificate.GetDisplayInfo();
                    certificateListView.ShowInFolderEnabled = true;
                }
                catch (Exception exc)
                {
                    // On failure the previous text and button state are left as they were, and
                    // only an error dialog is shown.
                    exc.BasicDisplayToUser(certificateListViewAsWindow, Resources.ShowInformationErrorMessage);
                }
            }
            else
            {
                certificateListView.CertificateInformationText = string.Empty;
                certificateListView.ShowInFolderEnabled = false;
            }
        }

        private void ShowInFolderRequested(object sender, EventArgs e)
        {
            try
            {
                // A missing file becomes FileNotFoundException so the catch can report its path;
                // otherwise the containing folder is opened.
                if (!File.Exists(currentCertificate.CertificatePath))
                {
                    throw new FileNotFoundException(Resources.CertificateNotFoundErrorMessage, currentCertificate.CertificatePath);
                }

                Desktop.Open(Directory.GetParent(currentCertificate.CertificatePath).FullName);
            }
            catch (Exception exc)
            {
                Action<string> action = (errorMessage) => exc.BasicDisplayToUser(certificateListViewAsWindow, errorMessage);

                // The path-specific message is used for a missing file and the generic one for any
                // other error, each posted with BeginInvoke when off the UI thread.
                if (exc is FileNotFoundException fileNotFoundException)
                {
                    if (certificateListView is Control control && control.InvokeRequired)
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
                    if (certificateListView is Control control && control.InvokeRequired)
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

        private async void CreateStandaloneCertificateRequested(object sender, EventArgs e)
        {
            var configureCertificatePresenter = new CreateStandaloneCertificatePresenter(new ConfigureCertificateView());
            // Show returns true when the user confirms; false leaves the list untouched.
            if (configureCertificatePresenter.Show())
            {
                // The arguments come from GetDefaultSettingsCertificateArgs and are passed with
                // caCertificate to GenerateCertificate.
                CertificateArgs certificateArgs = CertificateArgs.GetDefaultSettingsCertificateArgs();
                try
                {
                    await Certificate.GenerateCertificate(caCertificate, certificateArgs);
                }
                catch (Exception exc)
                {
                    exc.BasicDisplayToUser(certificateListViewAsWindow,
                                           Resources.CreateNewStandaloneCertificateFailedMessage);
                }
                // The list is reloaded after the attempt whether or not generation succeeded, so
                // it reflects what GetCertificates finds in the folder.
                PopulateList();
            }
        }
    }
}
