using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase de Resultado de Busqueda de sucursales
    /// </summary>
    [DataContract()]
    public class GetBaseBranchOfficeResult
    {
        /// <summary>
        /// List of branch offices matched by the query.
        /// </summary>
        [DataMember()]
        public List<BranchOffice> BranchOffice { get; set; }
    }
}
