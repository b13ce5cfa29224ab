using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Resultado de la propiedad ThirdPartyBankAccount
    /// </summary>
    [DataContract]
    public class GetThirdPartyBankAccountResult
    {
        /// <summary>
        /// Cuenta bancaria del tercero
        /// </summary>
        [DataMember]
        public List<ThirdPartyBankAccount> ThirdPartyBankAccount { get; set; }
    }
}
