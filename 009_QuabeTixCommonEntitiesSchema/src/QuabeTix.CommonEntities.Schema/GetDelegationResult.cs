/*
 * Response contract returning the Delegation records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetDelegationResult
    {
        [DataMember]
        public List<Delegation> Delegation { get; set; }
    }
}
