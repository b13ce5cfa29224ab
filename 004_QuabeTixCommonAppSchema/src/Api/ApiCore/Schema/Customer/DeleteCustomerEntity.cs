/*
 * Request and empty response for deleting customer entities: the params extend
 * SecurityLicensingParams and carry the Guids to remove in ToDelete, which is null until set.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonApp.Schema;
using LanvoDor.CommonEntities.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class DeleteCustomerEntityParams : SecurityLicensingParams
    {
        [DataMember()]
        public List<Guid> ToDelete { get; set; }
    }

    [DataContract()]
    public class DeleteCustomerEntityResult
    {
    }
}
