/*
 * Standalone supplier listing request with no base type. It carries its own IdentityWorkID and
 * InstanceID, along with PagingParams and a searchText string.
 */
using System;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;


namespace QuabeTix.CommonApp.Schema
{
    [DataContract, Serializable]
    public class GetAllSupplierParams
    {
        [DataMember]
        public Guid IdentityWorkID { get; set; }
        [DataMember]
        public Guid InstanceID { get; set; }
        [DataMember]
        public PagingParams Paging { get; set; }
        [DataMember]
        public String searchText { get; set; }
    }
}
