using System;
using System.Runtime.InteropServices;

namespace ServerConfig
{
    /// <summary>
    /// Win32 interop declarations from User32.dll.
    /// </summary>
    public class User32
    {
        // If you store the returned handle from ExtractIcon,
        // you should call DestroyIcon on it when done with it.
        [DllImport("User32.dll")]
        public static extern int DestroyIcon(IntPtr hIcon);
    }
}
