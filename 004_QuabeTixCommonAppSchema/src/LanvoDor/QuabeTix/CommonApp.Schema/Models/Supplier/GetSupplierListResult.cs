/*
 * Returns a supplier list together with a separate integer Total.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetSupplierListResult
    {
        /// <summary>
        /// Starts with an empty list and a Total of zero, so an unfilled reply reads as no
        /// suppliers found rather than null.
        /// </summary>
        public GetSupplierListResult()
        {
            this.SupplierList = new List<Supplier>();
            this.Total = 0;
        }

        [DataMember]
        public List<Supplier> SupplierList { get; set; }

        [DataMember]
        public int Total { get; set; }
    }
}
