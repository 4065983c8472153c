/*
 * Event data carrying one IP address, stored as given without a null check.
 */
using System;
using System.Net;

namespace CertificateGenerator
{
    public class IPEventArgs : EventArgs
    {
        public IPAddress IPAddress { get; }

        public IPEventArgs(IPAddress ipAddress)
        {
            IPAddress = ipAddress;
        }
    }
}
