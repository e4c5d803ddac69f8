using System;
using System.Drawing;
using System.Runtime.InteropServices;
using de.obtenix.store;

namespace de.obtenix.system.cIconHelper 
{
	/// <summary>
	/// Contains static methods to read icons and members describing the icon size.
	/// </summary>
	public class cIconReader
	{
        /// <summary>
        /// Options to specify the size of icons to return.
        /// </summary>
        public enum IconSize
        {
            /// <summary>
            /// Specify large icon - 32 pixels by 32 pixels.
            /// </summary>
            Large = 0,
            /// <summary>
            /// Specify small icon - 16 pixels by 16 pixels.
            /// </summary>
            Small = 1
        }

        /// <summary>
        /// Options to specify the state of the folder icon
        /// </summary>
        public enum FolderType
        {
            /// <summary>
            /// The open folder icon
            /// </summary>
            Open = 0,

            /// <summary>
            /// The closed folder icon
            /// </summary>
            Closed = 1,
        }

        /// <summary>
        /// Passing FILE_ATTRIBUTE_NORMAL with USEFILEATTRIBUTES lets the shell choose the icon from
        /// the name or extension alone; the file need not exist.
        /// </summary>
        public static System.Drawing.Icon GetFileIcon(String name, IconSize size, bool linkOverlay)
        {
            Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();

            uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

            if (true == linkOverlay)
                flags += Shell32.SHGFI_LINKOVERLAY;

            /* Check the size specified for return */
            if (IconSize.Small == size)
                flags += Shell32.SHGFI_SMALLICON;
            else
                flags += Shell32.SHGFI_LARGEICON;

            Shell32.SHGetFileInfo(name,
                Shell32.FILE_ATTRIBUTE_NORMAL,
                ref shfi,
                (uint)Marshal.SizeOf(shfi),
                flags);

            /* Copy (clone) the returned icon to a new object, thus allowing us to clean-up properly */
            Icon icon = (Icon)System.Drawing.Icon.FromHandle(shfi.hIcon).Clone();
            User32.DestroyIcon(shfi.hIcon);     /* Cleanup */
            return icon;
        }

        /// <summary>
        /// A null path with the directory attribute returns the generic folder icon.
        /// </summary>
        public static System.Drawing.Icon GetFolderIcon(IconSize size, FolderType folderType)
        {
            uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

            if (FolderType.Open == folderType)
                flags += Shell32.SHGFI_OPENICON;

            if (IconSize.Small == size)
                flags += Shell32.SHGFI_SMALLICON;
            else
                flags += Shell32.SHGFI_LARGEICON;

            /* Get the folder icon */
            Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();

            Shell32.SHGetFileInfo(null,
                Shell32.FILE_ATTRIBUTE_DIRECTORY,
                ref shfi,
                (uint)Marshal.SizeOf(shfi),
                flags);

            System.Drawing.Icon.FromHandle(shfi.hIcon);     // Load the icon from an HICON handle

            // Now clone the icon, so that it can be successfully stored in an ImageList
            System.Drawing.Icon icon = (Icon)System.Drawing.Icon.FromHandle(shfi.hIcon).Clone();
            User32.DestroyIcon(shfi.hIcon);     /* Cleanup */
            
            return icon;
        }

    }

}
