/*
 * Catalog entity holding an InstanceID and a Url; both properties are virtual, so derived types
 * can override them.
 */
using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable]
    [DataContract]
    public class DocumentTemplateBase : IdentityCatalogEntity
    {
        public virtual Guid InstanceID { get; set; }
        public virtual string Url { get; set; }
    }
}
