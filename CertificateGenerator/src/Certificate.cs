using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using TORRELIO.Common;

namespace CertificateGenerator
{
    /// <summary>
    ///   A certificate file on disk together with the certificates it has issued
    /// </summary>
    public class Certificate
    {
        public IList<Certificate> IssuedCertificates { get; }
        public string CertificatePath { get; }

        #region Constructor...

        private Certificate(string path)
        {
            // Set the new path
            CertificatePath = path;

            IssuedCertificates = new List<Certificate>();
        }
        #endregion
        #region Static methods...

        /// <summary>
        ///   A public static method that returns a list of certificates that were generated in the right format
        /// </summary>
        /// <param name="path">
        ///     The full path of the directory that holds the certificate folders
        /// </param>
        /// <param name="caCertificates">
        ///     A <see cref="bool"/> value to indicate if the certificate type is Certificate Authority
        /// </param>
        /// <returns>
        ///     A path list of certificates contained within the specified directory 
        /// </returns>
        public static IEnumerable<Certificate> GetCertificates(string path, bool caCertificates)
        {
            // Gets all the folders of the certificates and appends the CA or non-CA certificate file name
            return Directory.GetDirectories(path).Select(certificatePath => Path.Combine(certificatePath, caCertificates ? Properties.Resources.CACertificateName : Properties.Resources.CertificateName)).Where(certificateFile => File.Exists(certificateFile)).Select(certificateFile => new Certificate(certificateFile));
        }

