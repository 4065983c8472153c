/*
 * Event payload that hands subscribers one alternative-name view, fixed in the constructor and
 * read-only afterwards.
 */
using System;

namespace CertificateGenerator
{
    public class AlternativeNameViewEventArgs : EventArgs
    {
        public IAlternativeNameView AlternativeNameView { get; }

        public AlternativeNameViewEventArgs(IAlternativeNameView alternativeNameView)
        {
            AlternativeNameView = alternativeNameView;
        }
    }
}
