/*
 * Wraps the Tag records returned by the all-tags query in the Entities list.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllTagResult
    {
        [DataMember]
        public List<Tag> Entities { get; set; }
    }
}
