/*
 * Probes a server install and prints one line, "error|version|spack". fAbreSDK reads a base
 * directory from the registry and makes it the working directory, starts an executable under
 * Program Files if one exists, then reads a host from SACI.ini in the user profile and pings it.
 * Only after a successful ping does it open an SDK session, ask for the version string and end the
 * session. The reply is split into a version part and a service-pack part.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;


namespace SDKComercial_Conector
{
    class Program
    {
        public static byte bLicencia;
        static void Main(string[] args)
        {
            results result = fAbreSDK();

            // Null fields print as empty text: for example "1|sin respuesta del servidor|" when
            // the ping fails, or "0|12.1.3|Service Pack 2" on success.
            Console.WriteLine(result.error + "|" + result.version + "|" + result.spack);

        }

        /// <summary>
        /// Returns error 0 with the parsed version on success, and 1 when there is no usable
        /// SACI.ini host or it does not answer. If the registry key cannot be opened it returns the
        /// RegOpenKeyEx code, and otherwise the fSetNombrePAQ code.
        /// </summary>
        public static results fAbreSDK()
        {
            StringBuilder strBuilderMensaje = new StringBuilder(512);
            int lError = 0;
            string sRuta = "";
            string sNombrePAQ = "";
            // On a 64-bit OS the key is read from the WOW6432Node view, where 32-bit software
            // keeps its registry keys.
            sRuta = (Environment.Is64BitOperatingSystem)? "SOFTWARE\\WOW6432Node\\Computación en Acción, SA CV\\CONTPAQ I COMERCIAL" : "SOFTWARE\\Computación en Acción, SA CV\\CONTPAQ I COMERCIAL";    //Ruta del Registry

            sNombrePAQ = "CONTPAQ I COMERCIAL";                  //Nombre Corto del PAQ
            bLicencia = 205;

            // This is the predefined root handle passed as the parent key to RegOpenKeyEx, opened
            // only with KEY_QUERY_VALUE access.
            UIntPtr hKey = new UIntPtr(0x80000002u);

            const int KEY_QUERY_VALUE = 0x0001;

            int ret;
            UIntPtr hkResult;

            StringBuilder lpData = new StringBuilder(255);
            StringBuilder lpValueName = new StringBuilder(255);
            StringBuilder strBuilder = new StringBuilder(512);

            //===============================================================
            //OBTENEMOS EL DIRECTORIO BASE DE LOS SDKs
            //===============================================================
            ret = Interfaces.RegOpenKeyEx(hKey, sRuta, 0, KEY_QUERY_VALUE, out hkResult);

            // A failed open returns at once with the Win32 code in error and a message in version;
            // spack stays null.
            if (ret != 0)
            {
                var errorResult = new results()
                {
                    error = ret,
                    version = "Error al abrir el Registry"
                };
                
                return errorResult;
            }

            StringBuilder lpData2 = new StringBuilder(1024);
            uint cnLength = 1024;
            uint cnType;

            // cnLength counts bytes, so 1024 bytes hold at most 512 UTF-16 characters of the path.
            ret = Interfaces.RegQueryValueEx(hkResult, "DirectorioBase", 0, out cnType, lpData2, ref cnLength);

            if (ret != 0)
            {
                ret = Interfaces.RegCloseKey(hkResult);
            }

            // This must happen before any MGW000 call, because the first such call loads that DLL
            // and the current directory is part of the Windows DLL search order.
            ret = Interfaces.SetCurrentDirectory(lpData2.ToString());

            //===============================================================
            //INICIAMOS COMERCIAL PARA EVITAR QUE CIERRAN EL SDK
            //===============================================================

            // build the path pointing to the executable
            bool bCommercialRunning = false;
            // On a 64-bit OS the executable is looked for under the 32-bit Program Files folder.
            string strExeFilePath = (Environment.Is64BitOperatingSystem)? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Compac\\COMERCIAL", "CONTPAQiSaci.exe") : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Compac\\COMERCIAL", "CONTPAQiSaci.exe");

            // create the Process object to execute the file
            if (System.IO.File.Exists(strExeFilePath))
            {
                // The using block only disposes the Process object; the started program keeps
                // running and is not waited on.
                using (Process processTest = new Process())
                {
                    processTest.StartInfo.FileName = strExeFilePath;
                    processTest.StartInfo.Arguments = String.Empty;
                    processTest.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                    processTest.StartInfo.UseShellExecute = false;
                    processTest.StartInfo.RedirectStandardOutput = false;
                    processTest.StartInfo.RedirectStandardError = false;
                    processTest.StartInfo.Verb = "runas";
                    processTest.StartInfo.CreateNoWindow = true;
                    processTest.Start();
                }
            }

            //===============================================================
            //PROBAMOS CONEXIÓN SI ES POSIBLE
            //===============================================================
            string sSaciIniPath = Environment.GetEnvironmentVariable("USERPROFILE");
            
            if(!String.IsNullOrEmpty(sSaciIniPath)) {
                sSaciIniPath = Path.Combine(sSaciIniPath, "SACI.ini");
                if (System.IO.File.Exists(sSaciIniPath))
                {
                    // This takes the first line that holds the URL prefix; if no line matches, the
                    // ping is skipped and bCommercialRunning stays false.
                    string strConnection = System.IO.File.ReadAllLines(sSaciIniPath).ToList().FirstOrDefault(x => x.Contains("Saci=http://"));
                    
                    if (strConnection != null) {
                        string strIP = strConnection.Replace("Saci=http://", "").Replace(":9080/saci/", "");

                        if (!String.IsNullOrEmpty(strIP)){
                            Ping ping = new Ping();
                            try
                            {
                                // If the send itself fails it throws PingException, which is
                                // treated as unreachable; any status other than Success also
                                // counts as not running.
                                PingReply pingReply = ping.Send(strIP.Split(':', '/')[0]);
                                bCommercialRunning = pingReply.Status == IPStatus.Success;
                            }
                            catch (PingException)
                            {
                                bCommercialRunning = false;
                            }
                        }
                    }
                }
            }

            if (bCommercialRunning)
            {
                //===============================================================
                //INICIALIZAMOS LOS SDK PARA PODER OBTENER LAS VERSIONES
                //===============================================================
                Interfaces.fInicioSesionSDK("SUPERVISOR", "");
                // The order matters: log in, select the product by name, query the version, then
                // fTerminaSDK ends the session. lError takes the fSetNombrePAQ return code.
                lError = Interfaces.fSetNombrePAQ(sNombrePAQ);

                //===============================================================
                //OBTENEMOS LA VERSION DE COMERCIAL
                //===============================================================
                Interfaces.fVersionServidor(strBuilder);

                //===============================================================
                //TERMINAMOS EL GLOBAL DE LA DLL.
                //===============================================================
                Interfaces.fTerminaSDK();
            }
            else {
                lError = 1;
            }


            string Version;
            string SPack;
            // For "Versión 12.1.3 Service Pack 2", sMessage becomes "12.1.3 Service Pack 2". The
            // case-insensitive search finds the phrase at index 7, so SPack is "Service Pack 2"
            // and Version is "12.1.3". Without the phrase, the whole trimmed text is the version.
            if (lError == 0 && strBuilder.Length > 0)
            {
                string sMessage = strBuilder.ToString().Replace("Versión ", "");
                Version = sMessage.Trim();

                if (sMessage.ToLowerInvariant().Contains("service pack"))
                {
                    int iSPackIndex = sMessage.ToLowerInvariant().IndexOf("service pack", 0);
                    SPack = sMessage.Substring(iSPackIndex).Trim();
                    Version = sMessage.Replace(SPack, "").Trim();
                }
                else
                {
                    SPack = null;
                }
            }
            else if (lError == 1)
            {
                Version = "sin respuesta del servidor";
                SPack = null;
            }
            else
            {
                // A nonzero code other than 1 from fSetNombrePAQ, or a 0 code with an empty reply,
                // leaves both fields null.
                Version = null;
                SPack = null;
            }

            var result = new results()
            {
                error = lError,
                version = Version,
                spack = SPack
            };

            return result;
        }

        /// <summary>
        /// Holds the three values that Main joins with pipes; error 0 means a version was read.
        /// </summary>
        public class results
        {
            public int error { get; set; }
            public string version { get; set; }
            public string spack { get; set; }
        }
    }
}
