/*
 * Request for a paged listing of customer entities within one instance, with PagingParams
 * selecting the page and searchText as a text filter.
 */
using System;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class GetAllCustomerEntityParams : IdentityWorkParams
    {
        [DataMember()]
        public Guid InstanceID { get; set; }

        [DataMember()]
        public PagingParams Paging { get; set; }

        [DataMember()]
        public string searchText { get; set; }
    }
}
