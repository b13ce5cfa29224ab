/*
 * Holds a fixed identity-work GUID and the adapter kinds, and reads the configured adapter kind,
 * falling back to Local.
 */
using LanvoDor.Common.Config;
using System;

namespace QuabeTix.CommonEntities.Client
{
    public class ClientConfiguration
    {
        public static Guid IDENTITYWORKID = Guid.Parse("f0271603-cd78-416e-8430-8a9c6a750fe9");

        #region Enumerators
        public enum ClientAdapter
        {
            Proxy,
            Local,
            Internal,
            WebService,
            Tcp
        }
        #endregion

        public static ClientAdapter GetAdapterFromConfig()
        {
            string configValue = ConfigManager.GetValue("clientEntitiesAdapter");
            ClientAdapter type;
            // The parse is case-sensitive, so "proxy" or a missing setting gives Local, while a
            // numeric string such as "7" parses even if no member has that value.
            return Enum.TryParse(configValue, out type) ? type : ClientAdapter.Local;
        }
    }
}
