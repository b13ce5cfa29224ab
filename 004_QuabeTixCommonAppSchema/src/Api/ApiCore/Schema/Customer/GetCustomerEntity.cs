/*
 * Contracts for reading customer entities. GetCustomerEntityDataParams asks by instance and user
 * for a flattened summary, returned as CustomerEntityList rows in GetCustomerEntityDataResult.
 * GetCustomerEntityResult carries full CustomerEntity objects with a Total count, and both results
 * start with an empty list.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class GetCustomerEntityDataParams : IdentityWorkParams
    {
        [DataMember()]
        public Guid InstanceID { get; set; }

        [DataMember()]
        public Guid User { get; set; }
    }

    [DataContract()]
    public class GetCustomerEntityDataResult
    {
        /// <summary>
        /// A public field rather than a property; DataMember applies to fields too, so it is still
        /// serialized under the name customerEntities.
        /// </summary>
        [DataMember()]
        public List<CustomerEntityList> customerEntities;

        public GetCustomerEntityDataResult()
        {
            customerEntities = new List<CustomerEntityList>();
        }
    }

    [DataContract()]
    public class CustomerEntityList
    {
        #region properties

        [DataMember()]
        public Guid ID { get; set; }

        [DataMember()]
        public string Code { get; set; }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public string Description { get; set; }

        [DataMember()]
        public string Phone { get; set; }

        [DataMember()]
        public string EmailAddress { get; set; }

        [DataMember()]
        public string CurrencyCode { get; set; }

        [DataMember()]
        public string InvoicePurpose { get; set; }

        [DataMember()]
        public string PaymentForm { get; set; }

        [DataMember()]
        public string PaymentMethod { get; set; }

        [DataMember()]
        public Boolean Active { get; set; }

        /// <summary>
        /// An int here, while CustomerEntity.Number is a string of up to six characters, so mapping
        /// between the two needs a conversion.
        /// </summary>
        [DataMember()]
        public int Number { get; set; }

        #endregion
    }

    [DataContract()]
    public class GetCustomerEntityResult
    {
        public GetCustomerEntityResult()
        {
            CustomerEntities = new List<CustomerEntity>();
            Total = 0;
        }

        /// <summary>
        /// Lista de clientes.
        /// </summary>
        [DataMember()]
        public List<CustomerEntity> CustomerEntities { get; set; }


        /// <summary>
        /// Total starts at 0 and is set apart from the list, so nothing keeps it equal to
        /// CustomerEntities.Count.
        /// </summary>
        [DataMember()]
        public int Total { get; set; }
    }
}
