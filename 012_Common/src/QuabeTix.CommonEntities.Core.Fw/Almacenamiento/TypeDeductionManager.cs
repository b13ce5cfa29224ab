/*
 * Gives read-only access to the TypeDeduction catalog held by StaticRepository. Callers can filter
 * with a predicate, list every entry, or fetch a single entry by its code, and the lists come back
 * in result objects.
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
    public class TypeDeductionManager : StaticRepository<TypeDeduction>
    {
        private static volatile TypeDeductionManager instance;
        private static object syncRoot = new Object();

        public static TypeDeductionManager Instance
        {
            get
            {
                // No instance is kept between reads: each one constructs a manager and calls
                // Initialize.
                return new TypeDeductionManager();
            }
        }
        private TypeDeductionManager()
        {
           
            Initialize();

        }

        public GetTypeDeductionResult Get(GetTypeDeductionParams searchParams)
        {

            // The predicate from the params object goes unchanged to the base Find.
            List<TypeDeduction> result = Find(searchParams.predicate);
            GetTypeDeductionResult collectionResult = new GetTypeDeductionResult() { TypeDeduction = result };
            return collectionResult;
        }

        public GetTypeDeductionResult GetAll()
        {
            
            var result = base.GetAll();
            GetTypeDeductionResult collectionResult = new GetTypeDeductionResult() { TypeDeduction = result };
            return collectionResult;
        }

        public TypeDeduction GetByCode(string code)
        {
            // Because the argument is a string, this resolves to the inherited Get(string) and not
            // to Get(GetTypeDeductionParams).
            TypeDeduction result = Get(code);
            return result;
        }

    }
}
