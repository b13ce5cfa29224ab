// Stand-in for the maker's Contpaqi.Diagnostic.Common (ContpaqiUtil, Utils.InstallUtil), not available anywhere:
// downloads from the CONTPAQi update server (setting ContpaqiUpdateServer) and reads the installed versions from the
// file named by the setting ContpaqiInstalledVersions (lines <product>=<version>).
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using LanvoDor.Common.Config;

namespace Contpaqi.Diagnostic.Common
{
    public static class ContpaqiUtil
    {
        /// <summary>GET &lt;server&gt;/&lt;product&gt;/&lt;version&gt;, saved as Actualizaciones/&lt;product&gt;_&lt;version&gt; in the program's folder.</summary>
        public static bool DownloadProduct(string product, string version)
        {
            using (HttpClient client = new HttpClient())
            using (HttpResponseMessage response = client.GetAsync(new Uri(new Uri(ConfigManager.GetValue("ContpaqiUpdateServer")), product + "/" + version)).Result)
            {
                if (!response.IsSuccessStatusCode)
                    return false;
                string folder = Path.Combine(AppContext.BaseDirectory, "Actualizaciones");
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, product + "_" + version), response.Content.ReadAsByteArrayAsync().Result);
                return true;
            }
        }
    }
}

namespace Contpaqi.Diagnostic.Common.Utils
{
    public static class InstallUtil
    {
        /// <summary>The installed version of the product, or null when it is not installed.</summary>
        public static string GetInstalledVersion(string product)
        {
            string file = Path.Combine(AppContext.BaseDirectory, ConfigManager.GetValue("ContpaqiInstalledVersions") ?? "");
            if (!File.Exists(file))
                return null;
            string line = File.ReadLines(file).FirstOrDefault(l => l.StartsWith(product + "="));
            return line?.Substring(product.Length + 1).Trim();
        }
    }
}
