using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetByNameProofTypeResult

    /// <summary>
    /// Clase para parámetros de consulta de GetByNameProofType
    /// </summary>
    [DataContract]
    public class GetByNameProofTypeResult
    {
        #region Properties

        /// <summary>
        /// Tipo de comprobante
        /// </summary>
        [DataMember]
        public ProofType ProofType { get; set; }

        #endregion
    }
    #endregion
}
