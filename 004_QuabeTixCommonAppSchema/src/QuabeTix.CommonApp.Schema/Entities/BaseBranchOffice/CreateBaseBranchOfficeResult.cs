using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase de Resultado de creación de sucursales
    /// </summary>
    [DataContract()]
    public class CreateBaseBranchOfficeResult
    {
        /// <summary>
        /// Branch offices produced by the create call.
        /// </summary>
        [DataMember()]
        public List<BranchOffice> BranchOffice { get; set; }
    }
}
