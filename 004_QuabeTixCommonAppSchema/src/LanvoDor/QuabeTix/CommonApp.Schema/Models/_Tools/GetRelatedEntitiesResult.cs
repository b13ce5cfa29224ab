/*
 * Wraps the RelatedDetail records found for the requested tag IDs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetRelatedEntitiesResult
    {
        [DataMember]
        public List<RelatedDetail> RelatedEntities { get; set; }
    }
}
