/*
 * Returns bare TemplateTagDocumentType lists rather than result wrappers, either for a list of
 * document type Guids or for all entries.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITemplateTagDocumentTypeClient
    {
        List<TemplateTagDocumentType> GetByDocumentTypeId(List<Guid> documentType);

        List<TemplateTagDocumentType> GetAll();
    }
}
