using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetAllProofTypeResult

    /// <summary>
    /// Clase para parámetros de consulta de GetAllProofType
    /// </summary>
    [DataContract]
    public class GetAllProofTypeResult
    {
        /// <summary>
        /// Tipo de comprobante
        /// </summary>
        [DataMember]
        public List<ProofType> ProofType { get; set; }
    }
    #endregion
}
