/*
 * Event payload carrying a ProtocolTypes value, possibly several combined flags, fixed at
 * construction.
 */
using System;

namespace CertificateGenerator
{
    public class ProtocolsToAssignEventArgs : EventArgs
    {
        public ProtocolTypes ProtocolsToAssign { get; }

        public ProtocolsToAssignEventArgs(ProtocolTypes protocolsToAssign)
        {
            ProtocolsToAssign = protocolsToAssign;
        }
    }
}
