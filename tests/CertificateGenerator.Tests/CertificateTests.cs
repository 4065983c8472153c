/*
 * Drives the CA list and certificate list presenters end to end against fake views, with
 * certificates made by Certificate.GenerateCertificate and OpenSSL. Each fake view's ShowView runs
 * the test's action while the presenter is showing it. That action raises view events, waits with
 * Ui.WaitUntil for the asynchronous results, and returns only once they are in; the assertions
 * after Show then read what the presenter wrote into the view. FakeDesktop records the folders
 * handed to the desktop, and the Ui callbacks fill in and submit dialogs as they open. The last
 * two tests check how OpenSSL output is read, and that a failed OpenSSL call leaves no folder
 * behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Xunit;

namespace CertificateGenerator.Tests
{
    public class CertificateTests : GeneratorTest
    {
        /// <summary>
        /// Walks the control tree depth first: the direct children of type T come first, then the
        /// results of recursing into every child. Children of type T are also searched, so nested
        /// matches are found too.
        /// </summary>
        private static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().Concat(parent.Controls.Cast<Control>().SelectMany(All<T>));
        }

        [Fact]
        public void ManagingCACertificatesShowsEachOnesInformationAndFolder()
        {
            var ca = TestData.Await(Certificate.GenerateCertificate(null, TestData.Arguments("Managed CA", KeyAlgorithm.RSA)));
            using (var ui = new Ui())
            using (var desktop = new FakeDesktop())
            {
                // Captured inside the ShowView action so that the assertions can read the view
                // after Show has returned.
                FakeCACertificateListView shown = null;
                var presenter = new CACertificateListPresenter(new FakeCACertificateListView(view =>
                {
                    shown = view;
                    // Selecting the CA fires SelectedCACertificateChanged. The presenter fills the
                    // information text asynchronously, so the next line polls for it.
                    view.Select(ca);
                    Ui.WaitUntil(() => !string.IsNullOrEmpty(view.CACertificateInformationText));
                    view.RaiseShowInFolderRequested();
                    Ui.WaitUntil(() => desktop.HandedOn.Any());
                    // The certificate file is moved away before asking for the associated
                    // certificates, so that request finds no file and raises a dialog naming the
                    // path (checked below). It is moved back at once so the file is in place for
                    // the assertions and for cleanup.
                    File.Move(ca.CertificatePath, ca.CertificatePath + ".moved");
                    view.RaiseShowAssociatedCertificatesRequested();
                    Ui.WaitUntil(() => ui.Dialogs.Any());
                    File.Move(ca.CertificatePath + ".moved", ca.CertificatePath);
                }), new SortableBindingList<ProjectedCertificate>());

                // No CA is generated in this run, so Show returns null.
                Assert.Null(presenter.Show());
                Assert.Contains("Subject: CN = Managed CA", shown.CACertificateInformationText);
                Assert.Contains("Public key algorithm: RSA", shown.CACertificateInformationText);
                // The RSA key size is not set here, so this pins the size that TestData.Arguments
                // leaves in place.
                Assert.Contains("Key size: 1024 bits", shown.CACertificateInformationText);
                Assert.True(shown.ShowInFolderEnabled);
                Assert.True(shown.ShowAssociatedCertificatesEnabled);
                // Show in folder hands over the certificate's directory, not the file itself.
                Assert.Equal(new[] { Path.GetDirectoryName(ca.CertificatePath) }, desktop.HandedOn);
                Assert.Contains(ca.CertificatePath, ui.Dialogs.Single().Text);
            }
        }

        [Fact]
        public void GeneratingACACertificateMakesItsFilesAndListsIt()
        {
            var list = new SortableBindingList<ProjectedCertificate>();
            // The callback answers only the Generate CA dialog: it picks an elliptic curve key on
            // secp384r1, fills in the names and clicks Generate. It returns false for any other
            // form.
            using (new Ui(form =>
            {
                if (!(form is GenerateCACertificateView view))
                {
                    return false;
                }
                view.CertificateParametersView.KeyAlgorithmSelectedItem = KeyAlgorithm.EllipticCurve;
                view.CertificateParametersView.KeyCurveSelectedItem = KeyCurve.Secp384r1;
                view.CertificateParametersView.OrganizationNameText = "Acme, Inc.";
                view.CertificateParametersView.CommonNameText = "Generated CA";
                Ui.Click(view, "generateButton");
                return true;
            }))
            {
                var presenter = new CACertificateListPresenter(new FakeCACertificateListView(view =>
                {
                    view.RaiseNewCACertificateRequested();
                    // ShowView must not return before the new CA is in the list, because Show
                    // returns as soon as ShowView does.
                    Ui.WaitUntil(() => list.Count == 1);
                }), list);

                var generated = presenter.Show();

                var folder = Path.GetDirectoryName(generated.CertificatePath);
                // A generated CA folder holds exactly these three files plus a crl subfolder.
                // Directory.GetFiles does not descend into subfolders, so the crl files are not
                // counted here.
                Assert.Equal(new[] { "ca.cer", "ca.crt", "ca.key" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(item => item));
                Assert.Contains("CN=Generated CA", new X509Certificate2(Path.Combine(folder, "ca.cer")).Subject);
                // Only the first byte is checked. An X.509 CRL in DER is an ASN.1 SEQUENCE, whose
                // tag byte is 0x30, while the PEM copy starts with text.
                Assert.Equal(0x30, File.ReadAllBytes(Path.Combine(folder, "crl", "crl.der"))[0]);
                Assert.StartsWith("-----BEGIN X509 CRL-----", File.ReadAllText(Path.Combine(folder, "crl", "crl.pem")));
                Assert.Contains("Curve: secp384r1", TestData.Await(generated.GetDisplayInfo()));
                Assert.Equal("Generated CA", list[0].SubjectName);
                Assert.Equal(DateTime.UtcNow.Date, list[0].CreationDate.Value);
                // Generating a CA stores its arguments in the application settings as the defaults
                // for the next CA.
                Assert.Equal("Generated CA", Properties.Settings.Default.CAArgs.CommonName);
            }
        }

        [Fact]
        public void ANewStandaloneCertificateIsIssuedWithItsAlternativeNamesAndListed()
        {
            var ca = TestData.Await(Certificate.GenerateCertificate(null, TestData.Arguments("Issuing CA")));
            // One name of each of the three types. The presenter must keep them, in this order, in
            // the certificate it issues (checked against the information text below).
            var alternativeNames = new[] { (AlternativeNameType.Dns, "*.example.com"), (AlternativeNameType.IP, "192.0.2.10"), (AlternativeNameType.Uri, "https://device.example.com/") };
            using (var desktop = new FakeDesktop())
            using (new Ui(form =>
            {
                if (!(form is ConfigureCertificateView view))
                {
                    return false;
                }
                view.CertificateParametersView.CommonNameText = "device.example.com";
                foreach (var (type, name) in alternativeNames)
                {
                    Ui.Click(view, "addAlternativeNameButton");
                    // Each click must add exactly one empty row. The rows filled earlier no longer
                    // have empty text, so Single finds the new one, and it throws if no row or
                    // more than one row was added.
                    var added = All<AlternativeNameView>(view).Single(item => item.AlternativeNameText.Length == 0);
                    added.SelectedAlternativeNameType = type;
                    added.AlternativeNameText = name;
                }
                Ui.Click(view, "continueButton");
                return true;
            }))
            {
                FakeCertificateListView shown = null;
                new CertificateListPresenter(new FakeCertificateListView(view =>
                {
                    shown = view;
                    view.RaiseNewStandaloneCertificateRequested();
                    Ui.WaitUntil(() => view.CertificateListDataSource.Count == 1);
                    // Selecting the issued certificate makes the presenter fill
                    // CertificateInformationText and enables Show in folder, which is used next.
                    view.Select(view.CertificateListDataSource[0].ConnectedCertificate);
                    Ui.WaitUntil(() => !string.IsNullOrEmpty(view.CertificateInformationText));
                    view.RaiseShowInFolderRequested();
                    Ui.WaitUntil(() => desktop.HandedOn.Any());
                }), new ProjectedCertificate { SubjectName = "Issuing CA", ConnectedCertificate = ca });

                var issued = Assert.Single(shown.CertificateListDataSource);
                Assert.Equal("Certificates Issued by Issuing CA", shown.ViewTitle);
                Assert.Equal("device.example.com", issued.SubjectName);
                Assert.True(issued.ExpirationDate > issued.CreationDate);
                Assert.Contains("Issuer: CN = Issuing CA", shown.CertificateInformationText);
                Assert.Contains("Alternative names: DNS:*.example.com, IP Address:192.0.2.10, URI:https://device.example.com/", shown.CertificateInformationText);
                // An issued certificate lives in its own subfolder of the CA's folder, so the
                // path's grandparent directory is the CA folder.
                Assert.Equal(Path.GetDirectoryName(ca.CertificatePath), Path.GetDirectoryName(Path.GetDirectoryName(issued.ConnectedCertificate.CertificatePath)));
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(issued.ConnectedCertificate.CertificatePath), "certificate.key")));
                Assert.Equal(new[] { Path.GetDirectoryName(issued.ConnectedCertificate.CertificatePath) }, desktop.HandedOn);
                // The thumbprint GetThumbprint reads through OpenSSL must match the one .NET
                // computes from the same file.
                Assert.Equal(new X509Certificate2(issued.ConnectedCertificate.CertificatePath).Thumbprint, TestData.Await(issued.ConnectedCertificate.GetThumbprint()));
            }
        }

        [Fact]
        public void SubjectsAndDatesAreReadFromOpenSslsOutput()
        {
            // rand -hex 40000 prints 40000 random bytes as 80000 hex digits. Trim drops the
            // trailing newline, so the length shows that a long output is read in full and not cut
            // short.
            Assert.Equal(80000, TestData.Await(OpenSslWrapper.CallOpenSsl("rand -hex 40000", Path.GetTempPath())).Trim().Length);
            var ca = TestData.Await(Certificate.GenerateCertificate(null, TestData.Arguments("Parsing CA")));
            // A comma in the common name must survive OpenSSL's escaping of the subject and come
            // back whole in the list.
            var quoted = TestData.Arguments("Name, with comma");
            var organizationalUnit = TestData.Arguments(null);
            organizationalUnit.OrganizationalUnit = "Unit";
            organizationalUnit.OrganizationName = "Organization";
            var organization = TestData.Arguments(null);
            organization.OrganizationName = "Organization Only";
            var email = TestData.Arguments(null);
            email.Email = "nobody@example.com";
            // Four certificates are issued by the CA. The list below must show exactly these four,
            // without the CA itself.
            foreach (var arguments in new[] { quoted, organizationalUnit, organization, email })
            {
                TestData.Await(Certificate.GenerateCertificate(ca, arguments));
            }

            using (new Ui())
            {
                FakeCertificateListView shown = null;
                new CertificateListPresenter(new FakeCertificateListView(view =>
                {
                    shown = view;
                    Ui.WaitUntil(() => view.CertificateListDataSource.Count == 4);
                }), new ProjectedCertificate { SubjectName = "Parsing CA", ConnectedCertificate = ca });

                // The list shows the organizational unit when both unit and organization are set
                // ("Unit", not "Organization"), and the organization when it stands alone. By
                // elimination, the email-only certificate is expected to appear as "ca.crt".
                Assert.Equal(new[] { "ca.crt", "Name, with comma", "Organization Only", "Unit" }, shown.CertificateListDataSource.Select(item => item.SubjectName).OrderBy(item => item));
                Assert.All(shown.CertificateListDataSource, item => Assert.Equal(DateTime.UtcNow.Date, item.CreationDate.Value));
                // Validity is counted in whole days from today in UTC. The expected 30 days come
                // from the arguments TestData.Arguments returns.
                Assert.All(shown.CertificateListDataSource, item => Assert.Equal(DateTime.UtcNow.Date.AddDays(30), item.ExpirationDate.Value));
            }
        }

        [Fact]
        public void AFailingOpenSslCallLeavesNoCertificateFolder()
        {
            var ca = TestData.Await(Certificate.GenerateCertificate(null, TestData.Arguments("Failing CA")));
            // Taken before the failing call, so the comparison below shows that no certificate
            // folder was left behind.
            var folders = Directory.GetDirectories(Path.GetDirectoryName(ca.CertificatePath));
            var arguments = TestData.Arguments("Never issued");
            // This value is longer than OpenSSL accepts for a country name, so the request fails
            // inside OpenSSL.
            arguments.CountryName = "Not a country code";

            var error = Assert.Throws<OpenSslException>(() => TestData.Await(Certificate.GenerateCertificate(ca, arguments)));

            // The exception message carries OpenSSL's own error text.
            Assert.Contains("string too long", error.Message);
            Assert.Equal(folders, Directory.GetDirectories(Path.GetDirectoryName(ca.CertificatePath)));
        }
    }
}
