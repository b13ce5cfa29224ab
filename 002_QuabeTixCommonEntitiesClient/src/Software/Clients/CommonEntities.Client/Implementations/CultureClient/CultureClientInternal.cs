/*
 * Answers culture queries in process through CultureManager. Each method creates a new manager
 * through CreateInstance inside a using block. It wraps its single argument in the matching params
 * object (Expression, Paging, IdEntity or name) and returns the manager's result. Each call gets
 * its own manager.
 */
using LanvoDor.CommonEntities.Core;
using System;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class CultureClientInternal : ICultureClient
    {
        private string _authorizationHeader = string.Empty;

        public CultureClientInternal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetCultureResult Get(Expression<Func<Culture, bool>> expression)
        {
            // The return value is computed before the using block ends, so the manager is disposed
            // only after it has produced the result.
            using (var manager = CultureManager.CreateInstance)
            {
                return manager.Get(new GetCultureParams()
                {
                    Expression = expression
                });
            }
        }

        /// <summary>
        /// Paging is forwarded unchanged; what a null PagingParams means is left to the manager.
        /// </summary>
        public GetAllCultureResult GetAll(PagingParams paging)
        {
            using (var manager = CultureManager.CreateInstance)
            {
                return manager.GetAll(new GetAllCultureParams()
                {
                    Paging = paging
                });
            }
        }

        public GetByIDCultureResult GetByID(Guid IDEntity)
        {
            using (var manager = CultureManager.CreateInstance)
            {
                return manager.GetByID(new GetByIDCultureParams()
                {
                    IdEntity = IDEntity
                });
            }
        }

        public GetByNameCultureResult GetByName(string name)
        {
            using (var manager = CultureManager.CreateInstance)
            {
                return manager.GetByName(new GetByNameCultureParams()
                {
                    name = name
                });
            }
        }
    }
}
