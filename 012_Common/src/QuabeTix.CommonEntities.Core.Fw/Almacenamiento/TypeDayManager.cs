/*
 * Does read-only lookups on the TypeDay catalog through StaticRepository, returning the matches
 * for a predicate, the full list, or one entry by code.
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
    public class TypeDayManager : StaticRepository<TypeDay>
    {
        private static volatile TypeDayManager instance;
        private static object syncRoot = new Object();

        public static TypeDayManager Instance
        {
            get
            {
                // Each access builds a new manager, and each one runs Initialize in its
                // constructor.
                return new TypeDayManager();
            }
        }
        private TypeDayManager()
        {
           
            Initialize();

        }

        public GetTypeDayResult Get(GetTypeDayParams searchParams)
        {

            // Filtering is left to the base Find, using the caller's predicate as given.
            List<TypeDay> result = Find(searchParams.predicate);
            GetTypeDayResult collectionResult = new GetTypeDayResult() { TypeDay = result };
            return collectionResult;
        }

        public GetTypeDayResult GetAll()
        {
            
            var result = base.GetAll();
            GetTypeDayResult collectionResult = new GetTypeDayResult() { TypeDay = result };
            return collectionResult;
        }

        public TypeDay GetByCode(string code)
        {
            // Calls the inherited Get(string), which the string argument selects over the
            // Get(GetTypeDayParams) method above.
            TypeDay result = Get(code);
            return result;
        }

    }
}
