/*
 * Request contract whose ToRelate list holds TagRelationships entries, implementing
 * IInstanceIDParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateTagRelationParams : IInstanceIDParams
    {
        [DataMember]
        public List<TagRelationships> ToRelate { get; set; }
    }
}
