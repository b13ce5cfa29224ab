using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parametros de creación de sucursales
    /// </summary>
    [DataContract()]
    public class CreateBaseBranchOfficeParams: IdentityWorkParams
    {
        /// <summary>
        /// Lista a agregar de sucursales
        /// </summary>
        [DataMember()]
        public List<BranchOffice> BranchOffice { get; set; }
    }

}
