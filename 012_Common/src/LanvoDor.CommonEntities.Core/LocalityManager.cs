/*
 * Serves locality catalog data from a StaticRepository, with Get, GetAll and GetByID reading
 * through the inherited lookup methods.
 */
using System;
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;

namespace LanvoDor.CommonEntities.Core
{
    public class LocalityManager : StaticRepository<Locality>
    {
        public static LocalityManager Instance
        {
            get
            {
                // A new manager is built on every read of Instance, so Initialize runs each time.
                return new LocalityManager();
            }
        }

        private LocalityManager()
        {
            Initialize();
        }

        public GetLocalityResult Get(GetLocalityParams searchParams)
        {
            var localityData = Find(searchParams.predicate);
            return new GetLocalityResult
            {
                Locality = localityData
            };
        }

        public GetLocalityResult GetAll()
        {
            var localityData = base.GetAll();
            return new GetLocalityResult
            {
                Locality = localityData
            };
        }

        public Locality GetByID(String code)
        {
            // A string argument calls the inherited string-keyed Get, not Get(GetLocalityParams).
            var condeGetted = Get(code);
            return condeGetted;
        }
    }
}
