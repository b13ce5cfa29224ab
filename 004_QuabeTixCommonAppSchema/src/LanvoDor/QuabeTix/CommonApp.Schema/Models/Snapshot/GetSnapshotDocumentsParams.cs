/*
 * Carries an expression tree choosing which SnapshotDocument records to return, plus the inherited
 * IdentityWorkParams members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetSnapshotDocumentsParams : IdentityWorkParams
    {
        [DataMember]
        public Expression<Func<SnapshotDocument, bool>> Expression { get; set; }
    }
}
