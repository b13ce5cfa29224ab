using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeTix.CommonApp.Validator
{
    /// <summary>
    /// Suppliers are equal when their Code values are equal. The hash uses only Code, so equal
    /// suppliers share a hash.
    /// </summary>
    public class SupplierCreateValidatorComparer : IEqualityComparer<Supplier>
    {
        public bool Equals(Supplier x, Supplier y)
        {
            // The same reference, including two nulls, is equal. A null and a non-null are never
            // equal.
            if (ReferenceEquals(x, y)) return true;

            return ((x != null) && (y != null)) && (x.Code.Equals(y.Code));
        }
        public int GetHashCode(Supplier obj)
        {
            return obj.Code.GetHashCode();
        }
    }


    /// <summary>
    /// Matches two different records (distinct ID) that share RFC, ignoring case, and
    /// TransactionTypeID. Two copies with the same ID never match.
    /// </summary>
    class SupplierKeyComparer : IEqualityComparer<Supplier>
    {
        /// <summary>
        /// Método que compara dos proveedores y define si son iguales. 
        /// La comparacion es para determinar si es proveedor actualizar, crear o existente.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool Equals(Supplier x, Supplier y)
        {
            // The same instance still counts as equal here, even though equal IDs otherwise fail.
            if (ReferenceEquals(x, y)) return true;
            return (x != null && y != null
                && (!x.ID.Equals(y.ID)
                && IsSameRFC(x, y)
                && IsSameTransactionType(x, y)));
        }
        /// <summary>
        /// Method that compare the RFC and define if they are the same
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private bool IsSameRFC(Supplier x, Supplier y)
        {
            // A null or empty RFC never matches, not even another empty one.
            if (string.IsNullOrEmpty(x.RFC) || string.IsNullOrEmpty(y.RFC))
            {
                return false;
            }
            return x.RFC.ToUpper().Equals(y.RFC.ToUpper());
        }
        /// <summary>
        /// Method that compare the transaction type and define if they are the same
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private bool IsSameTransactionType(Supplier x, Supplier y)
        {
            if (string.IsNullOrEmpty(x.TransactionTypeID) || string.IsNullOrEmpty(y.TransactionTypeID))
            {
                return false;
            }
            return (x.TransactionTypeID.Equals(y.TransactionTypeID));
        }
        /// <summary>
        /// Gets the hashCode from the obj param
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int GetHashCode(Supplier obj)
        {
            // Upper-cases RFC as Equals does and maps null to empty, so matching pairs always hash
            // alike.
            return (obj.RFC ?? string.Empty).ToUpper().GetHashCode() ^ (obj.TransactionTypeID ?? string.Empty).GetHashCode();
        }
    }
}
