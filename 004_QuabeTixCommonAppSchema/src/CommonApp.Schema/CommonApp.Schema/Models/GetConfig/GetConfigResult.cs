/*
 * Wraps the Config records that a configuration query returns, as one list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetConfigResult 
    {
        [DataMember]
        public List<Config> Config { get; set; }
    }
}
