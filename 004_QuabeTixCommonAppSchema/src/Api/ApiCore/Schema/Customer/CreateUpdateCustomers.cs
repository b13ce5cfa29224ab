/*
 * Request and empty response for creating or updating Customer records; the params pass a list of
 * Customer objects through the IInstanceIDParams interface, and the result carries no data.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    #region CreateUpdateCustomers

    [Serializable()]
    [DataContract()]
    public class CreateUpdateCustomersParams : IInstanceIDParams
    {
        /// <summary>
        /// Cliente a crear o actualizar. 
        /// </summary>
        [DataMember()]
        public List<Customer> ListCustomer { get; set; }
    }

    [Serializable()]
    [DataContract()]
    public class CreateUpdateCustomersResult
    {
    }

    #endregion
}
