using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetReportTemplateResult

    /// <summary>
    /// Clase que contiene la respuesta a la solicitud de consultar una o varias plantillas de reporte
    /// </summary>
    [DataContract]
    public class GetReportTemplateResult
    {
        #region Properties

        /// <summary>
        /// Lista que contiene las plantillas de reporte
        /// </summary>
        [DataMember]
        public List<ReportTemplate> ReportTemplates { get; set; }

        #endregion
    }
    #endregion
}
