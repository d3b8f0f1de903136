using System;
using System.Runtime.InteropServices;

namespace WelvoTix
{
    public static class ShellFolders
    {
        /// <summary>
        /// Returns the current folder redirection locations for AppData.
        /// </summary>
        [DllImport("Shell32.dll")]
        private static extern int SHGetSpecialFolderPath(
                                    IntPtr hwndOwner,
                                    IntPtr lpszPath,
                                    int csidl,
                                    int fCreate);
        private static readonly IntPtr NULL = IntPtr.Zero;
        private const int MAX_PATH = 256;
        private const int TRUE = 1, FALSE = 0;
        /// <summary>
        /// These are the shell CSIDL identifiers for the all-users AppData and Documents folders.
        /// </summary>
        private const int CSIDL_COMMON_APPDATA = 0x0023; // Common AppData
        private const int CSIDL_COMMON_DOCUMENTS = 0x002e; // Common Documents
        
        /// <summary>
        /// The framework value is returned whenever the shell call fails or throws, because the
        /// empty catch keeps the default.
        /// </summary>
        public static string GetCommonAppDataPath()
        {
            //Default in case the API calls fail.
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            try
            {
                // The buffer holds MAX_PATH bytes, which is room for 256 single-byte characters.
                IntPtr ptr = Marshal.AllocHGlobal(MAX_PATH); //allocate some unmanaged memory for pointer.
                //Call the API.
                int flag = SHGetSpecialFolderPath(NULL, ptr, CSIDL_COMMON_APPDATA, FALSE);
                //If the api call succeeds get the value from the pointer.
                if (TRUE == flag)
                {
                    // The buffer is read as a null-terminated ANSI string.
                    appDataPath = Marshal.PtrToStringAnsi(ptr);
                }
                // The buffer is freed only after its contents have been copied into a managed
                // string.
                Marshal.FreeHGlobal(ptr);
            }
            catch
            { }
            return appDataPath;
        }

        /// <summary>
        /// Unlike GetCommonAppDataPath, the fallback here is the current user's Personal folder,
        /// not a shared folder.
        /// </summary>
        public static string GetCommonDocumentsPath()
        {
            // Default in case the API call fails.
            string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            try
            {
                IntPtr ptr = Marshal.AllocHGlobal(MAX_PATH); //allocate some unmanaged memory for pointer.
                //Call the API.
                int flag = SHGetSpecialFolderPath(NULL, ptr, CSIDL_COMMON_DOCUMENTS, FALSE);
                //If the api call succeeds get the value from the pointer.
                if (TRUE == flag)
                {
                    documentsPath = Marshal.PtrToStringAnsi(ptr);
                }
                Marshal.FreeHGlobal(ptr);
            }
            catch
            { }
            return documentsPath;
        }
    }
}
