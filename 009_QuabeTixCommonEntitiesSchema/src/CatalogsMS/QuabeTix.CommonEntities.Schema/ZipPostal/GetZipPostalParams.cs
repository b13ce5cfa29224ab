using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetZipPostalParams

    /// <summary>
    /// Clase para parámetros de consulta de ZipPostal
    /// </summary>
    [DataContract]
    public class GetZipPostalParams : IdentityWorkParams
    {
        /// <summary>
        /// Expresión
        /// </summary>
        [DataMember]
        public Expression<Func<ZipPostal, bool>> predicate { get; set; }
    }
    #endregion
}
