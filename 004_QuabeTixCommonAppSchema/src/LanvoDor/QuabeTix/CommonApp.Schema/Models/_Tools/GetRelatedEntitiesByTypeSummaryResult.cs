/*
 * Wraps the RelatedEntitySummaryDetail records returned by the summary relation-type query.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetRelatedEntitiesByTypeSummaryResult
    {
        [DataMember]
        public List<RelatedEntitySummaryDetail> RelatedEntitiesSummary { get; set; }

    }
}
