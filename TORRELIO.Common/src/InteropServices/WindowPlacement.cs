namespace TORRELIO.Common.InteropServices
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>The placement of a window, laid out as user32's WINDOWPLACEMENT and serializable to XML.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowPlacement
    {
        /// <summary>The size of the structure, in bytes.</summary>
        public int Length;

        /// <summary>The flags that control the position of the minimized window.</summary>
        public int Flags;

        /// <summary>The show state of the window.</summary>
        public ShowWindowCommand ShowCmd;

        /// <summary>The upper-left corner of the window when it is minimized.</summary>
        public WindowPoint MinPosition;

        /// <summary>The upper-left corner of the window when it is maximized.</summary>
        public WindowPoint MaxPosition;

        /// <summary>The window's coordinates when it is restored.</summary>
        public WindowRectangle NormalPosition;

        /// <summary>Gets a placement with its <see cref="Length"/> set, ready to be filled by GetWindowPlacement.</summary>
        public static WindowPlacement Default => new WindowPlacement { Length = Marshal.SizeOf(typeof(WindowPlacement)) };
    }

    /// <summary>A point, laid out as user32's POINT.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowPoint
    {
        /// <summary>The x-coordinate.</summary>
        public int X;

        /// <summary>The y-coordinate.</summary>
        public int Y;
    }

    /// <summary>A rectangle, laid out as user32's RECT.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowRectangle
    {
        /// <summary>The x-coordinate of the upper-left corner.</summary>
        public int Left;

        /// <summary>The y-coordinate of the upper-left corner.</summary>
        public int Top;

        /// <summary>The x-coordinate of the lower-right corner.</summary>
        public int Right;

        /// <summary>The y-coordinate of the lower-right corner.</summary>
        public int Bottom;
    }
}
