/*
 * Maps a token key GUID to the two configuration keys that hold a service user name and password,
 * then reads both values from configuration. The static constructor fills Keys with the single
 * LorleRel entry before any lookup; GetUserAndPassword throws ArgumentException for any other
 * GUID.
 */
using LanvoDor.Common.Config;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Constants
{
    public class ConfigKeys
    {
        public string ServiceUserNameKey { get; set; }
        public string ServiceUserPasswordKey { get; set; }

        public ConfigKeys()
        {
            
        }

        public ConfigKeys(string userKey, string passwordKey)
        {
            this.ServiceUserNameKey = userKey;
            this.ServiceUserPasswordKey = passwordKey;
        }
    }
    public class TagRelationTokenKeyConstants
    {
        /// <summary>
        /// Holds only configuration key names, not the user names or passwords themselves.
        /// </summary>
        private static Dictionary<Guid, ConfigKeys> Keys;

        static TagRelationTokenKeyConstants()
        {
            Keys = new Dictionary<Guid, ConfigKeys>();

            Keys.Add(TagRelationTokenKeyConstants.LorleRel, new ConfigKeys("serviceUsernameLorleRel", "servicePasswordLorleRel"));
        }
        public static Guid LorleRel
        {
            get
            {
                // Parsed on each access but always the same value, so it works as the dictionary
                // key.
                return Guid.Parse("26f86101-4e5c-4ff7-b9bd-0f9cb1dae10d");
            }
        }

        public static void GetUserAndPassword(Guid tokenkey, out string username, out string password)
        {
            ConfigKeys tmp = null;
            var success = Keys.TryGetValue(tokenkey, out tmp);
            if (!success)
            {
                throw new ArgumentException("Invalid argument: " + tokenkey.ToString());
            }

            // The out values are set only after a successful lookup; on failure the method throws
            // first.
            username = ConfigManager.GetValue(tmp.ServiceUserNameKey);
            password = ConfigManager.GetValue(tmp.ServiceUserPasswordKey);
        }
    }
}
