using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parámetros para obtener una instancia de cuenta bancaria
    /// </summary>
    [DataContract]
    public class GetThirdPartyBankAccountParams : IdentityWorkParams
    {
        /// <summary>
        /// Expresión de filtrado
        /// </summary>
        [DataMember]
        public Expression<Func<ThirdPartyBankAccount, bool>> Expression { get; set; }
    }
}
