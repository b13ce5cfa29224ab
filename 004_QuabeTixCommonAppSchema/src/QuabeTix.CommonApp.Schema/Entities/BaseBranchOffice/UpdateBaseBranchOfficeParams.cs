using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parametros de actualización de sucursales
    /// </summary>
    [DataContract()]
    public class UpdateBaseBranchOfficeParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista a actualizar de sucursales
        /// </summary>
        [DataMember()]
        public List<BranchOffice> BranchOffice { get; set; }
    }
}
