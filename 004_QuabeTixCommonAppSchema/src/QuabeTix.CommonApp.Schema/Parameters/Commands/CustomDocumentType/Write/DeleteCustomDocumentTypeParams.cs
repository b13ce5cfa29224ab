/*
 * Generic request contract that identifies records by Guid, so the type parameter T appears in no
 * member.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class DeleteCustomDocumentTypeParams<T> : IdentityWorkParams
    {
        [DataMember]
        public virtual List<Guid> CustomDocumentTypeIds { get; set; }
    }
}
