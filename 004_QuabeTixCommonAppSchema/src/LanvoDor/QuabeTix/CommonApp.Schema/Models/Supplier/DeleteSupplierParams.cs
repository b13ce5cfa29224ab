/*
 * Lists the IDs of the suppliers to delete. The rest of the request comes from
 * SecurityLicensingParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteSupplierListParams : LanvoDor.CommonApp.Schema.SecurityLicensingParams
    {
        [DataMember]
        public List<Guid> SupplierListIDS { get; set; }
    }
}
