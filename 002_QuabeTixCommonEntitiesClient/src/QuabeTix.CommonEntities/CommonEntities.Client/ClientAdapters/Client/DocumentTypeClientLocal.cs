/*
 * Serves document type queries in-process through DocumentTypeManager, creating a new manager for
 * each call and disposing it afterwards. Get packs the expression and identityWorkID into
 * GetDocumentTypeParams and returns the manager's result directly.
 */
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public class DocumentTypeClientLocal : IDocumentTypeClient
    {
        string _authorizationHeader = string.Empty;

        public DocumentTypeClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        
        public GetDocumentTypeResult Get(Expression<Func<DocumentTypeBase, Boolean>> expression, Guid identityWorkID)
        {
            using (DocumentTypeManager instance = DocumentTypeManager.CreateInstance)
            {
                GetDocumentTypeParams getParams = new GetDocumentTypeParams()
                {
                    Expression = expression,
                    IdentityWorkID = identityWorkID
                };

                GetDocumentTypeResult getResult = instance.Get(getParams);
                return getResult;
            }
        }

        public GetDocumentTypeResult GetAll()
        {
            using (DocumentTypeManager instance = DocumentTypeManager.CreateInstance)
            {
                var documentTypes = instance.GetAll();

                // The manager's GetAll output is wrapped in the DocumentType property, so both
                // methods return GetDocumentTypeResult, as the interface requires.
                return new GetDocumentTypeResult() { DocumentType = documentTypes };
            }            
        }
    }
}
