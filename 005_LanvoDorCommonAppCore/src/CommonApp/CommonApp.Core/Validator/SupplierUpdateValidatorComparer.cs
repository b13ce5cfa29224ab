/*
 * Counts two suppliers as equal when they share a Code but have different IDs; hashing by Code
 * alone keeps every such pair in one bucket.
 */
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    public class SupplierUpdateValidatorComparer : IEqualityComparer<Supplier>
    {
        public bool Equals(Supplier x, Supplier y)
        {
            if (ReferenceEquals(x, y)) return true;

            return ((x != null && y != null) && (!x.ID.Equals(y.ID))) && (x.Code.Equals(y.Code));
        }
        public int GetHashCode(Supplier obj)
        {
            return obj.Code.GetHashCode();
        }
    }
}
