/*
 * Request contract carrying a list of TagEntityFields items, implementing IInstanceIDParams like
 * the other tag commands.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateTagEntityFieldsParams : IInstanceIDParams
    {
        [DataMember]
        public List<TagEntityFields> TagEntityFields { get; set; }
    }
}
