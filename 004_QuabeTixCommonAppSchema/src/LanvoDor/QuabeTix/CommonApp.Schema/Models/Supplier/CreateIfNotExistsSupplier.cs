/*
 * Request and reply for adding a supplier only when it is absent. The request names the Supplier
 * and its InstanceID, and the reply reports Created together with a Supplier record.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;

namespace QuabeTix.CommonApp.Schema
{
    public class CreateIfNotExistsSupplierParams : IdentityWorkParams
    {
        public Supplier Supplier { get; set; }
        public Guid InstanceID { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class CreateIfNotExistsSupplierResult
    {
        /// <summary>
        /// Sets both reply fields together; this is the class's only constructor.
        /// </summary>
        public CreateIfNotExistsSupplierResult(bool created, Supplier existingSupplier)
        {
            this.Created = created;
            this.ExistingSupplier = existingSupplier;
        }

        [System.Runtime.Serialization.DataMember]
        public bool Created { get; set; }
        [System.Runtime.Serialization.DataMember]
        public Supplier ExistingSupplier { get; set; }
    }
}
