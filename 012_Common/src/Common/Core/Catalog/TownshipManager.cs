using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Core
{
    /// <summary>
    /// Township catalog read through a file-system StaticRepository.
    /// </summary>
    public class TownshipManager : StaticRepository<Township>
    {
        private static volatile TownshipManager instance;
        /// <summary>
        /// Each read of Instance constructs a new manager and repeats Initialize, so hold on to one
        /// reference for repeated queries.
        /// </summary>
        public static TownshipManager Instance => new TownshipManager();
        private static object syncRoot = new Object();

        private TownshipManager() { this.Initialize(RepositoryConfiguration.RepositoryType.FileSystem); }

        /// <summary>
        /// Translate the input params into a FilterParams for searching Township objects and returns a new GetTownshipResult with the filtered results
        /// </summary>
        /// <param name="searchParams">Filter parameters used to find Township objects</param>
        /// <returns>Returns a GetTownshipResult with the result of the search</returns>
        public GetTownshipResult Get(GetTownshipParams searchParams)
        {
            // Only the predicate filters the results. Nothing else on the params is read.
            List<Township> lstResult = this.Find(searchParams.predicate);

            return new GetTownshipResult()
            {
                Township = lstResult
            };
        }

        /// <summary>
        /// Handles get all Township.
        /// </summary>
        /// <returns> Returns all Township.</returns>
        public GetTownshipResult GetAll()
        {
            var lstTR = base.GetAll();
            return new GetTownshipResult() { Township = lstTR };
        }

        /// <summary>
        /// Handles get Township by ID.
        /// </summary>
        /// <returns> Returns a Township.</returns>
        public Township GetByID(string code)
        {
            // Lookup is by the township code string.
            return base.Get(code);
        }
    }
}
