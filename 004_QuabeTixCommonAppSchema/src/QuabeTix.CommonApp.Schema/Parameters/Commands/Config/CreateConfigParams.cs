/*
 * Request contract extending IdentityWorkParams with a list of Config entries and an optional
 * Encrypted flag.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateConfigParams : IdentityWorkParams
    {
        [DataMember]
        public List<Config> Config { get; set; }

        /// <summary>
        /// Nullable, so an omitted flag stays null rather than false.
        /// </summary>
        [DataMember]
        public bool? Encrypted { get; set; }
    }
}
