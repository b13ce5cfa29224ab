using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase de Resultado de Update sucursales
    /// </summary>
    public class UpdateBaseBranchOfficeResult
    {
        /// <summary>
        /// Branch offices as returned to the caller after the update.
        /// </summary>
        [DataMember()]
        public List<BranchOffice> BranchOffice { get; set; }
    }
}
