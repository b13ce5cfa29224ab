using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Class to get TemplateTagDocumentType
    /// Implements the <see cref="ITemplateTagDocumentTypeClient" />
    /// </summary>
    /// <seealso cref="ITemplateTagDocumentTypeClient" />
    public class TemplateTagDocumentTypeClient : ITemplateTagDocumentTypeClient
    {
        /// <summary>
        /// The adapter is chosen once in the constructor, and every call goes to it for the life of
        /// the instance.
        /// </summary>
        private ITemplateTagDocumentTypeClient _clientAdpater = null;

        /// <summary>
        /// Unlike the other wrappers, this one defaults to the Proxy adapter. Callers that omit the
        /// argument therefore go through the remote service.
        /// </summary>
        public TemplateTagDocumentTypeClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientAdapter = ClientConfiguration.ClientAdapter.Proxy)
        {
            _clientAdpater = ClientAdapterFactory.GetInstance<ITemplateTagDocumentTypeClient>(GetType(),
                authorizationHeader, clientAdapter);
        }

        /// <summary>
        /// Manages the GetByDocumentTypeId operation and determines the response
        /// </summary>
        /// <param name="documentType">The documentType.</param>
        /// <returns>Response according to input</returns>
        [Cache.CacheAttribute]
        public List<TemplateTagDocumentType> GetByDocumentTypeId(List<Guid> documentType)
        {
            return _clientAdpater.GetByDocumentTypeId(documentType);
        }

        /// <summary>
        /// GetAll carries the same cache attribute as GetByDocumentTypeId, and both read from the
        /// adapter chosen at construction.
        /// </summary>
        [Cache.CacheAttribute]
        public List<TemplateTagDocumentType> GetAll()
        {
            return _clientAdpater.GetAll();
        }
    }
}
