/*
 * Response contract returning the BritevexApplication records as a list in one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetBritevexApplicationResult
    {
        [DataMember]
        public List<BritevexApplication> BritevexApplication { get; set; }
    }
}
