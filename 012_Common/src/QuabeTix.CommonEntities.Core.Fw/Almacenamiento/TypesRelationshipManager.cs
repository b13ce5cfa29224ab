/*
 * Reads the TypeRelationship catalog through StaticRepository. Get filters with a predicate,
 * GetAll lists everything, and GetByID fetches one entry by a string key, wrapping lists in
 * GetTypesRelationshipResult.
 */
using System;
using System.Collections.Generic;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.CatalogReader;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonEntities.Core
{
    public class TypesRelationshipManager : StaticRepository<TypeRelationship>
    {
        private static volatile TypesRelationshipManager instance;
        private static object syncRoot = new Object();

        public static TypesRelationshipManager Instance
        {
            get
            {
                // A new manager is built and initialized on every access to this property.
                return new TypesRelationshipManager();
            }
        }
        private TypesRelationshipManager()
        {
            Initialize();

        }

        public GetTypesRelationshipResult Get(GetTypesRelationshipParams searchParams)
        {

            // Passes the caller's predicate unchanged to the base Find.
            List<TypeRelationship> result = Find(searchParams.predicate);
            GetTypesRelationshipResult collectionResult = new GetTypesRelationshipResult() { TypesRelationship = result };
            return collectionResult;
        }

        public GetTypesRelationshipResult GetAll()
        {
            
            var result = base.GetAll();
            GetTypesRelationshipResult collectionResult = new GetTypesRelationshipResult() { TypesRelationship = result };
            return collectionResult;
        }

        public TypeRelationship GetByID(string code)
        {
            // Takes a code string and passes it to the inherited Get(string), which the string
            // argument selects over the Get(GetTypesRelationshipParams) method above.
            TypeRelationship result = Get(code);
            return result;
        }
    }
}
