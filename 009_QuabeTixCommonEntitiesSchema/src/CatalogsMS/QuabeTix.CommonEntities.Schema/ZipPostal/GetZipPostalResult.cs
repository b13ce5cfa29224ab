using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetZipPostalResult

    /// <summary>
    /// Clase para parámetros de consulta de ZipPostal
    /// </summary>
    [DataContract]
    public class GetZipPostalResult
    {
        #region Properties

        /// <summary>
        /// Código postal
        /// </summary>
        [DataMember]
        public List<ZipPostal> ZipPostal { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor predeterminado
        /// </summary>
        public GetZipPostalResult() { }

        #endregion
    }
    #endregion
}
