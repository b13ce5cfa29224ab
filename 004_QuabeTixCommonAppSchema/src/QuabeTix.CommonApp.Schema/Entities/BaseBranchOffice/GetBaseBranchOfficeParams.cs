using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parametros de consulta de sucursales
    /// </summary>
    [DataContract()]
    public class GetBaseBranchOfficeParams: IdentityWorkParams
    {
        /// <summary>
        /// Identificador de la instancia
        /// </summary>
        [DataMember()]
        public Guid InstanceID { get; set; }
        /// <summary>
        /// It is Guid.Empty when the caller leaves it unset.
        /// </summary>
        [DataMember()]
        public Guid UserID { get; set; }
        /// <summary>
        /// Expression tree filter over BranchOffice; it is null unless the caller sets it.
        /// </summary>
        [DataMember()]
        public Expression<Func<BranchOffice, bool>> Expression { get; set; }
    }
}
