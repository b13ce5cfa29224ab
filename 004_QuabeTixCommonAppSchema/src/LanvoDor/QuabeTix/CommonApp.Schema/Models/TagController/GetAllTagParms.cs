/*
 * Requests the tag list, with PagingParams carrying the paging settings.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllTagParms : IInstanceIDParams
    {
        [DataMember]
        public PagingParams Paging { get; set; }
    }
}
