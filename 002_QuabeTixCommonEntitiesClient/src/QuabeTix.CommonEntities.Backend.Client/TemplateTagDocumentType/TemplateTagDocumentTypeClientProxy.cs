/*
 * Fetches template tag document types over REST: the constructor reads the service base address
 * from configuration, and each method appends an endpoint name to it. Each call then sends its
 * payload with the stored authorization header and a new request GUID, and deserializes the JSON
 * reply into a list, giving null when the reply is empty.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Class to manipulate TemplateTagDocumentType from proxy
    /// Implements the <see cref="ITemplateTagDocumentTypeClient" />
    /// </summary>
    /// <seealso cref="ITemplateTagDocumentTypeClient" />
    public class TemplateTagDocumentTypeClientProxy : ITemplateTagDocumentTypeClient
    {
        private const string FINDLISTDOCUMETENDPOINT = "GetByDocumentTypeId";
        private const string GETALLENDPOINT = "GetAllTags";

        private string _authorizationHeader = string.Empty;

        private string _serviceUri = null;

        public TemplateTagDocumentTypeClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // The endpoint name is joined by plain concatenation, so this value must already end
            // with the path separator, for example "base/" + "GetAllTags".
            _serviceUri = LanvoDor.Common.Config.ConfigManager.GetValue("TemplateTagDocumentTypeService");
        }

        /// <summary>
        /// Manages the GetTemplateTagDocumentTypes operation and determines the response
        /// </summary>
        /// <param name="documentType">The documentType.</param>
        /// <returns>Response according to input</returns>
        public List<TemplateTagDocumentType> GetByDocumentTypeId(List<Guid> documentType)
        {
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(_serviceUri + FINDLISTDOCUMETENDPOINT), Guid.NewGuid(), documentType);

            string result = ServiceHelper.CallRestService(serviceCallParams);
            // Null here means an empty or missing reply, which is different from an empty list
            // sent back by the service.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<List<TemplateTagDocumentType>>(result);
            }
            return null;
        }

        public List<TemplateTagDocumentType> GetAll()
        {
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(_serviceUri + GETALLENDPOINT), Guid.NewGuid(), Array.Empty<object>());

            string result = ServiceHelper.CallRestService(serviceCallParams);
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<List<TemplateTagDocumentType>>(result);
            }
            return null;
        }
    }
}
