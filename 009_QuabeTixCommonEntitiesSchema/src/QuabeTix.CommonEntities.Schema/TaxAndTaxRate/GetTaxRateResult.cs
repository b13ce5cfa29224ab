using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetTaxRateResult

    /// <summary>
    /// Clase que contiene la respuesta a la solicitud de consultar una o varias TaxRate
    /// </summary>
    [DataContract]
    public class GetTaxRateResult
    {
        #region Properties

        /// <summary>
        /// Lista que contiene las TaxRate
        /// </summary>
        [DataMember]
        public List<TaxRate> TaxRate { get; set; }

        #endregion
    }
    #endregion
}
