/*
 * Request and empty response for deleting Customer records by id; the params extend
 * SecurityLicensingParams as the customer-entity delete does, and ToDelete has no initializer, so
 * an unset list is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema;
using LanvoDor.CommonApp.Schema;
using LanvoDor.CommonEntities.Schema;

namespace QuabeTix.CommonApp.Schema
{
    #region DeleteCustomers

    [Serializable()]
    [DataContract()]
    public class DeleteCustomersParams : SecurityLicensingParams
    {
        [DataMember()]
        public List<Guid> ToDelete { get; set; }
    }

    [Serializable()]
    [DataContract()]
    public class DeleteCustomersResult
    {
    }

    #endregion
}
