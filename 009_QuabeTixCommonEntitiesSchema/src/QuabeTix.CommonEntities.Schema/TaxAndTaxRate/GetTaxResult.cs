using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetTaxResult

    /// <summary>
    /// Clase que contiene la respuesta a la solicitud de consultar una o varias Tax
    /// </summary>
    [DataContract]
    public class GetTaxResult
    {
        #region Properties

        /// <summary>
        /// Lista que contiene las Tax
        /// </summary>
        [DataMember]
        public List<Tax> Tax { get; set; }

        #endregion
    }
    #endregion
}
