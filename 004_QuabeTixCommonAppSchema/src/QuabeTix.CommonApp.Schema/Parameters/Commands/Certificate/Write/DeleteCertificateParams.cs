/*
 * Request contract extending IdentityWorkParams with a list of certificate Guids under
 * CertificateIds.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteCertificateParams : IdentityWorkParams
    {
        /// <summary>
        /// Virtual, so a derived contract can override this member.
        /// </summary>
        [DataMember]
        public virtual List<Guid> CertificateIds { get; set; }
    }
}
