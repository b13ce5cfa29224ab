using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Validator
{
    /// <summary>
    /// Comparador de las entidades de cliente, utilizado en la validación.
    /// </summary>
    class CustomerEntityRFCComparer:IEqualityComparer<CustomerEntity>
    {
        public bool Equals(CustomerEntity x, CustomerEntity y)
        {
            //Check whether the compared objects reference the same data.
            if (Object.ReferenceEquals(x, y)) 
                return true;

            var repeatedRFC = IsSameRFC(x, y);

            //Check whether any of the compared objects is null.
            if (x != null && y != null && !x.ID.Equals(y.ID) && repeatedRFC)
                return true;
            return false;
        }

        public int GetHashCode(CustomerEntity obj)
        {
            return obj.ID.GetHashCode();
        }

        private bool IsSameRFC(CustomerEntity x, CustomerEntity y)
        {
            if ((x.Code.Equals("XAXX010101000") || y.Code.Equals("XEXX010101000")
                            || string.IsNullOrEmpty(x.Code))
                            || string.IsNullOrEmpty(y.Code))
                return false;
            else
                return x.Code.Equals(y.Code, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
