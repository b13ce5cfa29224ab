/*
 * Sends the list of Supplier records to create, alongside the IInstanceIDParams members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateSupplierParams : IInstanceIDParams
    {
        [DataMember]
        public List<Supplier> SupplierList { get; set; }
    }
}
