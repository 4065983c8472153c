/*
 * Holds the options that Certificate.GenerateCertificate turns into an OpenSSL configuration file
 * and commands, and supplies a starting set from saved settings or built-in defaults.
 */
using System;
using System.Collections.Generic;

namespace CertificateGenerator
{
    public class CertificateArgs
    {
        #region Public properties...

        public KeyAlgorithm KeyAlgorithm { get; set; }
        /// <summary>
        /// Read only when KeyAlgorithm is not RSA; its enum description names the curve.
        /// </summary>
        public KeyCurve KeyCurve { get; set; }
        public KeySize KeySize { get; set; }
        public SignatureAlgorithm SignatureAlgorithm { get; set; }
        public int ValidDays { get; set; }

        /// <summary>
        /// GenerateCertificate sets this to the current UTC date after every OpenSSL call succeeds.
        /// </summary>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// This and each subject field below reach the configuration only when non-empty.
        /// </summary>
        public string CountryName { get; set; }

        public string StateProvince { get; set; }

        public string Locality { get; set; }

        public string OrganizationName { get; set; }

        public string OrganizationalUnit { get; set; }

        public string CommonName { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Each entry is prefixed by its type's enum description; an empty list leaves out the
        /// subject alternative name line.
        /// </summary>
        public IList<(string name, AlternativeNameType nameType)> AlternativeNames { get; } = new List<(string name, AlternativeNameType nameType)>();

        public int CrlValidDays { get; set; }

        #endregion

        public static CertificateArgs GetDefaultSettingsCertificateArgs()
        {
            var result = Properties.Settings.Default.CertificateArgs;

            /*
                Use those default values in case the settings object is empty
            */
            if (result == null)
            {
                // Fallback when nothing is saved; subject fields stay null and so are omitted.
                result = new CertificateArgs
                {
                    KeyAlgorithm = KeyAlgorithm.RSA,
                    KeySize = KeySize.KeySize2048,
                    SignatureAlgorithm = SignatureAlgorithm.Sha256,
                    ValidDays = 365,
                    CrlValidDays = 365
                };    
            }
            
            return result;
        }
    }
}
