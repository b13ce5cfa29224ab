using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetTaxRegimeParams

    /// <summary>
    /// Parámetros para consultar regímenes fiscales
    /// </summary>
    [Serializable]
    [DataContract]
    public class GetTaxRegimenParams : IdentityWorkParams
    {
        /// <summary>
        /// Tipo de empresa para filtrar
        /// </summary>
        [DataMember]
        public CompanyTypeEnum CompanyType { get; set; }
    }
    #endregion
}
