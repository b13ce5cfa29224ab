/*
 * Handles culture queries in process with the same steps as CultureClientInternal: a new
 * CultureManager from CreateInstance per call, disposed by a using block after the manager
 * returns. Each of the four methods fills one field of its params object and returns the manager's
 * result unchanged. Null results or exceptions from the manager therefore reach the caller as they
 * are.
 */
using LanvoDor.Auth.Client;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using LanvoDor.CommonEntities.Core;
using LanvoDor.Common.Library.Public;
using System.Transactions;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class CultureClientLocal : ICultureClient
    {
        private string _authorizationHeader = string.Empty;
        public CultureClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetCultureResult Get(Expression<Func<Culture, bool>> expression)
        {
            using (var manager = CultureManager.CreateInstance)
            {
                return manager.Get(new GetCultureParams()
                {
                    Expression = expression
                });
            }

        }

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

        /// <summary>
        /// IDEntity is copied to IdEntity as given; Guid.Empty is not screened out here.
        /// </summary>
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

        /// <summary>
        /// The name is passed as given to GetByNameCultureParams.name, with no trimming or null
        /// check.
        /// </summary>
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
