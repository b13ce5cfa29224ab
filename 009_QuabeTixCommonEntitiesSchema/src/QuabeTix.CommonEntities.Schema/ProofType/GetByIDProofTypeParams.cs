using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetByIDProofTypeParams

    /// <summary>
    /// Clase para parámetros de consulta de GetByIDProofType
    /// </summary>
    [DataContract]
    public class GetByIDProofTypeParams
    {
        /// <summary>
        /// Identificador del tipo de comprobante
        /// </summary>
        [DataMember]
        public Guid ID { get; set; }
    }
    #endregion
}
