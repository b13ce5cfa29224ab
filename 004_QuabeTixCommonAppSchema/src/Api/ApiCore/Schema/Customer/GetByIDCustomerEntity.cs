/*
 * Request for customer entities by a list of Guid ids within one instance; nothing here rejects an
 * empty or null Ids list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class GetByIDCustomerEntityParams : IdentityWorkParams
    {
        [DataMember()]
        public Guid InstanceID { get; set; }

        [DataMember()]
        public List<Guid> Ids { get; set; }
    }
}
