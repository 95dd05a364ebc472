// Stand-in for the maker's Torrimex.HID library, which can't be had: the window operations and the
// message-loop interceptor that OsdForm uses. SetWindowPos goes to user32 as on Windows; under Mono
// that is the native stand-in stubs/user32.c.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Torrimex.HID
{
    /// <summary>
    /// Receives a window message.
    /// </summary>
    public delegate void WndProcDelegate(ref Message m);

    /// <summary>
    /// A window that passes the messages of its message loop to subscribers.
    /// </summary>
    public interface IMessageLoopInterceptor
    {
        event WndProcDelegate WindowsMessageReceived;
    }

    /// <summary>
    /// Win32 window operations.
    /// </summary>
    public static class WindowOperations
    {
        /// <summary>
        /// The window messages that the OSD reads.
        /// </summary>
        public enum WindowMessage
        {
            WM_KEYDOWN = 0x0100
        }

        public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        public const uint SWP_NOSIZE = 0x0001;
        public const uint SWP_NOMOVE = 0x0002;

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);
    }
}
