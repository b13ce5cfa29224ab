/*
 * Answers template tag lookups in-process by handing each call straight to the shared
 * TemplateTagDocumentTypeManager instance, so callers get the same interface as the remote proxy
 * without a network round trip.
 */
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Client local implementation
    /// </summary>
    public class TemplateTagDocumentTypeClientLocal : ITemplateTagDocumentTypeClient
    {
        private string _authorizationHeader = string.Empty;

        public TemplateTagDocumentTypeClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        /// <summary>
        /// Manages the GetByDocumentTypeId operation and determines the response
        /// </summary>
        /// <param name="documentType">The documentType.</param>
        /// <returns>Response according to input</returns>
        public List<TemplateTagDocumentType> GetByDocumentTypeId(List<Guid> documentType)
        {
            // The singleton is read on each call rather than kept in a field; the document type
            // list goes to the manager unchanged and its list is returned as is.
            var manager = TemplateTagDocumentTypeManager.Instance;
            return manager.GetByDocumentTypeId(documentType);
        }

        public List<TemplateTagDocumentType> GetAll()
        {
            var manager = TemplateTagDocumentTypeManager.Instance;
            return manager.GetAll();
        }
    }
}
