/*
 * Requests tags by a list of names, alongside the IInstanceIDParams members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagByNameParams : IInstanceIDParams
    {
        [DataMember]
        public List<string> Names { get; set; }
    }
}
