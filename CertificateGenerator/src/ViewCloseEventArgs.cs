/*
 * Event payload carrying why a view is closing, set once at construction.
 */
using System;

namespace CertificateGenerator
{
    public class ViewCloseEventArgs : EventArgs
    {
        public ViewCloseReason ViewCloseReason { get; }

        public ViewCloseEventArgs(ViewCloseReason viewCloseReason)
        {
            ViewCloseReason = viewCloseReason;
        }
    }
}