        public static async Task<Certificate> GenerateCertificate(Certificate issuer, CertificateArgs certificateArgs)
        {
            var caCertificate = issuer == null;

            #region Certificate Folder & .Cnf File...

            // Generate a new ID for the certificate
            var id = Guid.NewGuid();
            string certificatePath;

            // If we're creating a CA certificate
            if (caCertificate)
                // Set the path to the local application data folder + The ID of the CA certificate
                certificatePath = Path.Combine(Directory.GetParent(Application.LocalUserAppDataPath).FullName, id.ToString());
            // Otherwise..
            else
                // Set the path to the same folder as the issuer + The ID of the certificate
                certificatePath = Path.Combine(Path.GetDirectoryName(issuer.CertificatePath), id.ToString());

            // Create a new folder to hold the certificate
            Directory.CreateDirectory(certificatePath);

            // Generate a new encoding object (UTF8) that doesn't emit a byte-order mark..
            var utf8WithoutBom = new UTF8Encoding(false);

            // Set the full path of the config file, which is the path we just created + the configuration file name
            var configFileName = Path.Combine(certificatePath, Properties.Resources.ConfigurationName);
            // Get all the lines of the configuration file from our certificateArgs objects, and join them to a single string
            var configurationContent = string.Join(Environment.NewLine, GenerateConfigurationFileContent(certificateArgs));
            // Create a new configuration file & write the configuration above to the file
            File.WriteAllText(configFileName, configurationContent, utf8WithoutBom);
            #endregion

            #region Execute Commands...

            // The name of the private key file to generate
            var keyName = caCertificate ? Properties.Resources.CACertificateKeyName : Properties.Resources.CertificateKeyName;

            // Generate a command line that creates a private key, either an RSA key with the specified size or an elliptic curve key with the specified curve
            var generateKeyCommand = certificateArgs.KeyAlgorithm == KeyAlgorithm.RSA
                ? string.Format(Properties.Resources.GenerateRsaKeyCommand, keyName, certificateArgs.KeySize)
                : string.Format(Properties.Resources.GenerateEllipticCurveKeyCommand, keyName, certificateArgs.KeyCurve.GetEnumDescription());

            try
            {
                // Call OpenSSL executable with our command...
                await OpenSslWrapper.CallOpenSsl(generateKeyCommand, certificatePath);

                // If we're creating a CA certificate...
                if (caCertificate)
                {
                    /*
                        Generate a new Certificate Authority certificate with the following options:
                        A. Our signature algorithm
                        B. The newly created private key which we generated above
                        C. Configuration file which we just created
                        D. Valid the certificate for the corresponding time in days
                        E. Save the certificate with the CA certificate name
                    */
                    await OpenSslWrapper.CallOpenSsl(string.Format(Properties.Resources.GenerateCACertificateCommand, certificateArgs.SignatureAlgorithm, Properties.Resources.CACertificateKeyName, Properties.Resources.ConfigurationName, certificateArgs.ValidDays, Properties.Resources.CACertificateName), certificatePath);

                    /*
                      Convert the certificate to der format with the following options...
                       A. The input certificate name which we just generated above
                       B. The output certificate name (der format)
                    */
                    await OpenSslWrapper.CallOpenSsl(string.Format(Properties.Resources.ConvertCAToDerCommand, Properties.Resources.CACertificateName, Properties.Resources.CACertificateDerName), certificatePath);

                    /*
                       Generate a new Folder that will hold the CRL database of our Certificate Authority
                       Set the full path of this folder which is the same folder + the CRL folder name
                    */
                    var crlPath = Path.Combine(certificatePath, Properties.Resources.CrlFolderName);

                    // Create a new folder to hold the crl database of our Certificate Authority
                    Directory.CreateDirectory(crlPath);

                    // Create an empty CRL database file
                    using (var stream = File.Create(Path.Combine(crlPath, Properties.Resources.CrlDatabaseName)))
                    { }

                    // Create the CRL number file in the crl folder with its initial content
                    File.WriteAllText(Path.Combine(crlPath, Properties.Resources.CrlNumberName), Properties.Resources.CrlNumberContent, utf8WithoutBom);

                    // Set the first argument of the command, which is the full path of the private key which we generated above
                    var caPrivateKey = Path.Combine(certificatePath, Properties.Resources.CACertificateKeyName);
                    // Set the second argument of the command, which is the full path of the CA certificate which we generated above
                    var caCertificateFile = Path.Combine(certificatePath, Properties.Resources.CACertificateName);
                    // Set the third argument of the command, which is the full path of the config file which we generated above
                    var configFile = Path.Combine(certificatePath, Properties.Resources.ConfigurationName);

                    /*
                        Generate a new CRL file that holds our revoked certificates
                        with the above file paths we specified with our other options:
                        A. The CA private key
                        B. The CA certificate
                        C. The number of days to valid CRL 
                        D. The output file
                        E. The config file
                    */
                    await OpenSslWrapper.CallOpenSsl(string.Format(Properties.Resources.GenerateCrlCommand, caPrivateKey, caCertificateFile, certificateArgs.CrlValidDays, Properties.Resources.CrlName, configFile), crlPath);

                    /*
                      Convert the CRL file to der format with the following options...
                       A. The input CRL file name which we just generated above
                       B. The output CRL file name (der format)
                    */
                    await OpenSslWrapper.CallOpenSsl(string.Format(Properties.Resources.ConvertCrlToDerCommand, Properties.Resources.CrlName, Properties.Resources.CrlDerName), crlPath);
                }
                // Otherwise..
                else
                {
                    // Generate a Certificate Request that will be signed by the issuing certificate authority
                    await OpenSslWrapper.CallOpenSsl(string.Format(Properties.Resources.GenerateCsrCommand, certificateArgs.SignatureAlgorithm, Properties.Resources.CertificateKeyName, Properties.Resources.ConfigurationName, Properties.Resources.CertificateCsrName), certificatePath);

                    // Sign the above certificate signing request...
                    await OpenSslWrapper.CallOpenSsl(string.Format(Properties.Resources.SignCsrCommand, Path.Combine(id.ToString(), Properties.Resources.CertificateCsrName), Path.Combine(id.ToString(), Properties.Resources.ConfigurationName), Properties.Resources.CACertificateName, Properties.Resources.CACertificateKeyName, certificateArgs.SignatureAlgorithm, Path.Combine(id.ToString(), Properties.Resources.CertificateName), certificateArgs.ValidDays), Path.GetDirectoryName(issuer.CertificatePath));
                }
            }
            catch (Exception)
            {
                // Remove the partially generated certificate folder
                Directory.Delete(certificatePath, true);
                throw;
            }
            #endregion

            #region Clean-up...

            // Sets the creation timestamp of the certificateArgs object to today
            certificateArgs.CreationDate = DateTime.UtcNow.Date;

            // Delete the temporary config file that we have generated
            File.Delete(configFileName);

            #endregion

            //Create a new certificate object
            var certificate = new Certificate(Path.Combine(certificatePath, caCertificate ? Properties.Resources.CACertificateName : Properties.Resources.CertificateName));
            issuer?.IssuedCertificates.Add(certificate);

            // And return it to the object so it can be added in our tree
            return certificate;
        }

