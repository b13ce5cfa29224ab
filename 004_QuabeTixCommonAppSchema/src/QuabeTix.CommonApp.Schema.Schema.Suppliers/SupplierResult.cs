/*
 * Pairs a list of Supplier entries with an integer Total; neither member has serialization
 * attributes.
 */
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Schema.Schema.Suppliers
{
    public class SupplierResult
    {
        public List<Supplier> Suppliers { set; get; }
        public int Total { set; get; }
    }
}
