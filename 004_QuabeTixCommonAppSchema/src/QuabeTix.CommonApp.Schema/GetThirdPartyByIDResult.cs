/*
 * Data-contract result that wraps the single ThirdParty found, or leaves it unset.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetThirdPartyByIDResult
    {
        [DataMember]
        public ThirdParty ThirdParty { set; get; }

        public GetThirdPartyByIDResult()
        {
        }
    }
}
