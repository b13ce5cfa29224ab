using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetByIDProofTypeResult

    /// <summary>
    /// Clase para parámetros de consulta GetByIDProofType
    /// </summary>
    [DataContract]
    public class GetByIDProofTypeResult
    {
        /// <summary>
        /// Tipo de comprobante
        /// </summary>
        [DataMember]
        public ProofType ProofType { get; set; }
    }
    #endregion
}
