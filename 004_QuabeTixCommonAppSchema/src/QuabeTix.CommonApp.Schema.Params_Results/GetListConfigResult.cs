/*
 * Data-contract result that returns the fetched Config entries as a single list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema.Params_Results
{
    [Serializable]
    [DataContract]
    public class GetListConfigResult
    {
        [DataMember]
        public List<Config> lstConfig { get; set; }
    }
}
