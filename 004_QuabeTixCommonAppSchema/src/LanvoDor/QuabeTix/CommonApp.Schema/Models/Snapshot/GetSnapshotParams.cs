/*
 * Asks for the snapshots that match an expression tree over Snapshot. IncludeDetail chooses
 * whether their detail comes back.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetSnapshotParams : IdentityWorkParams
    {
        [DataMember]
        public Expression<Func<Snapshot, bool>> Expression { get; set; }

        [DataMember]
        public Boolean IncludeDetail { get; set; }
    }
}
