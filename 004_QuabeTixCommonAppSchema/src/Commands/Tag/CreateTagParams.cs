/*
 * Request contract holding a list of Tag objects and implementing the IInstanceIDParams interface.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateTagParams : IInstanceIDParams
    {
        [DataMember]
        public List<Tag> Tags { get; set; }

    }
}
