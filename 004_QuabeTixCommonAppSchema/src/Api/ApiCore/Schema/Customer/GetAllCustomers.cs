/*
 * Same shape as the customer-entity listing request but also marked [Serializable]: an instance
 * ID, paging parameters and a search text string.
 */
using System;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonEntities.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable()]
    [DataContract()]
    public class GetAllCustomersParams :  IdentityWorkParams
    {
        [DataMember()]
        public Guid InstanceID { get; set; }

        [DataMember()]
        public PagingParams Paging { get; set; }

        [DataMember()]
        public string searchText { get; set; }
    }
}
