using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace cyneVex.Tools.SlideShow.Helper
{
    /// <summary>
    /// Win32 calls on a window's handle. A window without a handle yet gets them once it has one.
    /// </summary>
    public static class WndProcHelper
    {
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_SCREENSAVE = 0xF140;
        private const int SC_MONITORPOWER = 0xF170;

        private static readonly IntPtr HWND_BOTTOM = new IntPtr(1);
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOACTIVATE = 0x0010;

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

        /// <summary>
        /// While the window is open, the screen saver and display power-off are kept away.
        /// </summary>
        public static void SetUnInterruptibleWindow(Window window)
        {
            SetScreenSaverFilter(window, true);
        }

        /// <summary>
        /// Gives the screen saver and display power-off back.
        /// </summary>
        public static void SetInterruptibleWindow(Window window)
        {
            SetScreenSaverFilter(window, false);
        }

        /// <summary>
        /// Puts the window below all other windows.
        /// </summary>
        public static void SetBottom(Window window)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            if (handle != IntPtr.Zero)
            {
                SetWindowPos(handle, HWND_BOTTOM, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);
            }
        }

        private static void SetScreenSaverFilter(Window window, bool filter)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            if (handle == IntPtr.Zero)
            {
                // Handlers run in the order they were added, so the last call before the handle
                // exists decides.
                window.SourceInitialized += (sender, e) => SetScreenSaverFilter(window, filter);
                return;
            }

            HwndSource source = HwndSource.FromHwnd(handle);
            source.RemoveHook(FilterScreenSaverAndPower);
            if (filter)
            {
                source.AddHook(FilterScreenSaverAndPower);
            }
        }

        private static IntPtr FilterScreenSaverAndPower(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SYSCOMMAND)
            {
                int command = wParam.ToInt32() & 0xFFF0;
                if (command == SC_SCREENSAVE || command == SC_MONITORPOWER)
                {
                    handled = true;
                }
            }
            return IntPtr.Zero;
        }
    }
}
