using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetProofTypeResult

    /// <summary>
    /// Clase para parámetros de consulta de GetProofType
    /// </summary>
    [DataContract]
    public class GetProofTypeResult
    {
        #region Properties

        /// <summary>
        /// Tipos de comprobante
        /// </summary>
        [DataMember]
        public List<ProofType> ProofType { get; set; }
        #endregion
    }
    #endregion
}
