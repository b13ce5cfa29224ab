// Stand-in for SQL Server's WMI provider classes (Microsoft.SqlServer.Management.Smo.Wmi) that SqlManager reaches:
// the instances and their network protocols, kept in the registry where SQL Server keeps them
// (HKLM\SOFTWARE\[Wow6432Node\]Microsoft\Microsoft SQL Server\<id>\MSSQLServer\SuperSocketNetLib\<protocol>).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.Management.Sdk.Sfc;
using Microsoft.Win32;

namespace Microsoft.SqlServer.Management.Smo.Wmi
{
    public enum ProviderArchitecture
    {
        Use32bit = 32,
        Use64bit = 64
    }

    public class WmiConnectionInfo
    {
        public ProviderArchitecture ProviderArchitecture { get; set; }

        internal string SqlServerKey
        {
            get { return @"SOFTWARE\" + (ProviderArchitecture == ProviderArchitecture.Use32bit && Environment.Is64BitOperatingSystem ? @"Wow6432Node\" : "") + @"Microsoft\Microsoft SQL Server\"; }
        }
    }

    public class ManagedComputer
    {
        public WmiConnectionInfo ConnectionSettings { get; } = new WmiConnectionInfo();

        public List<ServerInstance> ServerInstances
        {
            get
            {
                string root = ConnectionSettings.SqlServerKey;
                using (RegistryKey names = Registry.LocalMachine.OpenSubKey(root + @"Instance Names\SQL"))
                {
                    if (names == null)
                        return new List<ServerInstance>();
                    return names.GetValueNames().Select(n => new ServerInstance(n, root + names.GetValue(n) + @"\MSSQLServer\SuperSocketNetLib\")).ToList();
                }
            }
        }

        /// <summary>The server protocol named by ServerInstance[@Name = '…'] / ServerProtocol[@Name = '…'].</summary>
        public object GetSmoObject(Urn urn)
        {
            string instance = Regex.Match(urn.Value, @"ServerInstance\[@Name\s*=\s*'([^']*)'\]").Groups[1].Value;
            string protocol = Regex.Match(urn.Value, @"ServerProtocol\[@Name\s*=\s*'([^']*)'\]").Groups[1].Value;
            return ServerInstances.First(i => string.Equals(i.Name, instance, StringComparison.OrdinalIgnoreCase))
                .ServerProtocols.First(p => string.Equals(p.Name, protocol, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class ServerInstance
    {
        internal ServerInstance(string name, string netLibKey)
        {
            Name = name;
            ServerProtocols = new[] { "Sm", "Np", "Tcp" }.Select(p => new ServerProtocol(p, netLibKey + p)).ToList();
        }

        public string Name { get; }

        public List<ServerProtocol> ServerProtocols { get; }
    }

    public class ServerProtocol
    {
        private readonly string key;

        internal ServerProtocol(string name, string key)
        {
            Name = name;
            this.key = key;
            IPAddresses = new List<ServerIPAddress>();
            using (RegistryKey protocol = Registry.LocalMachine.OpenSubKey(key))
                IsEnabled = protocol != null && Convert.ToInt32(protocol.GetValue("Enabled", 0)) == 1;
            // Only the IPAll address is loaded in this stub, holding just TcpDynamicPorts and
            // TcpPort. The real ServerProtocol for TCP/IP also lists each numbered address (IP1,
            // IP2 and so on) in IPAddresses alongside IPAll, so code that looks for a specific IP
            // entry finds none here.
            if (name == "Tcp")
            {
                using (RegistryKey ipAll = Registry.LocalMachine.OpenSubKey(key + @"\IPAll"))
                    IPAddresses.Add(new ServerIPAddress("IPAll", new[] { "TcpDynamicPorts", "TcpPort" }
                        .Select(p => new IPAddressProperty(p, ipAll == null ? "" : (string)ipAll.GetValue(p, ""))).ToList()));
            }
        }

        public string Name { get; }

        public bool IsEnabled { get; set; }

        public List<ServerIPAddress> IPAddresses { get; }

        /// <summary>Saves the protocol's state and its addresses' properties.</summary>
        public void Alter()
        {
            using (RegistryKey protocol = Registry.LocalMachine.CreateSubKey(key))
                protocol.SetValue("Enabled", IsEnabled ? 1 : 0, RegistryValueKind.DWord);
            foreach (ServerIPAddress address in IPAddresses)
                using (RegistryKey ip = Registry.LocalMachine.CreateSubKey(key + @"\" + address.Name))
                    foreach (IPAddressProperty property in address.IPAddressProperties)
                        ip.SetValue(property.Name, Convert.ToString(property.Value));
        }
    }

    public class ServerIPAddress
    {
        internal ServerIPAddress(string name, List<IPAddressProperty> properties)
        {
            Name = name;
            IPAddressProperties = properties;
        }

        public string Name { get; }

        public List<IPAddressProperty> IPAddressProperties { get; }
    }

    public class IPAddressProperty
    {
        internal IPAddressProperty(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; set; }
    }
}
