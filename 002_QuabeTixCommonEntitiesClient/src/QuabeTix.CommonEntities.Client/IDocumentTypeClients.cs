/*
 * Declares DocumentTypeBase queries by expression with a work identity Guid, and an unfiltered
 * GetAll that returns the same result type.
 */
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IDocumentTypeClient
    {
        GetDocumentTypeResult Get(Expression<Func<DocumentTypeBase, bool>> expression, Guid identityWorkID);
        GetDocumentTypeResult GetAll();
    }
}
