/*
 * Imports user32 DestroyIcon, which frees native icon handles after cloning.
 */
using System;
using System.Runtime.InteropServices;

namespace de.obtenix.system.cIconHelper 
{
    public class User32
    {
        [DllImport("User32.dll")]
        public static extern int DestroyIcon(IntPtr hIcon);
    }
}
