/*
 * Turns trace output into .NET events. The TraceListener subclass wraps each written message in
 * TraceMessageEventArgs, stamped with the local time of receipt and flagged by whether it ended a
 * line. It then raises TraceMessageReceived synchronously on the thread that traced.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace TORRELIO.Common
{
    public class TraceMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the time at which this trace event was generated.
        /// </summary>
        public DateTime TimeStamp { get; private set; }

        /// <summary>
        /// Gets the message that came with this trace event.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Gets a value indicating whether or not the message terminates the current line or not.
        /// <para />
        /// Always <see cref=" true"/> for <see cref="Trace.TraceInformation(string)"/> and related functions. Will depend on the method called for <see cref="Trace.Write(object)"/> and <see cref="Trace.WriteIf(bool, object)"/> and related functions.
        /// </summary>
        public bool TerminatesLine { get; private set; }

        /// <summary>
        /// Only the constructor sets the properties, so the args do not change after they are
        /// raised.
        /// </summary>
        public TraceMessageEventArgs(string message, bool terminatesLine)
        {
            TimeStamp = DateTime.Now;
            Message = message;
            TerminatesLine = terminatesLine;
        }
    }

    /// <summary>
    /// Raises events when messages are traced on the listener.<para/>
    /// For information on how to set up trace listeners, please refer to msdn documentation on <see cref="TraceListener"/>
    /// </summary>
    public class EventRaisingTraceListener : TraceListener
    {
        /// <summary>
        /// Occurs when a message is traced on this listener.
        /// </summary>
        public event EventHandler<TraceMessageEventArgs> TraceMessageReceived;
        public void OnTraceMessageReceived(TraceMessageEventArgs e)
        {
            // Copies the delegate once, so an unsubscribe on another thread between the null check
            // and the call cannot cause a NullReferenceException.
            EventHandler<TraceMessageEventArgs> handler = Volatile.Read(ref TraceMessageReceived);
            handler?.Invoke(this, e);
        }

        public override void Write(string message)
        {
            // Write passes false and WriteLine passes true, which lets subscribers join partial
            // writes into whole lines.
            OnTraceMessageReceived(new TraceMessageEventArgs(message, false));
        }

        public override void WriteLine(string message)
        {
            OnTraceMessageReceived(new TraceMessageEventArgs(message, true));
        }
    }
}
