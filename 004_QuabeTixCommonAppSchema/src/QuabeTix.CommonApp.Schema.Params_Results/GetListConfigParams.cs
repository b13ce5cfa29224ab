/*
 * Data-contract request that carries a company Guid, an instance Guid and a list of filter key
 * strings for fetching configuration entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace QuabeTix.CommonApp.Schema.Params_Results
{
    [Serializable]
    [DataContract]
    public class GetListConfigParams
    {
        [DataMember]
        public Guid Company { get; set; }

        [DataMember]
        public Guid InstanceID { get; set; }

        [DataMember]
        public List<String> FilterKeys { set; get; }
    }
}
