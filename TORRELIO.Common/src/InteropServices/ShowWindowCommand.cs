namespace TORRELIO.Common.InteropServices
{
    /// <summary>The show states of a window, with user32's values.</summary>
    public enum ShowWindowCommand
    {
        /// <summary>Hides the window.</summary>
        Hide = 0,

        /// <summary>Activates and shows the window in its original size and position.</summary>
        Normal = 1,

        /// <summary>Activates the window and shows it minimized.</summary>
        ShowMinimized = 2,

        /// <summary>Activates the window and shows it maximized.</summary>
        ShowMaximized = 3,

        /// <summary>Shows the window in its most recent size and position without activating it.</summary>
        ShowNoActivate = 4,

        /// <summary>Activates the window and shows it in its current size and position.</summary>
        Show = 5,

        /// <summary>Minimizes the window and activates the next top-level window.</summary>
        Minimize = 6,

        /// <summary>Shows the window minimized without activating it.</summary>
        ShowMinNoActive = 7,

        /// <summary>Shows the window in its current size and position without activating it.</summary>
        ShowNA = 8,

        /// <summary>Activates the window and restores it to its original size and position.</summary>
        Restore = 9,

        /// <summary>Shows the window as the program that started it asked.</summary>
        ShowDefault = 10,

        /// <summary>Minimizes the window, even if the thread that owns it is not responding.</summary>
        ForceMinimize = 11
    }
}
