/*
 * Adds string formatting, hex printing and exception reporting extensions. FullDescription builds
 * a multi-line report: a header and details for the exception, then each inner exception found by
 * a depth-first walk with a dotted path label, then the outer stack trace. All text comes from
 * resource format strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using TORRELIO.Common.Properties;

namespace TORRELIO.Common
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Returns a new string with the specified object inserted at the specified format item.
        /// </summary>
        public static string Format(this string format, params object[] args)
        {
            if (format == null)
            {
                throw new ArgumentNullException(nameof(format));
            }

            return string.Format(format, args);
        }

        #region Printing functions
        public static string ToHexString(this IEnumerable<byte> byteValues)
        {
            if (byteValues == null)
            {
                throw new ArgumentNullException(nameof(byteValues));
            }

            // Delegates to Converter with an empty separator, so {0x0A, 0xFF} prints as 0AFF.
            return Converter.ToHexString(byteValues, string.Empty);
        }
        #endregion

        #region Exception extensions
        /// <summary>
        /// Assumes includeStackTrace to be true.
        /// </summary>
        public static string FullDescription(this Exception exc)
        {
            return FullDescription(exc, true);
        }

        public static string FullDescription(this Exception exc, bool includeStackTrace)
        {
            if (exc == null)
            {
                throw new ArgumentNullException(nameof(exc));
            }

            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Format(Resources.ExceptionDescription_AnExceptionHasOccurred, exc.GetType()));

            foreach (var item in GetExceptionDetails(exc))
            {
                sb.AppendLine(item);
            }

            //  skip first in collection since it is the original exception, inner exceptions start from second item.
            foreach (var exception in GetAllExceptions(exc, string.Empty).Skip(1))
            {
                sb.AppendLine(string.Format(Resources.ExceptionDescription_InnerException, exception.Item2));
                sb.AppendLine(string.Format(Resources.ExceptionDescription_ExceptionType, exception.Item1.GetType()));

                foreach (var item in GetExceptionDetails(exception.Item1))
                {
                    sb.AppendLine(item);
                }
            }

            if (includeStackTrace)
            {
                // Only the outermost exception's stack trace is printed; inner exceptions
                // contribute only their message and codes.
                sb.AppendLine(string.Format(Resources.ExceptionDescription_StackTrace, exc.StackTrace));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Because this is an iterator, its null check runs on the first MoveNext, not when the
        /// method is called.
        /// </summary>
        private static IEnumerable<string> GetExceptionDetails(Exception exc)
        {
            if (exc == null)
            {
                throw new ArgumentNullException(nameof(exc));
            }

            yield return string.Format(Resources.ExceptionDescription_ExceptionMessage, exc.Message);

            if (exc is SocketException socketException)
            {
                yield return string.Format(Resources.ExceptionDescription_SocketException_ErrorCode, socketException.SocketErrorCode);
            }

            if (exc is Win32Exception win32Exception)
            {
                // A Win32Exception reports its native error code here.
                yield return string.Format(Resources.ExceptionDescription_Win32Exception_NativeErrorCode, win32Exception.NativeErrorCode);
            }
        }

        private static IEnumerable<Tuple<Exception, string>> GetAllExceptions(Exception exception, string path)
        {
            yield return Tuple.Create(exception, path);

            // AggregateException's InnerException is only the first of its InnerExceptions, so the
            // else branch keeps that exception from being visited twice.
            if (exception is AggregateException aggregateException)
            {
                // Children are numbered from 1. The root's children get bare numbers, and deeper
                // ones extend the parent's path with a dot, so the second child of node 1 is 1.2.
                foreach (var nestedTuple in aggregateException.InnerExceptions.SelectMany((item, index) => GetAllExceptions(item, string.IsNullOrEmpty(path) ? 1 + index + "" : path + "." + (1 + index))))
                {
                    yield return nestedTuple;
                }
            }
            else if (exception.InnerException != null)//non-aggregate exception with inner exception
            {
                foreach (var nestedTuple in GetAllExceptions(exception.InnerException, string.IsNullOrEmpty(path) ? 1 + "" : path + "." + 1))
                {
                    yield return nestedTuple;
                }
            }
        }
        #endregion Exception extensions
    }
}
