/*
 * Request and response for creating a customer entity only when it does not already exist. The
 * params carry the candidate CustomerEntity and its InstanceID on top of IdentityWorkParams, and
 * the result reports whether a record was created together with the existing customer.
 */
using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class CreateIfNotExistsCustomerEntityParams : IdentityWorkParams
    {
        [DataMember()]
        public CustomerEntity Customer { get; set; }

        [DataMember()]
        public Guid InstanceID { get; set; }
    }

    [DataContract()]
    public class CreateIfNotExistsCustomerEntityResult
    {
        /// <summary>
        /// No parameterless constructor is declared, so code that builds a result must supply both
        /// values.
        /// </summary>
        public CreateIfNotExistsCustomerEntityResult(bool created, CustomerEntity existingCustomer)
        {
            Created = created;
            ExistingCustomer = existingCustomer;
        }
        [DataMember()]
        public bool Created { get; set; }
        [DataMember()]
        public CustomerEntity ExistingCustomer { get; set; }
    }


}
