/*
 * Looks up TypePerception catalog entries through StaticRepository, either by predicate, as the
 * complete list, or singly by code. The list results are wrapped in GetTypePerceptionResult.
 */
using System;
using System.Collections.Generic;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Validator;
using QuabeTix.CommonEntities.CatalogReader;
using LanvoDor.Common.ManageException;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace QuabeTix.CommonEntities.Core
{
    public class TypePerceptionManager : StaticRepository<TypePerception>
    {
        private static volatile TypePerceptionManager instance;
        private static object syncRoot = new Object();

        public static TypePerceptionManager Instance
        {
            get
            {
                // Returns a newly constructed manager each time, and Initialize runs again for
                // each one.
                return new TypePerceptionManager();
            }
        }
        private TypePerceptionManager()
        {
           
            Initialize();

        }

        public GetTypePerceptionResult Get(GetTypePerceptionParams searchParams)
        {

            // Delegates the search to the base Find with searchParams.predicate, which is not
            // checked here.
            List<TypePerception> result = Find(searchParams.predicate);
            GetTypePerceptionResult collectionResult = new GetTypePerceptionResult() { TypePerception = result };
            return collectionResult;
        }

        public GetTypePerceptionResult GetAll()
        {
            
            var result = base.GetAll();
            GetTypePerceptionResult collectionResult = new GetTypePerceptionResult() { TypePerception = result };
            return collectionResult;
        }

        public TypePerception GetByCode(string code)
        {
            // Resolves to the inherited Get(string) overload because the argument is a string, not
            // to the params-based Get above.
            TypePerception result = Get(code);
            return result;
        }

    }
}
