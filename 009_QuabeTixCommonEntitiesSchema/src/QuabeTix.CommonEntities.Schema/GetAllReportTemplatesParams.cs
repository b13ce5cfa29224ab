/*
 * Request contract for listing one application's report templates: paging options, the
 * application's Guid, and a flag saying whether template files are included.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetAllReportTemplateParams
    {
        [DataMember]
        public PagingParams Paging { get; set; }

        [DataMember]
        public Guid ApplicationID { get; set; }

        [DataMember]
        public bool IncludeFile { get; set; }
    }
}
