/*
 * Request contract for fetching several report templates at once from a list of Guids, scoped by
 * application id and optionally including the template files.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByIDsReportTemplateParams
    {
        [DataMember]
        public List<Guid> Ids { get; set; }

        [DataMember]
        public Guid ApplicationID { get; set; }

        [DataMember]
        public bool IncludeFile { get; set; }
    }
}
