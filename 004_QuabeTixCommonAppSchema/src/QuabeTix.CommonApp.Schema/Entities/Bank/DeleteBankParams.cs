/*
 * Input for deleting banks: the Guids of the banks to remove, with the identity-work fields
 * inherited from IdentityWorkParams.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    public class DeleteBankParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista a eliminar
        /// </summary>
        [DataMember()]
        public List<Guid> BankIds { get; set; }
    }
}
