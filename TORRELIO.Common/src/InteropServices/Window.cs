namespace TORRELIO.Common.InteropServices
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>Provides utility methods to handle common window interop operations.</summary>
    public class Window
    {
        /// <summary>Sets the state of a window from a specified placement "value" in XML format.</summary>
        /// <param name="windowHandle">The window handle.</param>
        /// <param name="placementString">The placement string, as returned from the GetPlacement method.</param>
        /// <exception cref="Win32Exception">SetWindowPlacement returned false. Call Marshal.GetLastWin32Error for more information.</exception>
        public static void SetPlacement(IntPtr windowHandle, string placementString)
        {
            if (string.IsNullOrEmpty(placementString))
            {
                return;
            }

            WindowPlacement placement;
            using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(placementString)))
            {
                var xmlSerializer = new XmlSerializer(typeof(WindowPlacement));
                placement = (WindowPlacement)xmlSerializer.Deserialize(memoryStream);
            }

            // Prevent the window from starting minimized, if it were exited minimized
            if (new[] { ShowWindowCommand.Hide, ShowWindowCommand.ShowMinimized, ShowWindowCommand.Minimize, ShowWindowCommand.ShowMinNoActive, ShowWindowCommand.ForceMinimize }.Contains(placement.ShowCmd))
            {
                placement.ShowCmd = ShowWindowCommand.Normal;
            }

            placement.Length = Marshal.SizeOf(typeof(WindowPlacement));
            placement.Flags = 0;

            if (!NativeMethods.SetWindowPlacement(windowHandle, ref placement))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        /// <summary>Gets the placement for the specified window.</summary>
        /// <param name="windowHandle">The window handle.</param>
        /// <returns>The XML formatted placement string.</returns>
        /// <exception cref="Win32Exception">GetWindowPlacement returned false. Call Marshal.GetLastWin32Error for more information.</exception>
        public static string GetPlacement(IntPtr windowHandle)
        {
            var placement = WindowPlacement.Default;
            if (!NativeMethods.GetWindowPlacement(windowHandle, ref placement))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            Encoding encoding = Encoding.UTF8;
            MemoryStream memoryStream = null;
            bool disposeStream = true;
            try
            {
                memoryStream = new MemoryStream();
                using (var xmlWriter = new XmlTextWriter(memoryStream, encoding))
                {
                    disposeStream = false;
                    var xmlSerializer = new XmlSerializer(typeof(WindowPlacement));
                    xmlSerializer.Serialize(xmlWriter, placement);

                    var xmlBytes = memoryStream.ToArray();
                    return encoding.GetString(xmlBytes);
                }
            }
            finally
            {
                if (disposeStream)
                {
                    memoryStream?.Dispose();
                }
            }
        }
    }
}
