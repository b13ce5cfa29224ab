using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que contiene los parámetros necesarios para consultar alguna plantilla de reporte
    /// </summary>
    [DataContract]
    public class GetReportTemplateParams
    {
        /// <summary>
        /// Expresión
        /// </summary>
        [DataMember]
        public Expression<Func<ReportTemplate, bool>> Expression { get; set; }
    }
}
