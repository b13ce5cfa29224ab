/*
 * Request parameters for list queries: IdentityWorkParams plus paging settings and an
 * IncludeDetail flag, both serialized as data members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllBaseParams : IdentityWorkParams
    {
        [DataMember]
        public PagingParams paging { get; set; }
        [DataMember]
        public bool IncludeDetail { get; set; }
    }
}
