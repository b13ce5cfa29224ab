/*
 * Asks for the snapshots of one instance between InitialDate and FinalDate. IncludeDetail chooses
 * whether detail data comes back as well.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetSnapshotByInstanceDateRangeParams : IdentityWorkParams
    {
        [DataMember]
        public Guid InstanceId { get; set; }

        [DataMember]
        public DateTime InitialDate { get; set; }

        [DataMember]
        public DateTime FinalDate { get; set; }

        [DataMember]
        public Boolean IncludeDetail { get; set; }
    }
}
