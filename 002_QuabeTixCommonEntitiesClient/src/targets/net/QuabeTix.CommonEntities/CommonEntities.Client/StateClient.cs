/*
 * Forwards state lookups to an IStateClient chosen by ClientAdapterFactory, Local by default, and
 * adds the CacheAttribute marker on reads. GenerateStateObject alone works without the adapter and
 * builds a State locally.
 */
using Cache;
using LanvoDor.Common.Base.Schema;
using QuabeTix.CommonEntities.Schema;
using System;

namespace QuabeTix.CommonEntities.Client
{
    public class StateClient : IStateClient
    {
        private IStateClient clientAdapter = null;

        public StateClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<IStateClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        public State GenerateStateObject()
        {
            var result = new State();
            // Only the ID varies between calls, with a new Guid each time. The code, country code,
            // name and description are fixed literals, so two generated objects differ only by ID.
            result.ID = Guid.NewGuid();
            result.Code = "Ex2";
            result.CodeCountry = "Ex7";
            result.Name = "Exa8d64ba331ee46b9820e4be9b0519b59";
            result.Description = "Ex69553d0d312d47e5ac74ca24979a5a25";
            return result;
        }
        [CacheAttribute]
        public GetStateResult Get(System.Linq.Expressions.Expression<Func<State, bool>> predicate, Guid identityWorkID)
        {
            return clientAdapter.Get(predicate, identityWorkID);
        }
        [CacheAttribute]
        public GetStateResult GetAll()
        {
            return clientAdapter.GetAll();
        }
        [CacheAttribute]
        public State GetByID(string code)
        {
            return clientAdapter.GetByID(code);
        }
    }
}
