using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetTaxRegimeResults

    /// <summary>
    /// Colección de regímenes fiscales
    /// </summary>
    [Serializable]
    [DataContract]
    public class GetTaxRegimenResults
    {
        /// <summary>
        /// Colleción de regímenes
        /// </summary>
        [DataMember]
        public List<GetTaxRegimenResult> TaxRegimen { get; set; }
    }
    #endregion
}
