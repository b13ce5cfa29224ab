/*
 * An equality comparer used by TryCreate's Except. Customers are equal when they are the same
 * reference or the inherited Equals accepts their RFCs and names. The hash uses RFC alone, and an
 * empty RFC hashes to 0.
 */
namespace LanvoDor.CommonApp.Core
{
    using QuabeTix.CommonApp.Schema;
    using System.Collections.Generic;

    public class CustomerRFCEqualComparer : RFCEqualComparer, IEqualityComparer<Customer>
    {
        public bool Equals(Customer x, Customer y)
        {
            if (ReferenceEquals(x, y)) return true;

            return x != null && y != null && Equals(x.RFC, y.RFC, x.Name, y.Name);
        }

        public int GetHashCode(Customer obj) => string.IsNullOrEmpty(obj.RFC) ? 0 : obj.RFC.GetHashCode();
    }
}
