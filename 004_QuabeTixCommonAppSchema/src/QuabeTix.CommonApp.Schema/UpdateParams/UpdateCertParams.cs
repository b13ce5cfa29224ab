/*
 * Request that carries a list of Cert entities, exposed through the member named Instance, for a
 * certificate update.
 */
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Certificate;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateCertParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista de entidades a actualizar.
        /// </summary>
        [DataMember]
        public List<Cert> Instance { get; set; }
    }
}
