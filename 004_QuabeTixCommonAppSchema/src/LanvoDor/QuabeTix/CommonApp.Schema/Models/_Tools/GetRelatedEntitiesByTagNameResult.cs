/*
 * Wraps the RelatedDetail records found for the requested tag names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetRelatedEntitiesByTagNameResult
    {
        [DataMember]
        public List<RelatedDetail> RelatedEntities { get; set; }
    }
}
