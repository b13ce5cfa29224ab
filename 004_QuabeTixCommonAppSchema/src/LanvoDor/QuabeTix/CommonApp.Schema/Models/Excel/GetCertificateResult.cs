/*
 * Generic reply listing the T records found by a certificate query. The list is virtual, so
 * subclasses may override it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract, Serializable]
    public class GetCertificateResult<T>
    {
        [DataMember]
        public virtual List<T> Certificate { get; set; }
    }
}
