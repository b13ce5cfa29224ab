/*
 * Data-contract result that returns the matching third parties as a single list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetThirdPartyResult
    {
        [DataMember]
        public List<ThirdParty> listThirdParty { set; get; }

        public GetThirdPartyResult()
        {
        }
    }
}
