using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetCompoundTaxBaseResult

    /// <summary>
    /// Clase que contiene la respuesta a la solicitud de consultar una o varias CompoundTaxBase
    /// </summary>
    [DataContract]
    public class GetCompoundTaxBaseResult
    {
        #region Properties

        /// <summary>
        /// Lista que contiene las CompoundTaxBase
        /// </summary>
        [DataMember]
        public List<CompoundTaxBase> CompoundTaxBase { get; set; }

        #endregion
    }
    #endregion
}
