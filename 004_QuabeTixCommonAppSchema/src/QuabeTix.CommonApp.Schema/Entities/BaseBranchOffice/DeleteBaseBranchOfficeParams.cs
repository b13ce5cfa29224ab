/*
 * Input for deleting branch offices: the Guids of the offices to remove, alongside the
 * identity-work fields from IdentityWorkParams.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class DeleteBaseBranchOfficeParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista a eliminar de sucursales
        /// </summary>
        [DataMember()]
        public List<Guid> BranchOfficeIds { get; set; }
    }
}
