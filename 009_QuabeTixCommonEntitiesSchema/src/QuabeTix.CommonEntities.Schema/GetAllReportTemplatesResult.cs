/*
 * Response contract returning a list of ReportTemplate objects in its one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetAllReportTemplateResult
    {
        [DataMember]
        public List<ReportTemplate> ReportTemplates { get; set; }
    }
}
