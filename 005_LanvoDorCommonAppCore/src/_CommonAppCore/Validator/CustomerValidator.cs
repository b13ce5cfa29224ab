/*
 * Compares customer entities by Number alone, for hashed collections and LINQ set operations.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Schema.Constants;
using LanvoDor.CommonApp.Core;
using System;
using System.Collections.Generic;
using System.Collections;
using Newtonsoft.Json.Linq;
using QuabeTix.CommonEntities.Schema.Validator;

namespace LanvoDor.CommonApp.Core.Validator
{
    public class CustomerEntityCreateValidatorComparer : IEqualityComparer<CustomerEntity>
    {
        public bool Equals(CustomerEntity x, CustomerEntity y)
        {
            if (ReferenceEquals(x, y)) return true;

            return x != null && y != null && string.Equals(x.Number, y.Number);
        }
        /// <summary>
        /// Null or empty numbers hash to 0; a null and an empty Number still compare unequal in
        /// Equals and only share a hash bucket.
        /// </summary>
        public int GetHashCode(CustomerEntity obj)
        {
            if (string.IsNullOrEmpty(obj.Number))
                return 0;

            return obj.Number.GetHashCode();
        }
    }
}
