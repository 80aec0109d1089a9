/*
 * Exposes Win32 functions from user32, gdi32, uxtheme and shell32 to the controls, with structs
 * laid out in the order the native calls read and write them. Most imports are exposed as they
 * are, while GetFocus and PaintWindow call user32 first and, when the DLL or its entry point
 * cannot be found, fall back to Windows Forms equivalents.
 */
using System;
using System.Runtime.InteropServices;

namespace Eden.Src.Utils
{
    /// <summary>
    /// Win32 calls (user32, gdi32, shell32, uxtheme) that the controls make.
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// Sent through SendMessage, a wParam of 0 stops the window from redrawing and 1 lets it
        /// redraw again.
        /// </summary>
        public const int WM_SETREDRAW = 0x000B;

        /// <summary>
        /// Right and Bottom are edge coordinates, not sizes, so a window from Left 100 to Right 340
        /// is 240 pixels wide.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// The fixed sizes 260 and 80 match the native inline character arrays, so cbFileInfo
        /// passed to SHGetFileInfo must be Marshal.SizeOf of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        /// <summary>
        /// cbSize must hold Marshal.SizeOf of this struct before SHGetStockIconInfo is called, or
        /// the call fails.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHSTOCKICONINFO
        {
            public uint cbSize;
            public IntPtr hIcon;
            public int iSysIconIndex;
            public int iIcon;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szPath;
        }

        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        private static extern IntPtr User32GetFocus();

        /// <summary>
        /// The window that has the keyboard focus; where user32 is missing (Mono), the focused
        /// control of the active form, or zero.
        /// </summary>
        public static IntPtr GetFocus()
        {
            try
            {
                return User32GetFocus();
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                // Walks down through nested containers via ActiveControl until it reaches a
                // control that is not a container or has no active child.
                System.Windows.Forms.Control focused = System.Windows.Forms.Form.ActiveForm;
                while (focused is System.Windows.Forms.ContainerControl container && container.ActiveControl != null)
                {
                    focused = container.ActiveControl;
                }
                // Reading Handle on a control without one would create it, so such a control
                // yields zero instead.
                return focused != null && focused.IsHandleCreated ? focused.Handle : IntPtr.Zero;
            }
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>
        /// Paints over the control's whole window (GetWindowDC); where user32 is missing (Mono), over its window as
        /// Graphics.FromHwnd gives it.
        /// </summary>
        public static void PaintWindow(System.Windows.Forms.Control control, Action<System.Drawing.Graphics> paint)
        {
            try
            {
                // GetWindowDC covers the non-client area too, so borders and caption can be
                // painted.
                IntPtr hdc = GetWindowDC(control.Handle);
                using (var g = System.Drawing.Graphics.FromHdc(hdc))
                    paint(g);
                // The Graphics is disposed first, and only then is the device context handed back
                // to the system.
                ReleaseDC(control.Handle, hdc);
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                // FromHwnd gives only the client area, so borders are not painted in this
                // fallback.
                using (var g = System.Drawing.Graphics.FromHwnd(control.Handle))
                    paint(g);
            }
        }

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Passing IntPtr.Zero unlocks the window locked earlier.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Icon handles returned in SHFILEINFO.hIcon or SHSTOCKICONINFO.hIcon belong to the caller
        /// and are freed here.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        public static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int SHGetStockIconInfo(uint siid, uint uFlags, ref SHSTOCKICONINFO psii);
    }
}
