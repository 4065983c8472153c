/*
 * Event data carrying one exception; only the constructor sets Exception, and it accepts null
 * unchecked.
 */
using System;

namespace TORRELIO.Common
{
    public class ExceptionEventArgs : EventArgs
    {
        public Exception Exception { get; private set; }

        /// <summary>
        /// Makes a new instance of the ExceptionEventArgs class from the given exception.
        /// </summary>
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }
    }
}
