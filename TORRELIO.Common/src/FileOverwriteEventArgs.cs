/*
 * Cancellable event data naming a file; handlers read Filename and may set the inherited Cancel
 * flag.
 */
using System.ComponentModel;

namespace TORRELIO.Common
{
    public class FileOverwriteEventArgs : CancelEventArgs
    {
        public string Filename { get; private set; }

        /// <summary>
        /// Makes a new instance of the FileOverwriteEventArgs class.
        /// </summary>
        public FileOverwriteEventArgs(string filename)
        {
            Filename = filename;
        }
    }
}
