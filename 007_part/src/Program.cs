/*
 * A command-line tool that reads or changes the network protocol settings of a local SQL Server
 * instance and reports the result as its exit code. Main picks one operation from the first
 * argument. Each operation finds the instance's version and bitness in the registry, then loads
 * the matching SQL Server WMI management assemblies by reflection and works on them through
 * dynamic calls. Registry reads always go through GetRegistryVersion, so a 32-bit process still
 * sees the 64-bit view. Errors are written to the console and turned into -1, or false, rather
 * than escaping.
 */
using Microsoft.Win32;

using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace SqlManager
{

    class Program
    {

        /// <summary>
        /// Obtiene la versión del registro dependiento del platform target y el tipo de OS
        /// </summary>
        /// <param name="reg">Registry</param>
        /// <returns>Registry</returns>
        public static RegistryKey GetRegistryVersion(RegistryKey reg)
        {
            try
            {
                // Only a root hive's Name matches one of these cases. A subkey such as
                // "HKEY_LOCAL_MACHINE\SOFTWARE" falls through and is returned unchanged, and so
                // does any hive in a 64-bit process.
                switch (reg.Name)
                {
                    case "HKEY_CLASSES_ROOT":
                        if (!Environment.Is64BitProcess)
                        {
                            // A 32-bit process would otherwise see the redirected 32-bit view of
                            // the registry. Reopening the hive with RegistryView.Registry64 gives
                            // the same paths as a 64-bit process.
                            reg = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64);
                        }
                        break;
                    case "HKEY_CURRENT_USER":
                        if (!Environment.Is64BitProcess)
                        {
                            reg = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                        }
                        break;
                    case "HKEY_LOCAL_MACHINE":
                        if (!Environment.Is64BitProcess)
                        {
                            reg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        }
                        break;
                    case "HKEY_USERS":
                        if (!Environment.Is64BitProcess)
                        {
                            reg = RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry64);
                        }
                        break;
                    case "HKEY_CURRENT_CONFIG":
                        if (!Environment.Is64BitProcess)
                        {
                            reg = RegistryKey.OpenBaseKey(RegistryHive.CurrentConfig, RegistryView.Registry64);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw e;
            }
            return reg;
        }

        /// <summary>
        /// Lee una key del registro dependiento del platform target y el tipo de OS
        /// </summary>
        /// <param name="rk">Registry  RegistryKey</param>
        /// <param name="subKey">SubKey String</param>
        /// <param name="KeyName">Key String</param>
        /// <returns>Key String</returns>
        public static string Read(RegistryKey rk, string subKey, string KeyName)
        {
            try
            {
                rk = GetRegistryVersion(rk);
                // A missing subkey yields null, which is returned as null instead of an error.
                using (RegistryKey rkSub = rk.OpenSubKey(subKey))
                {
                    if (rkSub == null)
                        return null;

                    // Registry value names are case-insensitive, so upper-casing KeyName does not
                    // change which value is found. A missing value makes GetValue return null, and
                    // the ToString call then throws; that exception is logged and rethrown to the
                    // caller.
                    return rkSub.GetValue(KeyName.ToUpper()).ToString();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw e;
            }
        }

        /// <summary>
        /// Builds the version string for the SQL Server assembly names in two registry steps. First
        /// it maps the instance name to its instance ID under "Instance Names\SQL", then reads
        /// "Setup\Version" for that ID. Any failure, including a missing value thrown out of Read,
        /// ends as string.Empty.
        /// </summary>
        private static string GetSQLAssemblyVersion(string instanceName)
        {
            string returnValue = string.Empty;
            string wow = string.Empty;
            try
            {
                bool is64Instance = Is64BitInstance(instanceName);
                // Read always uses the 64-bit view, so a 32-bit instance on a 64-bit OS must be
                // looked up under the Wow6432Node path explicitly. On a 32-bit OS the plain path
                // is used.
                if (Environment.Is64BitOperatingSystem)
                {
                    if(!is64Instance)
                    {
                        wow = @"Wow6432Node\";
                    }
                }


                String instanceIDasString = Read(Registry.LocalMachine, @"SOFTWARE\" + wow + @"Microsoft\Microsoft SQL Server\Instance Names\SQL", instanceName);
                if (!string.IsNullOrEmpty(instanceIDasString))
                {
                    string versionFromRegistry = Read(Registry.LocalMachine, @"SOFTWARE\" + wow + @"Microsoft\Microsoft SQL Server\" + instanceIDasString + @"\Setup", "Version");
                    if (!string.IsNullOrEmpty(versionFromRegistry))
                    {
                        returnValue = versionFromRegistry.Substring(0, 2) + ".0.0.0";
                        return returnValue;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return string.Empty;
        }


        /// <summary>
        /// Returns the called operation's result as the process exit code, or -1 for an unknown
        /// mode. Each mode indexes args directly, so running it with fewer arguments than it reads
        /// throws before any work is done.
        /// </summary>
        static int Main(string[] args)
        {
            // IsProtocolEnabled
            if (args[0] == "0")
            {
                return IsProtocolEnabled(
                    args[1],
                    args[2]);
            }
            // ActivateProtocols
            if (args[0] == "1")
            {
                // Mode 1 expects the arguments instance, protocol and then "1" to enable; any
                // other value disables.
                return ActivateProtocols(
                    args[1],
                    args[2],
                    args[3] == "1" ? true : false);
            }
            // IsSingleIpAdressProtocolsEnable
            if (args[0] == "2")
            {
                return IsSingleIpAdressProtocolsEnable(
                    args[1],
                    args[2]);
            }
            //ConfigureIpAdressProtocols
            if (args[0] == "3")
            {
                // Modes 3 and 4 read allowMultipleAddresses from args[4] and do not read args[3].
                // Mode 3 passes args[5] as the TcpPort value. Mode 4 omits it, so TcpPort is set
                // to the empty default.
                return ConfigureIpAdressProtocols(
                    args[1],
                    args[2],
                    args[4] == "1" ? true : false,
                    args[5]);
            }
            //ConfigureIpAdressProtocols
            if (args[0] == "4")
            {
                return ConfigureIpAdressProtocols(
                    args[1],
                    args[2],
                    args[4] == "1" ? true : false);
            }
            Console.WriteLine("Parametros invalidos");
            return -1;
        }

        /// <summary>
        /// Returns 1 if protocol is enabled
        /// Returns 0 if protocol is disabled
        /// </summary>
        /// <param name="instanceName">Instance Name</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>1 / 0</returns>
        public static int IsProtocolEnabled(string instanceName, string protocol)
        {
            try
            {
                string version = GetSQLAssemblyVersion(instanceName);
                // An empty version from GetSQLAssemblyVersion goes into the assembly name as is,
                // and any load failure lands in the catch, which returns -1.
                Assembly sqlWmiManagementAssembly1 = Assembly.Load("Microsoft.SqlServer.SqlWmiManagement, Version=" + version +", Culture=neutral, PublicKeyToken=89845dcd8080cc91");
                Type managedComputerType = sqlWmiManagementAssembly1.GetType("Microsoft.SqlServer.Management.Smo.Wmi.ManagedComputer");

                Assembly sqlWmiManagementAssembly2 = Assembly.Load("Microsoft.SqlServer.Management.Sdk.Sfc, Version=" + version + ", Culture=neutral, PublicKeyToken=89845dcd8080cc91");
                Type uriType = sqlWmiManagementAssembly2.GetType("Microsoft.SqlServer.Management.Sdk.Sfc.Urn");

                var mc2Ctor = managedComputerType.GetConstructor(Type.EmptyTypes);
                var urnCtor = uriType.GetConstructor(new Type[] { typeof(string) });

                string is64 = "32";
                if(Is64BitInstance(instanceName))
                { 
                    is64 = "64";
                }
                // When Enum.Parse gets a numeric string such as "32" or "64", it yields the
                // ProviderArchitecture value with that underlying number. This value points the
                // WMI provider at the instance's bitness.
                dynamic enm = Enum.Parse(sqlWmiManagementAssembly1.GetType("Microsoft.SqlServer.Management.Smo.Wmi.ProviderArchitecture"), is64);

                dynamic mc = mc2Ctor.Invoke(new object[] { });

                // The architecture has to be set before the first query on mc, because every WMI
                // lookup below runs through these connection settings.
                mc.ConnectionSettings.ProviderArchitecture = enm;

                MethodInfo methodInfo = managedComputerType.GetMethod("GetSmoObject");
                // The Urn addresses the protocol through a path of machine, instance and protocol
                // names. For example, instance "SQLEXPRESS" and protocol "Tcp" give
                // "ManagedComputer[@Name = 'HOST'] / ServerInstance[@Name = 'SQLEXPRESS'] /
                // ServerProtocol[@Name = 'Tcp']".
                object val = urnCtor.Invoke(new object[] { "ManagedComputer[@Name = '" + Environment.MachineName + "'] / ServerInstance[@Name = '" + instanceName + "'] / ServerProtocol[@Name = '" + protocol + "']" });

                dynamic uri = methodInfo.Invoke(mc, new object[] { val });

                var  isEnabled = uri.IsEnabled;

                if (isEnabled)
                {
                    return 1;
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return -1;
            }
        }

        /// <summary>
        /// Returns 0 If Operation = True
        /// Returns -1 if Operation = False
        /// </summary>
        /// <param name="instanceName">Instance Name</param>
        /// <param name="protocol">Protocol</param>
        /// <param name="enable">Enable</param>
        /// <returns>0 / -1</returns>
        public static int ActivateProtocols(string instanceName, string protocol, bool enable)
        {
            try
            {
                string version = GetSQLAssemblyVersion(instanceName);

                Assembly sqlWmiManagementAssembly1 = Assembly.Load("Microsoft.SqlServer.SqlWmiManagement, Version=" + version
                    +", Culture=neutral, PublicKeyToken=89845dcd8080cc91");
                Type ManagedComputerType = sqlWmiManagementAssembly1.GetType("Microsoft.SqlServer.Management.Smo.Wmi.ManagedComputer");

                //Load Method Constructor
                var MCTmp = ManagedComputerType.GetConstructor(Type.EmptyTypes);

                string is64 = "32";
                if (Is64BitInstance(instanceName))
                {
                    is64 = "64";
                }
                dynamic enm = Enum.Parse(sqlWmiManagementAssembly1.GetType("Microsoft.SqlServer.Management.Smo.Wmi.ProviderArchitecture"), is64);

                //Create instance of ManagedComputer
                dynamic MC = MCTmp.Invoke(new object[] { });
                MC.ConnectionSettings.ProviderArchitecture = enm;

                // The instance name is compared with ==, so it must match exactly. If nothing
                // matches, FirstOrDefault gives null, the next member access on that null throws,
                // and the method returns -1.
                var SQLServer = (from dynamic instance in (IEnumerable)MC.ServerInstances where instance.Name == instanceName select instance).FirstOrDefault();

                var ProtocolNames = SQLServer.ServerProtocols;
                // Protocol names are upper-cased on both sides, so "tcp" and "Tcp" find the same
                // protocol.
                var SQLProtocol = (from dynamic Protocol in (IEnumerable)ProtocolNames
                                   where Protocol.Name.ToUpper() == protocol.ToUpper()
                                   select Protocol).FirstOrDefault();

                SQLProtocol.IsEnabled = enable;
                // Setting IsEnabled only changes the object in memory. Alter writes the change
                // back through WMI.
                SQLProtocol.Alter();
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return -1;
            }
        }

        /// <summary>
        /// Returns 1 If IpAll is enable
        /// Returns 0 If IpAll is disabled
        /// </summary>
        /// <param name="instanceName"> Instance Name</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>1 / 0</returns>
        public static int IsSingleIpAdressProtocolsEnable(string instanceName, string protocol)
        {
            try
            {
                string version = GetSQLAssemblyVersion(instanceName);
               
                Assembly sqlWmiManagementAssembly1 = Assembly.Load("Microsoft.SqlServer.SqlWmiManagement, Version=" + version
                    +", Culture=neutral, PublicKeyToken=89845dcd8080cc91");
                Type managedComputerType = sqlWmiManagementAssembly1.GetType("Microsoft.SqlServer.Management.Smo.Wmi.ManagedComputer");

                //Load Method Constructor
                var mc2Ctor = managedComputerType.GetConstructor(Type.EmptyTypes);

                string is64 = "32";
                if (Is64BitInstance(instanceName))
                {
                    is64 = "64";
                }
                dynamic enm = Enum.Parse(sqlWmiManagementAssembly1.GetType("Microsoft.SqlServer.Management.Smo.Wmi.ProviderArchitecture"), is64);

                //Create instance of ManagedComputer
                dynamic mc = mc2Ctor.Invoke(new object[] { });
                mc.ConnectionSettings.ProviderArchitecture = enm;

                var SQLServer = (from dynamic instance in (IEnumerable)mc.ServerInstances where instance.Name == instanceName select instance).FirstOrDefault();

                var ProtocolNames = SQLServer.ServerProtocols;
                var SQLProtocol = (from dynamic Protocol in (IEnumerable)ProtocolNames
                                   where Protocol.Name.ToUpper() == protocol.ToUpper()
                                   select Protocol).FirstOrDefault();


                var IPAddresses = SQLProtocol.IPAddresses;
                // IPAll is the address entry whose port settings apply to every IP address of the
                // protocol. It is matched case-insensitively by name.
                var SQLIpAll = (from dynamic IpAll in (IEnumerable)IPAddresses where IpAll.Name.ToUpper() == "IPALL" select IpAll).FirstOrDefault();


                // Returns 1 as soon as either port property holds something other than "" or "0".
                // For example, TcpDynamicPorts "" with TcpPort "1433" gives 1. Both empty, or both
                // "0", runs the loop to the end and gives 0. Property names are compared
                // upper-cased.
                for (int i = 0; i < SQLIpAll.IPAddressProperties.Count; ++i)
                {
                    if (SQLIpAll.IPAddressProperties[i].Name.ToUpper() == "TCPDYNAMICPORTS")
                    {
                        if (SQLIpAll.IPAddressProperties[i].Value != "" && SQLIpAll.IPAddressProperties[i].Value != "0")
                        {
                            return 1;
                        }
                    }

                    if (SQLIpAll.IPAddressProperties[i].Name.ToUpper() == "TCPPORT")
                    {
                        if (SQLIpAll.IPAddressProperties[i].Value != "" && SQLIpAll.IPAddressProperties[i].Value != "0")
                        {
                            return 1;
                        }
                    }
                }
                return 0;

            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return -1;
            }
        }

        /// <summary>
        /// Returns 0 If Operation = True
        /// </summary>
        /// <param name="instanceName">Instance Name</param>
        /// <param name="protocol">Protocol</param>
        /// <param name="allowMultipleAddresses">AllowMultipleAddresses</param>
        /// <param name="ipEnable">Ip Adress Activation</param>
        /// <returns>0 / -1</returns>
        public static int ConfigureIpAdressProtocols(string instanceName, string protocol, bool allowMultipleAddresses, string ipEnable = "")
        {
            try
            {
                string version = GetSQLAssemblyVersion(instanceName);

                Assembly sqlWmiManagementAssembly1 = Assembly.Load("Microsoft.SqlServer.SqlWmiManagement, Version=" + version
                    + ", Culture=neutral, PublicKeyToken=89845dcd8080cc91");
                Type managedComputerType = sqlWmiManagementAssembly1.GetType("Microsoft.SqlServer.Management.Smo.Wmi.ManagedComputer");

                //Load Method Constructor
                var mc2Ctor = managedComputerType.GetConstructor(Type.EmptyTypes);

                string is64 = "32";
                if (Is64BitInstance(instanceName))
                {
                    is64 = "64";
                }
                dynamic enm = Enum.Parse(sqlWmiManagementAssembly1.GetType("Microsoft.SqlServer.Management.Smo.Wmi.ProviderArchitecture"), is64);

                //Create instance of ManagedComputer
                dynamic mc = mc2Ctor.Invoke(new object[] { });
                mc.ConnectionSettings.ProviderArchitecture = enm;

                var SQLServer = (from dynamic instance in (IEnumerable)mc.ServerInstances where instance.Name == instanceName select instance).FirstOrDefault();

                var ProtocolNames = SQLServer.ServerProtocols;
                var SQLProtocol = (from dynamic Protocol in (IEnumerable)ProtocolNames
                                   where Protocol.Name.ToUpper() == protocol.ToUpper()
                                   select Protocol).FirstOrDefault();


                var IPAddresses = SQLProtocol.IPAddresses;
                var SQLIpAll = (from dynamic IpAll in (IEnumerable)IPAddresses where IpAll.Name.ToUpper() == "IPALL" select IpAll).FirstOrDefault();

                // Changes only the IPAll entry, leaving the settings of the individual IP
                // addresses as they are.
                for (int i = 0; i < SQLIpAll.IPAddressProperties.Count; i++)
                {
                    if (SQLIpAll.IPAddressProperties[i].Name.ToUpper() == "TCPDYNAMICPORTS")
                    {
                        // A true flag sets TcpDynamicPorts to "0" and false clears it to "".
                        SQLIpAll.IPAddressProperties[i].Value = allowMultipleAddresses == true ? "0" : "";
                    }

                    if (SQLIpAll.IPAddressProperties[i].Name.ToUpper() == "TCPPORT")
                    {
                        // TcpPort is set to ipEnable as given, so mode 4, which passes no port,
                        // clears it. For example, mode 3 with args[4] "0" and args[5] "1433"
                        // leaves TcpDynamicPorts "" and TcpPort "1433".
                        SQLIpAll.IPAddressProperties[i].Value = ipEnable;
                    }
                }
                // The property changes in the loop take effect only through this single Alter
                // call. Anything that throws before it leaves the settings unchanged.
                SQLProtocol.Alter();
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return -1;
            }
        }

		/// <summary>
		/// Verificar se a instacia é X86 OU x64
		/// </summary>
		/// <param name="instanceName">Nome da Instancia</param>
		/// <returns>Result</returns>
        public static bool Is64BitInstance(string instanceName)
        {
            try
            {
                // On a 32-bit OS every instance counts as 32-bit. On a 64-bit OS, an instance
                // counts as 64-bit only when its name appears under the non-Wow6432Node path.
                // RegistryValueExists reads that path through the 64-bit view.
                if (Environment.Is64BitOperatingSystem)
                {
                    if (RegistryValueExists(Registry.LocalMachine, @"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", instanceName))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Console.Write(e);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Verifica se a chave existe
        /// </summary>
        /// <param name="rk">Registry key</param>
        /// <param name="sk">SubKey</param>
        /// <param name="value">Value of key</param>
        /// <returns>Bool</returns>
        public static bool RegistryValueExists(RegistryKey rk, string sk, string value)
        {

            bool exists = false;
            try
            {
                rk = GetRegistryVersion(rk);
                // If the subkey is missing, key is null and key.GetValue throws. The catch then
                // logs the error and returns false, the same answer as a missing value.
                using (RegistryKey key = rk.OpenSubKey(sk))
                {
                    var keyValue = key.GetValue(value);
                    if (keyValue != null)
                    {
                        exists = true;
             
                    }
                }

                return exists;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return false;
            }
        }
    }
}
