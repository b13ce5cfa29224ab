/*
 * Result contract holding the matching Config entries, started as an empty list.
 */
using LanvoDor.Common.ManageException;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class GetAllListConfigResult
    {
        /// <summary>
        /// DataContractSerializer skips constructors, so a deserialized instance without LstConfig
        /// still holds null.
        /// </summary>
        public GetAllListConfigResult()
        {
            LstConfig = new List<Config>();
        }
        [DataMember]
        public List<Config> LstConfig { get; set; }
    }
}
