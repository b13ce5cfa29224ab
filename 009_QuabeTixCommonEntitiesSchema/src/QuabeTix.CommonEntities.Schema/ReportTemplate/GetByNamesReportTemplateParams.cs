using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase para parámetros de consulta GetByNamesReportTemplate
    /// </summary>
    [DataContract]
    public class GetByNamesReportTemplateParams
    {
        #region Propiedades
        /// <summary>
        /// Nombres
        /// </summary>
        [DataMember]
        public List<string> Names { get; set; }

        /// <summary>
        /// Aplicación
        /// </summary>
        [DataMember]
        public Guid ApplicationID { get; set; }

        /// <summary>
        /// Incluye el archivo
        /// </summary>
        [DataMember]
        public bool IncludeFile { get; set; }
        #endregion
    }
}
