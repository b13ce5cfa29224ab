using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Core
{
    /// <summary>
    /// Comparador de proveedores de acuerdo al RFC y Nombre
    /// </summary>
    public class SupplierRFCEqualComparer : RFCEqualComparer, IEqualityComparer<Supplier>
    {
        /// <summary>
        /// Comparador de proveedor
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool Equals(Supplier x, Supplier y)
        {
            // The same reference, including both null, counts as equal before any field is read.
            if (Object.ReferenceEquals(x, y))
                return true;
            if ((Object)x == null || (Object)y == null)
                return false;

            return Equals(x.RFC, y.RFC, x.Name, y.Name);
        }

        /// <summary>
        /// Genera el hash del proveedor
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int GetHashCode(Supplier obj)
        {
            // The hash depends on the RFC alone. Every supplier with a null or empty RFC hashes to
            // 0 and shares one bucket.
            return string.IsNullOrEmpty(obj.RFC) ? 0 : obj.RFC.GetHashCode();
        }
    }
}
