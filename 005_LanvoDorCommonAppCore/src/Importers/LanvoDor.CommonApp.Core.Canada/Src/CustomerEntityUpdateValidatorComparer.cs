using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Validator
{
    /// <summary>
    /// Comparador de las entidades de cliente, utilizado en la validación.
    /// </summary>
    public class CustomerEntityUpdateValidatorComparer : IEqualityComparer<CustomerEntity>
    {
        /// <summary>
        /// Equal only when both are non-null, IDs differ and Numbers match; the same reference,
        /// including two nulls, also counts as equal.
        /// </summary>
        public bool Equals(CustomerEntity x, CustomerEntity y)
        {
            //Check whether the compared objects reference the same data.
            if (Object.ReferenceEquals(x, y)) return true;

            //Check whether any of the compared objects is null.
            if (x != null && y != null && !x.ID.Equals(y.ID)) return string.Equals(x.Number, y.Number);
            return false;
        }

        public int GetHashCode(CustomerEntity obj)
        {
            // Null or empty Number hashes to 0; hashing by Number alone keeps equal items
            // together.
            if (string.IsNullOrEmpty(obj.Number))
                return 0;
            return obj.Number.GetHashCode();
        }
    }
}
