/*
 * Import request that splits suppliers into two lists: ToCreate for new records and ToUpdate for
 * records to change.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class ImportSupplierParams : IInstanceIDParams
    {
        [DataMember]
        public List<Supplier> ToCreate { get; set; }
        [DataMember]
        public List<Supplier> ToUpdate { get; set; }
    }
}
