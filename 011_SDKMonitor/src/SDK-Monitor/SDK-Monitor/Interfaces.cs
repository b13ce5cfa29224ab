/*
 * Declares native entry points: registry open, query and close from advapi32, a working-directory
 * setter from kernel32, and MGW000.dll session functions that Program calls in order to read a
 * server version string.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SDKComercial_Conector
{
    class Interfaces
    {
        #region Registry

        /// <summary>
        /// Opens subKey under the given root handle with the requested access mask; on a 0 return
        /// the caller holds hkResult and releases it with RegCloseKey.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        public static extern int RegOpenKeyEx(UIntPtr hKey, String subKey, Int32 ulOptions, Int32 samDesired, out UIntPtr hkResult);

        [DllImportAttribute("advapi32")]
        public static extern int RegCloseKey(UIntPtr hKey);   // returns 0 if successful; non-zero on error  

        /// <summary>
        /// The lpcbData argument goes in as the buffer size in bytes and comes back as the byte
        /// count written; the call returns 0 on success, else a Win32 error code.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueExW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int RegQueryValueEx(UIntPtr hKey, string lpValueName, Int32 lpReserved_MustBeZero, out UInt32 lpType, StringBuilder lpData, ref UInt32 lpcbData);

        #endregion Registry

        #region Kernel32

        [DllImport("KERNEL32")]
        public static extern Int32 SetCurrentDirectory(string pPtrDirActual);

        #endregion

        #region Funciones Comerciales

        /// <summary>
        /// These bind by export name with default marshalling, so strings go as ANSI;
        /// fVersionServidor writes into the caller's StringBuilder, whose capacity must hold the
        /// reply.
        /// </summary>
        [DllImport("MGW000.dll")]
        public static extern int fSetNombrePAQ(string aNombrePAQ);

        [DllImport("MGW000.dll")]
        public static extern int fInicioSesionSDK(string aUsuario, string aContrasenia);

        [DllImport("MGW000.dll")]
        public static extern void fVersionServidor(StringBuilder Mensaje);

        [DllImport("MGW000.dll")]
        public static extern void fTerminaSDK();

        #endregion Funciones Comerciales
    }
}