        private static IEnumerable<string> GenerateConfigurationFileContent(CertificateArgs certificateArgs)
        {
            string configurationLine;

            #region Configuration-include extensions...
            /*
               Read more about these configs at:
               https://www.openssl.org/docs/man1.1.0/man1/ca.html
               https://www.openssl.org/docs/man1.1.0/man1/req.html
               
               For supported attributes visit:
               https://www.openssl.org/docs/man1.1.0/man1/x509v3_config.html
           */

            // Configure the name of CRL Database (+ Number) which will be generated from the command we execute (Both of them are Required!)
            configurationLine = string.Format(Properties.Resources.ConfigurationHead, Properties.Resources.CrlDatabaseName, Properties.Resources.CrlNumberName);
            yield return configurationLine;

            // Setting the Country name (2 letter code)
            if (!string.IsNullOrEmpty(certificateArgs.CountryName))
                yield return string.Format(Properties.Resources.ConfigurationCountry, certificateArgs.CountryName);

            // State or Province Name
            if (!string.IsNullOrEmpty(certificateArgs.StateProvince))
                yield return string.Format(Properties.Resources.ConfigurationStateProvince, certificateArgs.StateProvince);

            // Locality Name (city, district etc.)
            if (!string.IsNullOrEmpty(certificateArgs.Locality))
                yield return string.Format(Properties.Resources.ConfigurationLocality, certificateArgs.Locality);

            // Organization Name (company etc.)
            if (!string.IsNullOrEmpty(certificateArgs.OrganizationName))
                yield return string.Format(Properties.Resources.ConfigurationOrganization, certificateArgs.OrganizationName);

            // Organization Unit Name (eg. section) 
            if (!string.IsNullOrEmpty(certificateArgs.OrganizationalUnit))
                yield return string.Format(Properties.Resources.ConfigurationOrganizationalUnit, certificateArgs.OrganizationalUnit);

            // Common Name
            if (!string.IsNullOrEmpty(certificateArgs.CommonName))
                yield return string.Format(Properties.Resources.ConfigurationCommonName, certificateArgs.CommonName);

            // Email Address
            if (!string.IsNullOrEmpty(certificateArgs.Email))
                yield return string.Format(Properties.Resources.ConfigurationEmail, certificateArgs.Email);

            // Configure all of v3 extensions to their default values
            yield return Properties.Resources.ConfigurationV3Extensions;

            // If we have any alternative names provided..
            if (certificateArgs.AlternativeNames.Any())
            {
                // Generate the values that will "Subject alternative name" extension while considering the alternative name type (it will be DNS/IP/Email)
                var alternativeNames = string.Join(Properties.Resources.AlternativeNamesSeparator, certificateArgs.AlternativeNames.Select(item => string.Format(Properties.Resources.ConfigurationAlternativeName, item.nameType.GetEnumDescription(), item.name)));
                yield return string.Format(Properties.Resources.ConfigurationSubjectAltName, alternativeNames);
            }

            #endregion
        }

        #endregion

        #region Instance methods...

        public async Task<string> GetInfo()
        {
            // Print out the contents of the certificate
            return await OpenSslWrapper.CallOpenSsl(string.Format(Properties.Resources.GetCertificateInfoCommand, CertificatePath), Path.GetDirectoryName(CertificatePath));
        }

