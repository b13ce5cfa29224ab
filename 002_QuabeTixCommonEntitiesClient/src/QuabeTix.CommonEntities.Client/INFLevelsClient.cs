/*
 * Declares NIFLevel queries by expression with a work identity Guid, plus GetAll and GetById calls
 * that take dedicated parameter objects rather than bare values.
 */
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface INIFLevelClient
    {
        GetNIFLevelResult Get(Expression<Func<NIFLevel, bool>> expression, Guid identityWorkID);
        GetAllNIFLevelResult GetAll(GetAllNIFLevelParams getAllParams);
        GetByIdNIFLevelResult GetById(GetByIdNIFLevelParams getByIdParams);
    }
}
