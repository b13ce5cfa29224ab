/*
 * Generic result contract returning a list of T; the list is null unless assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class GetCustomDocumentTypeResult<T>
    {
        [DataMember]
        public virtual List<T> CustomDocumentType { get; set; }
    }
}
