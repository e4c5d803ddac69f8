using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace de.obtenix.system.cIconHelper 
{
    /// <summary>
    /// SHGetFileInfo of the Windows shell. Where shell32 is not there (Mono on Linux) the icon
    /// comes from the standard icons: a folder gets the Windows-logo icon, a file the application icon.
    /// </summary>
    public class Shell32
    {
        public const uint SHGFI_ICON = 0x000000100;
        public const uint SHGFI_LINKOVERLAY = 0x000008000;
        public const uint SHGFI_LARGEICON = 0x000000000;
        public const uint SHGFI_SMALLICON = 0x000000001;
        public const uint SHGFI_OPENICON = 0x000000002;
        public const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
        public const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        public const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;

        public const int MAX_PATH = 256;

        /// <summary>
        /// CharSet.Auto here and on the import keeps the strings as wide as the entry point picked;
        /// cbFileInfo must be Marshal.SizeOf(typeof(SHFILEINFO)).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("Shell32.dll", EntryPoint = "SHGetFileInfo", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfoNative(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        public static IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags)
        {
            // Only Win32NT reaches shell32; every other platform takes the fallback.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return SHGetFileInfoNative(pszPath, dwFileAttributes, ref psfi, cbFileInfo, uFlags);
            }
            // The fallback ignores the path and flags and fills only hIcon.
            Icon oIcon = (dwFileAttributes & FILE_ATTRIBUTE_DIRECTORY) != 0 ? SystemIcons.WinLogo : SystemIcons.Application;
            // This handle belongs to a shared system icon and must not be destroyed.
            psfi.hIcon = oIcon.Handle;
            // Zero reads as failure to the caller, though hIcon is set.
            return IntPtr.Zero;
        }
    }
}
