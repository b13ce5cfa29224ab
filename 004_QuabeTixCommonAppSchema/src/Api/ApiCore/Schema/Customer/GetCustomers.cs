/*
 * Request and response for querying Customer records: a LINQ predicate over Customer with a
 * nullable InstanceID, answered by a list of Customer objects and a Total count.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonEntities.Schema;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    #region GetCustomersParams

    [Serializable()]
    [DataContract()]
    public class GetCustomersParams : IdentityWorkParams
    {
        [DataMember()]
        public Expression<Func<Customer, bool>> Expression { get; set; }

        /// <summary>
        /// Nullable here, unlike the InstanceID of the customer-entity requests, so null is a value
        /// distinct from Guid.Empty.
        /// </summary>
        [DataMember()]
        public Guid? InstanceID { get; set; }
    }

    #endregion

    #region GetCustomersResult
    [Serializable()]
    [DataContract()]
    public class GetCustomersResult
    {
        #region properties
        [DataMember()]
        public List<Customer> ListCustomer { get; set; }

        [DataMember()]
        public int Total {get; set; }

        #endregion       
    }
    #endregion
}
