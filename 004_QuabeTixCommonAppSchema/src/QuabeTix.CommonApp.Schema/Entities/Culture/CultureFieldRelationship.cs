using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable()]
    [DataContract()]
    public class CultureFieldRelationship : DataEntityBase
    {
        [DataMember()]
        public Guid CultureID { get; set; }

        [DataMember()]
        public Guid ExternalID { get; set; }

        [DataMember()]
        public string Field { get; set; }

        [DataMember()]
        public string Value { get; set; }

        [DataMember()]
        public Guid InstanceID { get; set; }

    }
}
