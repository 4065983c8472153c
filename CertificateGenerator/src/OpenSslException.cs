/*
 * Raised when the OpenSSL tool exits with a nonzero code, with the tool's output as its message.
 */
using System;

namespace CertificateGenerator
{
    public class OpenSslException : Exception
    {
        public OpenSslException()
        { }

        public OpenSslException(string message) : base(message)
        { }

        public OpenSslException(string message, Exception inner) : base(message, inner)
        { }
    }
}
