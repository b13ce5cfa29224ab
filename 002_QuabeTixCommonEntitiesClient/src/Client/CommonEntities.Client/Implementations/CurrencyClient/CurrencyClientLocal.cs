/*
 * Serves currency queries in process by calling CurrencyManager directly instead of a remote
 * service. Each method reads CurrencyManager.Instance, passes its arguments through and returns
 * the manager's result as is. Get first wraps the predicate and identityWorkID in a
 * GetCurrencyParams.
 */
using LanvoDor.Auth.Client;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using LanvoDor.CommonEntities.Core;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyClientLocal : ICurrencyClient
    {
        private string _authorizationHeader = string.Empty;
        public CurrencyClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetCurrencyResult Get(Expression<Func<Currency, bool>> predicate, Guid identityWorkID)
        {
            // Takes the Instance property without a using block, so nothing is disposed here,
            // unlike the CreateInstance-with-using pattern of the other local clients.
            var manager = CurrencyManager.Instance;
            var entity = manager.Get(new GetCurrencyParams()
            {
                predicate = predicate,
                IdentityWorkID = identityWorkID
            });
            return entity;
        }

        public GetCurrencyResult GetAll()
        {
            var manager = CurrencyManager.Instance;
            var entity = manager.GetAll();
            return entity;
           
        }

        public Currency GetByID(string code)
        {
            var manager = CurrencyManager.Instance;
            var entity = manager.GetByID(code);
            return entity;
        }
    }
}
