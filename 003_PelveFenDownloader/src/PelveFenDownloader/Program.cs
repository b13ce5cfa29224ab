/*
 * Downloads a product version and prints True or False to the console. Main checks the arguments
 * and passes them to DownloadProduct, which may fetch a service pack and then the product itself.
 */
using Contpaqi.Diagnostic.Common;
using Contpaqi.Diagnostic.Common.Utils;
using System;
using System.Linq;

namespace PelvefenDownloader
{
    class Program
    {
        private const string updatesBasePath = "Actualizaciones";
        static void Main(string[] args)
        {
            bool Downloaded = false;
            try
            {
                // Exactly two non-empty arguments are required; otherwise nothing is downloaded
                // and False is printed.
                if (args.Length == 2)
                {
                    if (args[0].Length > 0 && args[1].Length > 0)
                    {
                        string System = args[0],
                        Version = args[1];
                        Downloaded = DownloadProduct(System, Version);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            Console.WriteLine(Downloaded);
        }
        private static bool DownloadProduct(string System, string Version) {
            bool Downloaded = false;
            try
            {
                // Only systems other than Componentes and SDK get a service pack download.
                if (!(new[] { "Componentes", "SDK" }.Any(System.Equals)))
                {
                    Downloaded = ContpaqiUtil.DownloadProduct("ServicePack_" + System, Version);
                }
                // Componentes is looked up under the installed key ADD.
                string VersionInstalada = System.Equals("Componentes") ? InstallUtil.GetInstalledVersion("ADD") : InstallUtil.GetInstalledVersion(System);
                if (VersionInstalada != Version)
                {
                    // This result replaces the service pack result.
                    Downloaded = ContpaqiUtil.DownloadProduct(System, Version);
                }
            }
            catch
            {
            }
            // Exceptions are swallowed, so the last value assigned is returned.
            return Downloaded;
        }   
    }
}
