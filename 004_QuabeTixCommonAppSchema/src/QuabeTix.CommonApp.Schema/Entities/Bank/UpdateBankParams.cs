/*
 * Input for updating banks: the Bank entities to update, plus the identity-work fields inherited
 * from IdentityWorkParams.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class UpdateBankParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista a actualizar de bancos
        /// </summary>
        [DataMember()]
        public List<Bank> Bank { get; set; }
    }
}
