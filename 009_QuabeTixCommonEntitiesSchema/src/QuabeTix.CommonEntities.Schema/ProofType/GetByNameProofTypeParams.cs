using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetByNameProofTypeParams
    /// <summary>
    /// Clase para parámetros de consulta GetByNameProofType
    /// </summary>
    [DataContract]
    public class GetByNameProofTypeParams
    {
        /// <summary>
        /// Nombre
        /// </summary>
        [DataMember]
        public String Name { get; set; }
    }
    #endregion
}
