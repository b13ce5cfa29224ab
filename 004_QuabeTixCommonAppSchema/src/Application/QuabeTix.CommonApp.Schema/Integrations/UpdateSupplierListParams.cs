/*
 * Request contract that carries a list of Supplier entities for a supplier list update.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateSupplierListParams : IInstanceIDParams
    {
        [DataMember]
        public List<Supplier> SupplierList { get; set; }
    }
}
