/*
 * Generic request contract extending IdentityWorkParams with a list of T items to update, under a
 * virtual property.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class UpdateCustomDocumentTypeParams<T> : IdentityWorkParams
    {
        [DataMember]
        public virtual List<T> CustomDocumentType { get; set; }
    }
}
