/*
 * Serves Country lookups from an embedded StaticRepository rather than the Britevex database
 * context used by the other managers, offering a predicate search, a full listing and a lookup by
 * string code.
 */
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;

namespace LanvoDor.CommonEntities.Core
{
    public partial class CountryManager : StaticRepository<Country>
    {
        public static CountryManager CreateInstance
        {
            get
            {
                return new CountryManager();
            }
        }

        private CountryManager()
        {
            Initialize(RepositoryConfiguration.RepositoryType.Embedded);
        }

        public GetCountryResult Get(GetCountryParams searchParams)
        {
            var result = base.Find(searchParams.predicate);

            return new GetCountryResult()
            {
                Country = result
            };
        }

        public GetCountryResult GetAll()
        {
            var result = base.GetAll();

            return new GetCountryResult()
            {
                Country = result
            };
        }
        /// <summary>
        /// Countries are keyed by a string code, not a Guid, and the result of the base Get is
        /// returned without being wrapped.
        /// </summary>
        public Country GetByID(string code)
        {
            var response = base.Get(code);

            return response;
        }
    }
}
