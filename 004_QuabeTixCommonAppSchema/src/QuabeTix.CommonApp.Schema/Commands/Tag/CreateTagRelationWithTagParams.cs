/*
 * Request contract carrying a list of TagRelationWithTagName entries under Relations, implementing
 * IInstanceIDParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateTagRelationWithTagParams : IInstanceIDParams
    {
        [DataMember]
        public List<TagRelationWithTagName> Relations { get; set; }
    }
}
