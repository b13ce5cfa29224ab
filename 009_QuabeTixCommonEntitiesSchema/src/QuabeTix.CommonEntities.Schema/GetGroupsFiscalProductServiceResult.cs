/*
 * Response contract returning group names as a plain list of strings rather than entity objects.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetGroupsFiscalProductServiceResult
    {
        [DataMember]
        public List<string> Groups { get; set; }
    }
}
