using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetProofTypeParams
    /// <summary>
    /// Clase para parámetros de consulta GetProofType
    /// </summary>
    [DataContract]
    public class GetProofTypeParams
    {
        /// <summary>
        /// Expresión
        /// </summary>
        [DataMember]
        public Expression<Func<ProofType, bool>> Expression { get; set; }
    }
    #endregion
}