        public async Task<string> GetDisplayInfo()
        {
            /*
                An explicit dictionary that holds pair values of OpenSSL explicit values to more user-friendly values 
            */
            var displayValuePairs = new Dictionary<string, string>
            {
                { Properties.Resources.SignatureAlgorithmEllipticCurveKey, Properties.Resources.SignatureAlgorithmValue},
                { Properties.Resources.SignatureAlgorithmRsaKey, Properties.Resources.SignatureAlgorithmValue},
                { Properties.Resources.KeyAlgorithmEllipticCurveKey, Properties.Resources.KeyAlgorithmEllipticCurveValue},
                { Properties.Resources.KeyAlgorithmRsaKey, Properties.Resources.KeyAlgorithmRsaValue}
            };

            // Retrieves data from OpenSSL print-out in raw format
            var certificateInfo = await GetInfo();

            // Initialize a new match objects to get their correspond regular expression matches inside of the data we received
            var version = Regex.Match(certificateInfo, Properties.Resources.VersionMatchExpression);
            var serial = Regex.Match(certificateInfo, Properties.Resources.SerialMatchExpression);
            var signatureAlgorithm = Regex.Match(certificateInfo, Properties.Resources.SignatureAlgorithmMatchExpression);
            var issuer = Regex.Match(certificateInfo, Properties.Resources.IssuerMatchExpression);
            var validity = Regex.Match(certificateInfo, Properties.Resources.ValidityMatchExpression);
            var subject = Regex.Match(certificateInfo, Properties.Resources.SubjectMatchExpression);
            var publicKeyAlgorithm = Regex.Match(certificateInfo, Properties.Resources.KeyAlgorithmMatchExpression);
            var curveName = Regex.Match(certificateInfo, Properties.Resources.KeyCurveMatchExpression);
            var keyLength = Regex.Match(certificateInfo, Properties.Resources.KeySizeMatchExpression);
            var alternativeName = Regex.Match(certificateInfo, Properties.Resources.AlternativeNameMatchExpression);

            //Verifies the fields which we are sure exists...
            if (version.Success && serial.Success && signatureAlgorithm.Success && issuer.Success && validity.Success && subject.Success && publicKeyAlgorithm.Success)
            {
                //Verifies the fields which may or may not exists...
                if (curveName.Success || keyLength.Success)
                {
                    /*
                       Initializes a new string object that will indicate the key size in bits or the name of the curve (if the algorithm is "Elliptic Curve")
                   */
                    var keySizeInformation = curveName.Success ? string.Format(Properties.Resources.KeyCurveInformationText, curveName.Value) : string.Format(Properties.Resources.KeySizeInformationText, keyLength.Value);

                    // Initializes a new string object that holds the resource-based value or the raw value if none exists..
                    if (!displayValuePairs.TryGetValue(signatureAlgorithm.Value, out string tempSignatureAlgorithm))
                        tempSignatureAlgorithm = signatureAlgorithm.Value;

                    if (!displayValuePairs.TryGetValue(publicKeyAlgorithm.Value, out string tempPublicKeyAlgorithm))
                        tempPublicKeyAlgorithm = publicKeyAlgorithm.Value;

                    var certificateInformation = string.Format(Properties.Resources.CertificateInformation, version.Value, serial.Value, tempSignatureAlgorithm, issuer.Value, validity.Value, subject.Value, tempPublicKeyAlgorithm, keySizeInformation);

                    // Append it to the certificate information
                    if (alternativeName.Success)
                        certificateInformation += string.Format(Properties.Resources.AlternativeNameCertificateInformation, alternativeName.Value);

                    // Return all of it :)
                    return certificateInformation;
                }
            }
            // Throw an exception...
            throw new FormatException(Properties.Resources.ParsingInformationFailedMessage);
        }

        public async Task<string> GetThumbprint()
        {
            var thumbprint = await OpenSslWrapper.CallOpenSsl(string.Format(Properties.Resources.GetSha1ThumbprintCommand, CertificatePath), Path.GetDirectoryName(CertificatePath));

            var thumbprintMatch = Regex.Match(thumbprint, Properties.Resources.Sha1ThumbprintMatchExpression);
            if (thumbprintMatch.Success)
                thumbprint = thumbprintMatch.Value.Replace(Properties.Resources.ThumbprintSeparator, string.Empty);

            return thumbprint;
        }
        #endregion
    }
}
