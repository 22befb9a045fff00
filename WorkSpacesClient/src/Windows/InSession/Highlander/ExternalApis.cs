using System;
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Windows.InSession.Highlander
{
    /// <summary>
    /// Raw kernel32 imports for loading native libraries and resolving their exports at run time.
    /// </summary>
    public static class ExternalApis
    {
        #region Import windows library function
        /// <summary>
        /// Load a module (typically a dll)
        /// </summary>
        /// <param name="dllToLoad">Name of the dll to load.</param>
        /// <returns>return the address of the loaded dll.</returns>
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        /// <summary>
        /// get the function from the name from the address
        /// </summary>
        /// <param name="hModule">The address of the loaded dll.</param>
        /// <param name="procedureName">function name</param>
        /// <returns>return the function address.</returns>
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        /// <summary>
        /// free the use of a module dll.
        /// </summary>
        /// <param name="hModule">The address of the loaded dll.</param>
        /// <returns>return true if it's successful.</returns>
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// get the error code.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern uint GetLastError(); 
        #endregion
    }
}
