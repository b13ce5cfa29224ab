using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;
using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parámetros para crear o actualizar una cuenta bancaria del tercero
    /// </summary>
    [DataContract]
    public class CreateUpdateThirdPartyBankAccountParams : IdentityWorkParams
    {
        /// <summary>
        /// Cuenta bancaria del tercero
        /// </summary>
        [DataMember]
        public List<ThirdPartyBankAccount> ThirdPartyBankAccount { get; set; }

        /// <summary>
        /// Especifica la compañia a la cual pertenece la informacion consultada
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }
    }
}
