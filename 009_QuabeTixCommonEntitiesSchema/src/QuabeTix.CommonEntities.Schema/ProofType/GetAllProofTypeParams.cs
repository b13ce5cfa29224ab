using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetAllProofTypeParams

    /// <summary>
    /// Clase para parámetros de consulta GetAllProofType
    /// </summary>
    [DataContract]
    public class GetAllProofTypeParams
    {
        /// <summary>
        /// Parámetros de paginación
        /// </summary>
        [DataMember]
        public PagingParams Paging { get; set; }
    }
    #endregion
}
