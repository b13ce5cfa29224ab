/*
 * Request and response contracts for creating or updating customer entities in bulk: the params
 * carry a list of CustomerEntity objects scoped to one InstanceID, and the result declares no
 * members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class CreateUpdateCustomerEntityParams : IdentityWorkParams
    {
        [DataMember()]
        public List<CustomerEntity> CustomerEntities { get; set; }

        [DataMember()]
        public Guid InstanceID { get; set; }
    }

    [DataContract()]
    public class CreateUpdateCustomerEntityResult
    {
        #region properties
        #endregion

    }
}
