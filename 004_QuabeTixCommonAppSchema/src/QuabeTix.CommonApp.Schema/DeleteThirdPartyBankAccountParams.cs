using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Para eliminar una cuenta bancaria
    /// </summary>
    [DataContract]
    public class DeleteThirdPartyBankAccountParams : IdentityWorkParams
    {
        /// <summary>
        /// Identificadores de las cuentas bancarias que se van a eliminar
        /// </summary>
        [DataMember]
        public List<Guid> ThirdPartyBankAccountIds { get; set; }
    }
}
