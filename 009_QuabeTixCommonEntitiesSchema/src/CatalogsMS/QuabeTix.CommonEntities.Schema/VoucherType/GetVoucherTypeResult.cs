using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetVoucherTypeResult

    /// <summary>
    /// Clase para parámetros de consulta de VoucherType
    /// </summary>
    [DataContract]
    public class GetVoucherTypeResult
    {
        #region Properties

        /// <summary>
        /// Tipo de comprobante
        /// </summary>
        [DataMember]
        public List<VoucherType> VoucherType { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor predeterminado
        /// </summary>
        public GetVoucherTypeResult() { }

        #endregion
    }
    #endregion
}
