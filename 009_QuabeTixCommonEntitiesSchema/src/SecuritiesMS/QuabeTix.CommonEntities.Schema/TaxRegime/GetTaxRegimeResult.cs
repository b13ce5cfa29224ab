using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetTaxRegimeResult

    /// <summary>
    /// Resultado de consultar un régimen
    /// </summary>
    [Serializable]
    [DataContract]
    public class GetTaxRegimenResult
    {
        /// <summary>
        /// Identificador
        /// </summary>
        [DataMember]
        public Guid ID { get; set; }

        /// <summary>
        /// Código
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Descripción
        /// </summary>
        [DataMember]
        public string Description { get; set; }
    }
    #endregion
}
