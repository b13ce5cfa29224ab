/*
 * Wraps the RelatedEntityDetail records found by a relation-type query.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetRelatedEntitiesByTypeResult
    {
        [DataMember]
        public List<RelatedEntityDetail> RelatedEntities { get; set; }
    }
}
