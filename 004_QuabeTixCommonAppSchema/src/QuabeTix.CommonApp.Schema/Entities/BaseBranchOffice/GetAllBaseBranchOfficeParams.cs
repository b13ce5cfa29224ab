using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;
 
namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parametros de consulta de sucursales
    /// </summary>
    [DataContract()]
    public class GetAllBaseBranchOfficeParams: IdentityWorkParams
    {
        /// <summary>
        /// Identificador de la instancia
        /// </summary>
        [DataMember()]
        public Guid InstanceID { get; set; }
        /// <summary>
        /// Sent alongside InstanceID. It is Guid.Empty when the caller leaves it unset.
        /// </summary>
        [DataMember()]
        public Guid UserID { get; set; }
    }

}
