/*
 * Generic serializable request whose Certificate list holds items of the caller's type T. The list
 * is virtual, so subclasses can override it.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Certificate;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable]
    [DataContract]
    public class UpdateCertificateParams<T> : IdentityWorkParams
    {
        [DataMember]
        public virtual List<T> Certificate { get; set; }
    }
}
