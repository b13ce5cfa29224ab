/*
 * Starts built console programs as child processes and checks their standard output and exit
 * codes. Output locates another project's build folder from the tests' own base directory. Run
 * starts a program with extra environment variables, reads all its output, and waits for it to
 * exit. Each test points the program's outside dependencies at local resources through environment
 * variables: a loopback HTTP listener and a versions file for the downloader, a folder of
 * values.xml files as the Mono registry for SqlManager, and an ini file plus a profile folder for
 * SDK-Monitor.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Program.Tests
{
    /// <summary>The console programs, each run as a process from its build output, as its users start it.</summary>
    public class ConsoleProgramsTests
    {
        /// <summary>bin/&lt;configuration&gt;/&lt;framework&gt; of a part, built with the same configuration as these tests.</summary>
        internal static string Output(string part, string framework = "net10.0")
        {
            // BaseDirectory ends with a separator, and trimming it lets GetDirectoryName return
            // the real parent. Example: …/tests/Program.Tests/bin/Release/net10.0/ becomes
            // …/net10.0, whose parent folder is named Release.
            string tests = Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory);
            string configuration = Path.GetFileName(Path.GetDirectoryName(tests));
            // Going five levels up from net10.0 (Release, bin, Program.Tests, tests, then the
            // root) reaches the folder that holds the parts. This gives, for example,
            // <root>/003_PelveFenDownloader/bin/Release/net10.0.
            return Path.GetFullPath(Path.Combine(tests, "../../../../..", part, "bin", configuration, framework));
        }

        internal static (int Code, string Output) Run(string file, string arguments, params (string Name, string Value)[] environment)
        {
            // Only standard output is redirected; standard error still goes to the test runner's
            // console.
            ProcessStartInfo start = new ProcessStartInfo(file, arguments) { RedirectStandardOutput = true };
            foreach ((string name, string value) in environment)
                start.Environment[name] = value;
            using (Process process = Process.Start(start))
            {
                // Reading to the end before waiting keeps the child from blocking on a full output
                // pipe while the parent waits for it to exit.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Trimmed so that a trailing newline doesn't break exact comparisons.
                return (process.ExitCode, output.Trim());
            }
        }

        // PelveFenDownloader
        private static readonly string PelveFenDownloader = Path.Combine(Output("003_PelveFenDownloader"), "PelveFenDownloader");

        [Fact]
        public void PelveFenDownloader_DownloadsTheProductWhenTheInstalledVersionIsOlder()
        {
            // The installed version written here, 9.0.0, is older than the requested 9.1.0, which
            // is what makes the program download.
            string versions = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Versiones.ini");
            File.WriteAllText(versions, "Comercial=9.0.0\n");
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                // Answers exactly two requests in the background, because Run below blocks until
                // the program exits.
                Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++) // ServicePack_Comercial (not served), then Comercial
                    {
                        HttpListenerContext context = server.GetContext();
                        byte[] file = Encoding.UTF8.GetBytes("instalador");
                        // Only the requested version's path gets a 200 with the body; any other
                        // path gets a 404 with an empty body.
                        context.Response.StatusCode = context.Request.Url.AbsolutePath == "/Comercial/9.1.0" ? 200 : 404;
                        context.Response.OutputStream.Write(file, 0, context.Response.StatusCode == 200 ? file.Length : 0);
                        context.Response.Close();
                    }
                });

                // The two variables point the program at the local server and at the temporary
                // versions file.
                var run = Run(PelveFenDownloader, "Comercial 9.1.0",
                    ("ContpaqiUpdateServer", "http://127.0.0.1:" + port + "/"), ("ContpaqiInstalledVersions", versions));

                Assert.Equal("True", run.Output);
                // The program saves the download under Actualizaciones beside its build output,
                // named after the product and version. The file is deleted so later runs start
                // without it.
                string saved = Path.Combine(Output("003_PelveFenDownloader"), "Actualizaciones", "Comercial_9.1.0");
                Assert.Equal("instalador", File.ReadAllText(saved));
                File.Delete(saved);
            }
        }

        [Fact]
        public void PelveFenDownloader_WrongNumberOfArguments_False()
        {
            // One argument instead of the two given above makes the program print False.
            Assert.Equal("False", Run(PelveFenDownloader, "Comercial").Output);
        }

        // SqlManager: Mono keeps the registry in files under MONO_REGISTRY_PATH (key folders lower-cased, values.xml).
        private static (int Code, string Output) SqlManager(string registry, string arguments)
        {
            // The net48 build runs under mono, with the registry variable pointing at the prepared
            // folder.
            return Run("mono", Path.Combine(Output("007_part", "net48"), "SqlManager.exe") + " " + arguments, ("MONO_REGISTRY_PATH", registry));
        }

        private static string SqlExpressRegistry()
        {
            // Makes a fresh folder on every call, so one test's writes never reach another test's
            // registry.
            string registry = Directory.CreateTempSubdirectory().FullName;
            string sql = Path.Combine(registry, "LocalMachine", "software", "microsoft", "microsoft sql server");
            // Writes two keys: the instance name SQLEXPRESS mapped to its instance ID, and that
            // ID's setup key holding a version value. Each key folder gets a values.xml with one
            // string value.
            foreach ((string key, string name, string value) in new[] { ("instance names/sql", "SQLEXPRESS", "MSSQL15.SQLEXPRESS"), ("mssql15.sqlexpress/setup", "VERSION", "15.0.2000.5") })
            {
                Directory.CreateDirectory(Path.Combine(sql, key));
                File.WriteAllText(Path.Combine(sql, key, "values.xml"), "<values><value name=\"" + name + "\" type=\"string\">" + value + "</value></values>");
            }
            return registry;
        }

        [Fact]
        public void SqlManager_EnablesTcp_ThenReportsItEnabled()
        {
            string registry = SqlExpressRegistry();
            // Command 0 queries the protocol and exits 0 before it is enabled. Command 1 with
            // value 1 enables it, and the same query then exits 1.
            Assert.Equal(0, SqlManager(registry, "0 SQLEXPRESS Tcp").Code);
            Assert.Equal(0, SqlManager(registry, "1 SQLEXPRESS Tcp 1").Code);
            Assert.Equal(1, SqlManager(registry, "0 SQLEXPRESS Tcp").Code);
        }

        [Fact]
        public void SqlManager_SetsTheIPAllPort_ThenReportsIt()
        {
            string registry = SqlExpressRegistry();
            Assert.Equal(0, SqlManager(registry, "2 SQLEXPRESS Tcp").Code);
            // Command 2 reads the IPAll port and exits 0 while it is unset. Command 3 writes port
            // 1433, and the same read then exits 1.
            Assert.Equal(0, SqlManager(registry, "3 SQLEXPRESS Tcp _ 0 1433").Code);
            Assert.Equal(1, SqlManager(registry, "2 SQLEXPRESS Tcp").Code);
        }

        [Fact]
        public void SqlManager_UnknownCommand_MinusOne()
        {
            var run = SqlManager(SqlExpressRegistry(), "9 SQLEXPRESS Tcp");
            Assert.Equal(255, run.Code); // -1 as a process's exit status
            Assert.Equal("Parametros invalidos", run.Output);
        }

        // SDK-Monitor
        [Theory]
        [InlineData(true, true, "0|9.1.0|Service Pack 2")]
        [InlineData(true, false, "1|sin respuesta del servidor|")]
        [InlineData(false, true, "2|Error al abrir el Registry|")]
        public void SdkMonitor_ReportsTheServerVersion(bool registryKey, bool saciIni, string expected)
        {
            // All three cases share the same version text in MGW000.ini; only whether the registry
            // key and SACI.ini exist varies. With both present, the text yields 0|9.1.0|Service
            // Pack 2. Without SACI.ini the result code is 1. Without the key it is 2, even though
            // SACI.ini is written.
            string folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(folder, "MGW000.ini"), "VersionServidor=Versión 9.1.0 Service Pack 2\n");
            // When registryKey is false the file is written empty, so the key is absent. Otherwise
            // the key's DirectorioBase points at this folder, where MGW000.ini lives.
            File.WriteAllText(Path.Combine(folder, "registry.ini"), !registryKey ? "" :
                "[HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Computación en Acción, SA CV\\CONTPAQ I COMERCIAL]\nDirectorioBase=" + folder + "\n");
            if (saciIni)
                File.WriteAllText(Path.Combine(folder, "SACI.ini"), "Saci=http://127.0.0.1:9080/saci/\n");

            // USERPROFILE is set to the same folder, where SACI.ini is written when the case asks
            // for it.
            var run = Run(Path.Combine(Output("011_SDKMonitor"), "SDK-Monitor"), "",
                ("ADVAPI32_REGISTRY", Path.Combine(folder, "registry.ini")), ("USERPROFILE", folder));

            Assert.Equal(expected, run.Output);
        }
    }
}
