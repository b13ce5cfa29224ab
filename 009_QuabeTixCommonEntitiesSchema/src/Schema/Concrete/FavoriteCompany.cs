/*
 * Record of four GUID references (company, user, instance and service), each stored as a
 * uniqueidentifier column and sent as a data member.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System;
    using LanvoDor.Common.Base.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class FavoriteCompany : BaseEntity
    {
        /// <summary>
        /// Column and contract member names default to these lowercase property names.
        /// </summary>
        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid company { get; set; }

        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid user { get; set; }

        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid InstanceId { get; set; }

        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid ServiceId { get; set; }
    }
}
