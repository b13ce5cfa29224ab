/*
 * Wraps the TagEntityFields records returned by a field query.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagEntityFieldsResult
    {
        [DataMember]
        public List<TagEntityFields> TagEntityFields { get; set; }
    }
}
