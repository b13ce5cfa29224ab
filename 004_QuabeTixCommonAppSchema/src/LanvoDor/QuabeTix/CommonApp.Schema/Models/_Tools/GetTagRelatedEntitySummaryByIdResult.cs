/*
 * Wraps the TagRelationImpl records returned by the summary lookup, in EntitiesSummary.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagRelatedEntitySummaryByIdResult
    {
        [DataMember]
        public List<TagRelationImpl> EntitiesSummary { get; set; }
    }
}
