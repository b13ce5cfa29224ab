using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetTaxRateBaseResult

    /// <summary>
    /// Clase que contiene la respuesta a la solicitud de consultar una o varias TaxRateBase
    /// </summary>
    [DataContract]
    public class GetTaxRateBaseResult
    {
        #region Properties

        /// <summary>
        /// Lista que contiene las TaxRateBase
        /// </summary>
        [DataMember]
        public List<TaxRateBase> TaxRateBase { get; set; }

        #endregion
    }
    #endregion
}
