using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    #region GetByNamesReportTemplateResult

    /// <summary>
    /// Clase para respuesta de consulta de GetByNamesReportTemplate
    /// </summary>
    [DataContract]
    public class GetByNamesReportTemplateResult
    {
        #region Properties

        /// <summary>
        /// Plantilla de reporte
        /// </summary>
        [DataMember]
        public List<ReportTemplate> ReportTemplates { get; set; }

        #endregion
    }
    #endregion
}
