/*
 * Display data for one CA certificate: its subject name and creation date, plus the certificate
 * object itself.
 */
using System;

namespace CertificateGenerator
{
    public class ProjectedCertificate
    {
        public string SubjectName { get; set; }
        public DateTime? CreationDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public Certificate ConnectedCertificate { get; set; }
    }
}
